/*
 * When the sphere leaves a monster, replaces it with a symbol prefab loaded by name from
 * Resources, chosen by the indexInanimate value that ChangeObject set.
 */
using UnityEngine;

public class CollisionMonster : MonoBehaviour {
	public int indexInanimate;
	private Transform currentTransform;
	
	// Use this for initialization
	void Start () {
		currentTransform = gameObject.transform;
	}
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerExit (Collider other) {
		if (other.tag == "Sphere") {
			Debug.Log("Exit Colision");
			Destroy(gameObject);
			// Values other than 1, 2 or 3 spawn nothing, so the monster just disappears.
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
