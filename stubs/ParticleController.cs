// Stand-in for the particle effect controller of the game's effects library: no renderer, it
// instantiates the given effect prefab where an object stands.
using UnityEngine;

public class ParticleController : MonoBehaviour {

	public static ParticleController Instance;

	public GameObject m_PrefabButton_01;
	public GameObject m_combo;

	void Awake () {
		Instance = this;
	}

	public void CreateParticle (GameObject at, GameObject prefab) {
		Instantiate (prefab, at.transform.position, Quaternion.identity);
	}
}
