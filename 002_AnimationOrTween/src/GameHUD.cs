/*
 * Draws two IMGUI labels scaled from a 1280×800 layout to the screen; the top-left one is skipped
 * on iPhone.
 */
using UnityEngine;

public class GameHUD : MonoBehaviour {

	public GUISkin skin;
	
	void OnGUI ()
	{
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / 1280.0f * 1.0f, Screen.height / 800.0f * 1.0f, 1));
		GUI.skin = skin;

		if(Application.platform != RuntimePlatform.IPhonePlayer )
		{
			GUILayout.Label(jg.hv());
		}
		
		GUI.Label(new Rect( 1280 /2 - 150, 800 /2 - 25, 300, 50) , jg.hW() );
	}
}
