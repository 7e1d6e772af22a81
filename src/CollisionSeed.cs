/*
 * A seed becomes a flower and adds one to the collected count when the player touches it. If the
 * sphere leaves it instead, it turns back into the symbol prefab chosen by indexInanimate.
 */
using UnityEngine;

public class CollisionSeed : MonoBehaviour {
	public GameObject flower;
	public GameObject symbol;
	public int indexInanimate;
	private Transform currentTransform;
	public AudioClip swooshSound;

	// Use this for initialization
	void Start () {
		currentTransform = gameObject.transform;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			Debug.Log("Collision_Seed");
			Destroy(gameObject);
			Instantiate(flower ,currentTransform.position, currentTransform.rotation);
			// The counter lives on the EndLevel component of the object named CentralGameData, so
			// that object must exist in the scene.
			EndLevel endLevel = GameObject.Find("CentralGameData").GetComponent<EndLevel>();
			endLevel.addCollected();
		}
	}
	void OnTriggerExit (Collider other) {
		if (other.tag == "Sphere") {
			Debug.Log("Exit Colision Seed");
			Destroy(gameObject);
			// Same 1-to-3 prefab mapping as CollisionMonster; any other value spawns nothing.
			if(indexInanimate ==1){
				Instantiate(Resources.Load("Symbol50_50"),currentTransform.position,currentTransform.rotation);
			}else if(indexInanimate ==2){
				Instantiate(Resources.Load("SymbolCol_7525"),currentTransform.position,currentTransform.rotation);
			}else if(indexInanimate ==3){
				Instantiate(Resources.Load("SymbolMon_7525"),currentTransform.position,currentTransform.rotation);
			}
		}
	}
}
