/*
 * Camera that eases toward the target's x and z at its own fixed height. Once it enters a trigger
 * tagged Boundary, it stays still from then on.
 */
using UnityEngine;

public class MouseAimCamera : MonoBehaviour {
	public GameObject target;
	public float vertical;
	private Vector3 offset;
	public float rotateSpeed = 5f;
	public float damping = 1f;
	bool stopMoving = false;
	
	// Use this for initialization
	void Start () {
		offset = target.transform.position - transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if(!stopMoving) {
			Vector3 targetPosition = new Vector3(target.transform.position.x, transform.position.y, target.transform.position.z);
			// Each frame it covers the fraction deltaTime × damping of the remaining gap, about
			// 1/60 at 60 fps with damping 1, so it slows as it gets closer.
			transform.position = Vector3.Lerp(transform.position, targetPosition, Time.deltaTime * damping);
		}
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.tag == "Boundary") {
			stopMoving = true;
		}
	}
}
