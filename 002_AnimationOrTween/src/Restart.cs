/*
 * Hides the restart instructions on start, then reloads the game scene when clicked.
 */
using UnityEngine;

public class Restart : MonoBehaviour {

	public GUIText RestarInstructions;
	
	void Start() {
		//toggle the visibility instructions
		RestarInstructions.enabled = false;
	}
	
	/// <summary>
	/// Unity calls this only when this object's collider is clicked.
	/// </summary>
	void OnMouseDown() {
		Application.LoadLevel("game_scene");
	}
}
