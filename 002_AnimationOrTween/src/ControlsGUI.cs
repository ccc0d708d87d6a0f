/*
 * Draws a Controls window listing the driving keys, laid out for 1280 by 800 and scaled to the
 * screen. Back hides it, reopens the pause or main menu according to isMain, and then disables
 * this component.
 */
using UnityEngine;

public class ControlsGUI : MonoBehaviour {
	public GUISkin uiSkin;
	public bool showControls;
	public bool isMain;
	
	void OnGUI(){
		
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (1f * Screen.width / 1280f, 1f * Screen.height / 800f, 1)); 
		GUI.skin=uiSkin;
		GUI.depth = 0;
		GUILayout.BeginArea (new Rect (390f, 200f, 500f, 400f), "Controls", GUI.skin.window);
		
		GUILayout.Label("");
		GUILayout.Label("W, A, S, D or ARROWS to drive");
		GUILayout.Label("");
		GUILayout.Label("SPACE to Boost");
		GUILayout.Label("");
		GUILayout.Label("SHIFT for Respawn");
		
		GUILayout.Label("");
		
		
		if(GUILayout.Button("Back")){
			
			showControls=false;
			// isMain ends up false on both paths, so the next Back goes to the pause menu unless
			// something sets it again.
			if(!isMain){
				((PauseMenuGUI)GetComponent("PauseMenuGUI")).theMenu=true;
				isMain=false;
			} else {
				((MainMenuGUI)GetComponent("MainMenuGUI")).menuInUse=true;
				isMain=false;
			}
			
			
			((ControlsGUI)GetComponent("ControlsGUI")).enabled=false;
			
			}
			
		
		
		GUILayout.EndArea ();
	}
}
