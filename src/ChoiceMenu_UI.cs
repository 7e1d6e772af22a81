/*
 * Shows three image buttons that each pick one game mode. A button sets exactly one of three
 * static flags and then loads Scene1, where EndLevel and SphereController read the flags in their
 * Start.
 */
using UnityEngine;

public class ChoiceMenu_UI : MonoBehaviour {
	public Texture2D texture2D_1;
	public Texture2D texture2D_2;
	public Texture2D texture2D_3;
	/// <summary>
	/// Static so the choice survives the scene load; EndLevel.won and EndLevel.lost clear all three
	/// again.
	/// </summary>
	public static bool setNumberLives;
	public static bool setNumberCollection;
	public static bool setInitialBubbleSize;

	// Use this for initialization
	void Start () {
		// Each visit to the menu starts with no mode chosen.
		setNumberLives = false;
		setNumberCollection = false;
		setInitialBubbleSize = false;
	}

	void LeftButtonClick () {
		Application.LoadLevel("Scene1");
	}
	void MiddleButtonClick () {
		Application.LoadLevel("Scene1");
	}
	void RightButtonClick () {
		Application.LoadLevel("Scene1");
	}
	void OnGUI()  {
		// The buttons sit at 80% of the screen height, each sized to its texture. The left one
		// starts 15% in from the left edge, the middle one is centred, and the right one ends 15%
		// in from the right edge.
		float center_x = Screen.width * 0.15f;
		float belowTitle_y = Screen.height * 0.8f;
		
		if( GUI.Button(new Rect(center_x, belowTitle_y, texture2D_1.width, texture2D_1.height), texture2D_1) ) {
			setNumberLives=true;
			setInitialBubbleSize=false;
			setNumberCollection=false;
			Application.LoadLevel("Scene1");
		}
		if( GUI.Button(new Rect(Screen.width/2 - texture2D_2.width/2, belowTitle_y, texture2D_2.width, texture2D_2.height), texture2D_2) ) {
			setNumberLives=false;
			setNumberCollection=true;
			setInitialBubbleSize=false;
			Application.LoadLevel("Scene1");
		}
		if( GUI.Button(new Rect(Screen.width - center_x - texture2D_3.width, belowTitle_y, texture2D_3.width, texture2D_3.height), texture2D_3) ) {
			setNumberLives=false;
			setNumberCollection=false;
			setInitialBubbleSize=true;
			Application.LoadLevel("Scene1");
		}
	}
}
