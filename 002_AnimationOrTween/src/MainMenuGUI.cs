/*
 * Draws a fixed-layout main menu with Unity's immediate-mode GUI: a logo and buttons that play,
 * open the controls menu, open video options or quit. The video options button hands control to
 * VideoOptionsGUI by setting menuInUse to false, which hides this menu.
 */
using UnityEngine;

public class MainMenuGUI : MonoBehaviour {
	
	public GUISkin MyGUISkin;
	public Texture2D gameLogo;
	
	public bool menuInUse;
	
	// Use this for initialization
	void Start () {
		menuInUse = true;
	}
	
	/// <summary>
	/// Scales a virtual 1280x800 layout to the screen. At 1920x1080 the scale is 1.5 by 1.35, so
	/// the 300-wide button at x=490 covers x 735 to 1185.
	/// </summary>
	void OnGUI()
	{	
		// take screen width and height into account
		GUI.matrix = Matrix4x4.TRS(
			Vector3.zero,
			Quaternion.identity,
			new Vector3(1.0f * Screen.width / 1280, 1.0f * Screen.height / 800, 1));
		// set skin
		GUI.skin = MyGUISkin;
		// set the deth for the gui controll
		GUI.depth = 3;
		
		if(menuInUse){
		
			
			if(gameLogo!=null) GUI.DrawTexture(new Rect(340, 100, 600,262), gameLogo, ScaleMode.ScaleToFit,true,0 );
			
			if(GUI.Button(new Rect(490,455,300,50),"MAIN_MENU_PLAY")){
				Application.LoadLevel("obnotro_main_level_select");
			}
			
			
			if(GUI.Button(new Rect(490,525,300,50),"MAIN_MENU_CTRLS")){
				cInput.ShowMenu(true);
				menuInUse = true;
			}
			
			// The iPhone build has no video options button, so Exit moves up into its slot at
			// y=595.
			if(Application.platform!=RuntimePlatform.IPhonePlayer){
				if(GUI.Button(new Rect(490,595,300,50),"MAIN_MENU_VID_OPT")){
					(GetComponent("VideoOptionsGUI") as VideoOptionsGUI).enabled = true;
					(GetComponent("VideoOptionsGUI") as VideoOptionsGUI).menuActive = true;
					(GetComponent("VideoOptionsGUI") as VideoOptionsGUI).showScreenResMenu = true;
					// From the next frame the whole menu stops drawing until something sets
					// menuInUse back to true.
					menuInUse = false;
				}
				
				if(GUI.Button(new Rect(490,665,300,50),"MAIN_MENU_EXIT") && menuInUse){
					Application.Quit();
				}
			}
			
			else{
				if(GUI.Button(new Rect(490,595,300,50),"MAIN_MENU_EXIT") && menuInUse){
					Application.Quit();
				}
			}
		}
	}
}
