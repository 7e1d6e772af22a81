/*
 * Turns a symbol into either a seed or a monster when the sphere enters its trigger, choosing by
 * the symbol's tag. It then tells the spawned object which kind of symbol it came from, so that
 * object can turn back into that symbol later.
 */
using System;
using UnityEngine;

public class ChangeObject : MonoBehaviour {
	public GameObject collectable;
	public GameObject monster;
	private Transform currentTransform;

	// Use this for initialization
	void Start () {
		currentTransform = gameObject.transform;
	}
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter (Collider other) {
		if (other.tag == "Sphere") {
			int type=0;
			// Destroy only takes effect at the end of the frame, so the tag reads below still see
			// this object.
			Destroy(gameObject);
			if(gameObject.tag=="Symb1"){
				// Integer Range(0,2) yields 0 or 1, an even chance of a seed (0) or a monster (1).
				type=UnityEngine.Random.Range(0,2);
			}else if(gameObject.tag=="Symb2"){
				// The roll is 1 to 3; 1 and 2 give a seed, so the seed chance is 2 in 3.
				if(UnityEngine.Random.Range(1,4)<3){
					type=0;
				}else{
					type=1;
				}
			}else if(gameObject.tag=="Symb3"){
				// Mirror of the Symb2 case: rolls 1 and 2 give a monster, so the monster chance is
				// 2 in 3.
				if(UnityEngine.Random.Range(1,4)<3){
					type=1;
				}else{
					type=0;
				}
			}
			Debug.Log("SphereCollision "+type);
			if(type==0){
				GameObject obj = Instantiate(collectable,currentTransform.position,currentTransform.rotation) as GameObject;
				// indexInanimate 1, 2 or 3 records the source tag, and the spawned object uses it
				// to pick which symbol prefab to restore when the sphere leaves.
				CollisionSeed seed= (CollisionSeed) obj.GetComponent("CollisionSeed");
				if(gameObject.tag=="Symb1"){
					seed.indexInanimate=1;
				}else if(gameObject.tag=="Symb2"){
					seed.indexInanimate=2;
				}else if(gameObject.tag=="Symb3"){
					seed.indexInanimate=3;
				}
			}else{
				GameObject obj = Instantiate(monster,currentTransform.position,currentTransform.rotation) as GameObject;
				CollisionMonster monst= (CollisionMonster) obj.GetComponent("CollisionMonster");
				if(gameObject.tag=="Symb1"){
					monst.indexInanimate=1;
				}else if(gameObject.tag=="Symb2"){
					Debug.Log("Here");
					monst.indexInanimate=2;
				}else if(gameObject.tag=="Symb3"){
					monst.indexInanimate=3;
				}
			}
			
		}
	}
}
