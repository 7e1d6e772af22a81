/*
 * Keeps a sphere on the butterfly and treats its scale as health. Monster hits shrink it, and the
 * level is lost at 0.1 or below; collectables grow it up to 2.0. The chosen game mode can
 * randomize one step size or the starting size.
 */
using UnityEngine;

public class SphereController : MonoBehaviour {
	public GameObject player;
	public GameObject sphere;
	public AudioClip popSound;
    bool stopMoving_ = false;

	float currentScale=1.0f;
	float size_decrease =.3f;
	float size_increase =.15f;
    float size_LOSS = .1f;
    float size_MAX = 2.0f;
	
	// Use this for initialization
	void Start () {
		// Finds the player by the name Butterfly, replacing any value set in the inspector.
		player = GameObject.Find ("Butterfly");
		if(ChoiceMenu_UI.setNumberLives) {
			// Only one of the two step sizes is randomized, each with equal chance, to a value
			// between 0.05 and 1.
			if(UnityEngine.Random.Range(0,2) == 0) {
				size_decrease = UnityEngine.Random.Range(0.05f, 1f);
			}else {
				size_increase = UnityEngine.Random.Range(0.05f, 1f);
			}
		}
		if(ChoiceMenu_UI.setInitialBubbleSize) {
			currentScale = UnityEngine.Random.Range(size_LOSS, size_MAX);
			sphere.transform.localScale = new Vector3(currentScale,currentScale,currentScale);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(!stopMoving_){
			gameObject.transform.position = player.transform.position;
		}
	}
	public void decrease_size(){
		audio.PlayOneShot (popSound);
		Debug.Log ("Decreasing size of sphere from: "+ currentScale + " by " + size_decrease);
		currentScale-=size_decrease;
		// From 1.0 with the default 0.3 step, the scale goes to 0.7 and then 0.4, and lost() is
		// called once it reaches 0.1 or below.
		if(currentScale<=size_LOSS){
			EndLevel endLevel = GameObject.Find("CentralGameData").GetComponent<EndLevel>();
			endLevel.lost();
		}
		sphere.transform.localScale = new Vector3(currentScale,currentScale,currentScale);
	}
	public void increase_size(){
		Debug.Log ("Increasing size of sphere from: "+ currentScale + " by " + size_increase);
		currentScale+=size_increase;
		// Clamped at 2.0, so 1.9 plus 0.15 gives 2.0, not 2.05.
		if (currentScale > size_MAX) {
			currentScale = size_MAX;
		}
		sphere.transform.localScale = new Vector3(currentScale,currentScale,currentScale);
	}
}
