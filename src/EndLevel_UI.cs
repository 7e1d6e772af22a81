/*
 * Win/loss screen: sets a text line from the stored result and draws three skinned buttons. Replay
 * and Next Level both return to the choice menu, and Quit exits the application.
 */
using UnityEngine;

public class EndLevel_UI : MonoBehaviour {
	public GUISkin butterflySkin;
	private string LeftButtonText = "Replay";
	private string MiddleButtonText = "Next Level";
	private string RightButtonText = "Quit";
	public GUIText won_lost_text;
	
	void Start() {
		if(EndLevel.getWinLossState()) {
			won_lost_text.text = "Have you lost, or have you won?";
		}else {
			won_lost_text.text = "Have you won, or have you lost?";
		}
	}
	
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
		
		// Scales a 512×128 size from a 1600×900 reference. The arithmetic is done in integers
		// before the conversion to float, so at 1280 wide the width comes out as 409, not 409.6.
		float buttonWidth = 512 * Screen.width/1600;
		float buttonHeight = 128 * Screen.height/900;
		
		// Buttons are drawn at half that size, which is 256×64 at 1600×900. They sit in one row at
		// 70% of the height plus one and a third button heights, about y 801 on a 900-high screen.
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
