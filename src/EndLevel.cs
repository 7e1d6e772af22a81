/*
 * Counts collected flowers toward a win target and moves to the win/loss scene on a win or a loss.
 * It stores the result in a static field so the next scene can read it.
 */
using UnityEngine;
using System;

public class EndLevel : MonoBehaviour {
	private int numCollected;
	private static bool winLossState;
	/// <summary>
	/// The target defaults to 9 flowers. In the collection mode, Start replaces it with a roll of 5
	/// to 19, since integer Range excludes 20.
	/// </summary>
	private int numCollected_WIN = 9;

	// Use this for initialization
	void Start () {
		numCollected = 0;
		if(ChoiceMenu_UI.setNumberCollection) {
			numCollected_WIN = UnityEngine.Random.Range(5, 20);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void addCollected() {
		numCollected++;
		// With the default target, the ninth call triggers won().
		if(numCollected >= numCollected_WIN){
			Debug.Log("I won by collecting " + numCollected + " flowers!");
			won();
		}
		Debug.Log("Have collected: " + numCollected + " flowers.");
	}
	
	public void lost() {
		Debug.Log("Entered EndLevel.lost()");
		winLossState = false;
		// Resetting the mode flags means the next round runs in the default mode unless a mode is
		// chosen again.
		ChoiceMenu_UI.setNumberLives = false;
		ChoiceMenu_UI.setNumberCollection = false;
		ChoiceMenu_UI.setInitialBubbleSize = false;
		Application.LoadLevel("WinLoss_Scene");
	}
	
	public void won() {
		Debug.Log("Entered EndLevel.won()");
		winLossState = true;
		ChoiceMenu_UI.setNumberLives = false;
		ChoiceMenu_UI.setNumberCollection = false;
		ChoiceMenu_UI.setInitialBubbleSize = false;
		Application.LoadLevel("WinLoss_Scene");
	}
	
	public static bool getWinLossState() {
		return winLossState;
	}
}
