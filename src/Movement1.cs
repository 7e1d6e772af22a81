/*
 * Moves the object at a fixed 5 units per second in its local space: W along +z, S along -z, A
 * along -x and D along +x, with held keys adding together.
 */
using UnityEngine;

public class Movement1 : MonoBehaviour {
	private float walkspeed = 5f;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey("w")){
			transform.Translate(new Vector3(0,0,1) * Time.deltaTime*walkspeed);
		}
		if(Input.GetKey("s")){
			transform.Translate(new Vector3(0,0,-1) * Time.deltaTime*walkspeed);
		}
		if(Input.GetKey("a")){
			transform.Translate(new Vector3(-1,0,0) * Time.deltaTime*walkspeed);
		}
		if(Input.GetKey("d")){
			transform.Translate(new Vector3(1,0,0) * Time.deltaTime*walkspeed);
		}
	}
}
