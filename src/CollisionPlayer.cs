using UnityEngine;

public class CollisionPlayer : MonoBehaviour {
	private Transform currentTransform;
	// Use this for initialization
	void Start () {
		currentTransform = gameObject.transform;
	}
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter (Collider other) {
		// Looked up by name on every trigger, so the scene needs "BF_sphere" with a
		// SphereController. Monsters shrink the bubble and collectables grow it.
		SphereController sController = GameObject.Find ("BF_sphere").GetComponent<SphereController>();
		if (other.tag == "Monster") {
			sController.decrease_size();
		}
		if(other.tag == "Collect") {
			sController.increase_size();
		}

	}
}
