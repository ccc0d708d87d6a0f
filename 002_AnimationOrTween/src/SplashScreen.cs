/*
---------------------------------------
SPLASH SCREEN SCRIPT
---------------------------------------

What this script does:
1. Displays a static image
2. After X seconds, loads the main menu

Which you may want to customize:
-- The amount of time to wait until loading the main menu
-- The path to your main menu

*/

using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the splash for waitTime seconds, or until any key is pressed, then loads scene index 1.
/// </summary>
public class SplashScreen : MonoBehaviour
{
	public Texture2D firstscreen;
	public Texture2D splashscreen;
	int waitTime = 3; // amount of seconds the splash screen stays there waiting
	float startTime;
	
	void Start ()
	{
		StartCoroutine(LoadMainMenu());
	}
	
	IEnumerator LoadMainMenu ()
	{
		yield return new WaitForSeconds (waitTime);
		// Scene index 1 must be the main menu in the build settings.
		Application.LoadLevel(1);
	}
	
	void Update ()
	{
		if( Input.anyKeyDown)
		{
			Application.LoadLevel(1);
		}
	}
	
	void OnGUI ()
	{	
		// setup the Matrix for scaling the nonsquare textures
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1.0f * Screen.width / 1280.0f, 1.0f * Screen.height / 800.0f, 1));

		GUI.DrawTexture (new Rect(0, 0, 1280, 800), firstscreen, ScaleMode.ScaleToFit);

		// Fading
		GUI.color = Color.black;
		Color color = GUI.color;
		// The alpha falls from 1 to 0 over one second after startTime.
		color.a = Mathf.Lerp(1, 0, Time.time - startTime);
		GUI.color = color;
		GUI.DrawTexture (new Rect(0, 0, 1280, 800), splashscreen, ScaleMode.StretchToFill);
	}

	void OnLevelWasLoaded ()
	{
		// startTime is only set when a level is loaded; otherwise it stays 0.
		startTime = Time.time;
	}

}
