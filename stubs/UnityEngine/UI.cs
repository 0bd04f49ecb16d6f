// Stand-in for Unity's UI components (UnityEngine.UI) and event system namespace that the game's
// scripts use: texts, images, buttons and a slider, drawn nowhere.
using System;

namespace UnityEngine.UI {

	public class Text : MonoBehaviour {

		public string text = "";
		public int fontSize = 14;
	}

	public class Image : MonoBehaviour {

		public Sprite sprite;
		public Sprite overrideSprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Button : MonoBehaviour {

		public bool interactable = true;

		/// <summary>
		/// Host-only: the handlers the scene wires to the button.
		/// </summary>
		public Action onClick;

		/// <summary>
		/// Host-only: a click reaches the handlers only when the button is interactable, enabled
		/// and active, as Unity's event system lets it.
		/// </summary>
		public void Click () {
			if (interactable && enabled && gameObject.activeSelf && onClick != null) {
				onClick ();
			}
		}
	}

	public class Slider : MonoBehaviour {

		public float value;
	}
}

namespace UnityEngine.EventSystems {

	/// <summary>
	/// Only here so that the namespace exists; no script uses it.
	/// </summary>
	public class EventSystem : MonoBehaviour {
	}
}
