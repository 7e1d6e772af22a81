/*
 * Moves the object with the W, A, S and D keys. Each frame it adds a small steady drift, then a
 * random step and a random yaw for each key held, and finally clamps the world position into a
 * fixed rectangle on x and z.
 */
using UnityEngine;

public class ButterflyMovement : MonoBehaviour {
	public float moveSpeed = 10f;
	public float turnSpeed = 10f;
	public float turnSpeedSide = 50f;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Steady drift along local -z of 0.02 × 3 = 0.06 units per second, applied even with no
		// key held.
		transform.Translate(new Vector3(0, 0, -0.02f * Time.deltaTime * 3f));
		if(Input.GetKey("w")){
			transform.Translate(new Vector3(0, 0, -UnityEngine.Random.Range(0.02f, 0.1f)) * Time.deltaTime * moveSpeed);
			transform.Rotate(Vector3.up, UnityEngine.Random.Range(-20f, 20f) * Time.deltaTime);
		}
		if(Input.GetKey("s")){
			transform.Translate(new Vector3(0, 0, UnityEngine.Random.Range(0.02f, 0.04f)) * Time.deltaTime * moveSpeed);
			// The integer overload of Random.Range excludes its maximum, so this gives -1 or 0: a
			// turn of -turnSpeed degrees per second, or no turn.
			transform.Rotate(Vector3.up, UnityEngine.Random.Range(-1, 1) * turnSpeed * Time.deltaTime);
		}
		if(Input.GetKey("a")){
			transform.Translate(new Vector3(UnityEngine.Random.Range(0.02f, 0.1f), 0, 0) * Time.deltaTime * moveSpeed);
			transform.Rotate(Vector3.up, -UnityEngine.Random.Range(25f, 100f) * Time.deltaTime);
		}
		if(Input.GetKey("d")){
			transform.Translate(new Vector3(-UnityEngine.Random.Range(0.02f, 0.1f), 0, 0) * Time.deltaTime * moveSpeed);
			transform.Rotate(Vector3.up, UnityEngine.Random.Range(25f, 100f) * Time.deltaTime);
		}
		// Clamping runs after all moves and works in world space, keeping z within [-2.6, 2.5] and
		// x within [-8, 1.45] whatever direction the local moves took.
		if(transform.position.z > 2.5f){
			transform.position = new Vector3(transform.position.x, transform.position.y, 2.5f);
		}else if(transform.position.z < -2.6f){
			transform.position = new Vector3(transform.position.x, transform.position.y, -2.6f);
		}
		if(transform.position.x < -8f){
			transform.position = new Vector3(-8f, transform.position.y, transform.position.z);
		}else if(transform.position.x > 1.45f){
			transform.position = new Vector3(1.45f, transform.position.y, transform.position.z);
		}
	}
}
