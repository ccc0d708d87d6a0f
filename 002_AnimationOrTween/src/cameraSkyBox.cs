using UnityEngine;

/// <summary>
/// On a race camera: answers the post-effects option of the in-race options menu
/// (MainMenuManager sends skyBoxOn/skyBoxOff to the main camera outside the main menu) by
/// switching the camera's skybox on or off.
/// </summary>
public class cameraSkyBox : MonoBehaviour {
	
	void skyBoxOn(){
		GetComponent<Skybox>().enabled = true;
	}
	
	void skyBoxOff(){
		GetComponent<Skybox>().enabled = false;
	}
}
