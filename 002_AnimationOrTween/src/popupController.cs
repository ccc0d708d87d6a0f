using UnityEngine;

/// <summary>
/// The shared Yes/No message box. ShowPopup puts the message up and keeps the object that asked;
/// the Yes and No buttons (button_teller presses sending yesButton/noButton here) answer that
/// object with popup_yesButton or popup_noButton. The caller hides the box with HidePopup.
/// Nothing here waits on game time, so it works while Time.timeScale is 0.
/// </summary>
public class popupController : MonoBehaviour {
	
	public GameObject popupWindow;	// the box with its message and buttons, hidden until asked
	public UILabel messageLabel;
	
	private GameObject callbackTarget;
	
	public void ShowPopup(string message, int popupType, GameObject target){
		callbackTarget = target;
		popupWindow.SetActiveRecursively(true);
		messageLabel.text = message;
	}
	
	public void HidePopup(){
		popupWindow.SetActiveRecursively(false);
	}
	
	public void yesButton(){
		callbackTarget.SendMessage("popup_yesButton");
	}
	
	public void noButton(){
		callbackTarget.SendMessage("popup_noButton");
	}
}
