using UnityEngine;

public class CollisionInanimate : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Only "Sphere" contacts are matched, and the match has no effect.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		if (other.tag == "Sphere"){

		}
	}
}
