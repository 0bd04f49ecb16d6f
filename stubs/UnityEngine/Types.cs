// Stand-in for the Unity engine's value types and helpers that the game's scripts use (Vector3,
// Vector2, Quaternion, Color, Rect, Mathf, Random, LayerMask).
namespace UnityEngine {

	public struct Vector3 {

		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString () {
			return string.Format ("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	public struct Vector2 {

		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2 (0, 0); } }
	}

	public struct Quaternion {

		public float x;
		public float y;
		public float z;
		public float w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Color {

		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect {

		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf {

		public static int FloorToInt (float f) {
			return (int)System.Math.Floor (f);
		}
	}

	public static class Random {

		static readonly System.Random random = new System.Random ();

		/// <summary>
		/// The maximum is excluded.
		/// </summary>
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}

		/// <summary>
		/// The maximum is included.
		/// </summary>
		public static float Range (float min, float max) {
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	/// <summary>
	/// Unity's built-in layers and the game's own (Ashiba, Backgrounds, Wall).
	/// </summary>
	public struct LayerMask {

		/// <summary>
		/// Unity has 32 layers; this stub names only 0 to 10, with 3, 6 and 7 empty as in Unity's
		/// built-in list, so NameToLayer gives -1 for any name not listed here.
		/// </summary>
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Ashiba", "Backgrounds", "Wall" };

		public static int NameToLayer (string layerName) {
			return string.IsNullOrEmpty (layerName) ? -1 : System.Array.IndexOf (names, layerName);
		}

		public static string LayerToName (int layer) {
			return layer >= 0 && layer < names.Length ? names [layer] : "";
		}
	}
}
