using UnityEngine;

[ExecuteInEditMode]
//attach this script as a component to the gameobject needing the icon
public class RotatableGuiItem : MonoBehaviour{
	//the overlay
	public Texture2D overlay;
	public Texture2D pointer;

	public float rotationValue;
	//holds the calulated rect
	private Rect boundingBoxNeedle = new Rect();
	private Vector2 needlePointerRotationCorrector = new Vector2();
	private bool dontDrawNoodle;
	// Use this for initialization
	void Start(){
		dontDrawNoodle = false;
	}
	void hideNoodle(){
		dontDrawNoodle = true;
	}
	
	void OnGUI(){
		if(dontDrawNoodle){
			return;
		}
		//draw the overlay
		GUI.DrawTexture(new Rect(Screen.width/2 + 165, Screen.height-144, 128,128),overlay);
		//calculate the pointer positon around the wheel axis
		Matrix4x4 matrixBackup = GUI.matrix;

		//do rotation centered around wished needle position
		needlePointerRotationCorrector = new Vector2(Screen.width/2 + 173 + 64, Screen.height-134 + 64);
		// The -95 degree offset aligns the needle texture with rotationValue zero; the pivot is
		// the centre of the 128 px needle rect.
		GUIUtility.RotateAroundPivot(rotationValue -95.0f, needlePointerRotationCorrector);
		
		boundingBoxNeedle = new Rect(Screen.width/2 + 173, Screen.height-134, 128, 128);

		// Lower depth draws this GUI above others.
		GUI.depth = -6;
		GUI.DrawTexture(boundingBoxNeedle, pointer);
		//revert matrix changes
		GUI.matrix = matrixBackup;
	}
	
}
