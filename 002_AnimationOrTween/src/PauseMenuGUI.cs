using UnityEngine;

/// <summary>
/// Immediate-mode pause menu drawn in a 1280x800 virtual space, the in-race partner of MainMenuGUI;
/// theMenu gates it, and ControlsGUI sets it again when its Back returns here.
/// </summary>
public class PauseMenuGUI : MonoBehaviour {
	
	public GUISkin MyGUISkin;
	
	public bool theMenu;
	
	void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(
			Vector3.zero,
			Quaternion.identity,
			new Vector3(1.0f * Screen.width / 1280, 1.0f * Screen.height / 800, 1));
		GUI.skin = MyGUISkin;
		GUI.depth = 3;
		
		if(theMenu){
			
			if(GUI.Button(new Rect(490,455,300,50),"MAIN_MENU_CTRLS")){
				ControlsGUI controls = (ControlsGUI)GetComponent("ControlsGUI");
				controls.isMain = false;
				controls.enabled = true;
				theMenu = false;
			}
		}
	}
}
