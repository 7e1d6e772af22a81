/*
 * Title screen that draws three skinned buttons. Play! and Experience both open the choice menu,
 * and Quit exits the application.
 */
using UnityEngine;

public class StartSplash_UI : MonoBehaviour {
	public GUISkin butterflySkin;
	private string LeftButtonText = "Play!";
	private string MiddleButtonText = "Experience";
	private string RightButtonText = "Quit";
	
	void MainButtonClick () {
		Application.LoadLevel("ChoiceMenu");
	}
	void LeftButtonClick () {
		Application.LoadLevel("ChoiceMenu");
	}
	void MiddleButtonClick () {
		Application.LoadLevel("ChoiceMenu");
	}
	void RightButtonClick () {
		Application.Quit();
	}
	void OnGUI() {
		GUI.skin = butterflySkin;
		float center_x = Screen.width * 0.15f;
		float belowTitle_y = Screen.height * 0.7f;
		
		// Same layout as the win/loss screen: a 1600×900 reference size scaled with integer
		// arithmetic, then drawn at half size, giving 256×64 buttons at 1600×900.
		float buttonWidth = 512 * Screen.width/1600;
		float buttonHeight = 128 * Screen.height/900;
		
		float buttonOffset_x = buttonWidth/2f;
		float buttonOffset_y = buttonHeight/2f;
		
		float tripSpace_y = buttonHeight/3f;

		// Make the left button. 
		// Left Button is from [center_x, Main_Button]
		if( GUI.Button( new Rect(center_x, belowTitle_y + buttonHeight + tripSpace_y, buttonOffset_x, buttonOffset_y), LeftButtonText) ) {
			LeftButtonClick();
		}
		// Make the middle button
		if( GUI.Button(new Rect(Screen.width/2 - buttonOffset_x/2f, belowTitle_y + buttonHeight + tripSpace_y, buttonOffset_x, buttonOffset_y), MiddleButtonText) ) {
			MiddleButtonClick();
		}
		// Make the Right Button
		// Right Button is at [Screen.width - (center_x + buttonOffset_x), Main_Button]
		if( GUI.Button(new Rect(Screen.width - center_x - buttonOffset_x, belowTitle_y + buttonHeight + tripSpace_y, buttonOffset_x, buttonOffset_y), RightButtonText) ) {
			RightButtonClick();
		}
	}
}
