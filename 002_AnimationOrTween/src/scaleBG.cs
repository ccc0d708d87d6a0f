using UnityEngine;

/// <summary>
/// Stretches the sprite so that its scale is at least the screen size in pixels, one axis at a
/// time.
/// </summary>
public class scaleBG : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		//Change the scale of sprite to fit the screen
		Vector3 temp = transform.localScale;
		
		// Each axis only grows; a scale already larger than the screen stays as it is.
		if(transform.localScale.x < Screen.width)
		{
		temp = transform.localScale;
		temp.x = Screen.width;
		transform.localScale = temp;
		}
		
		if(transform.localScale.y < Screen.height)
		{
		temp = transform.localScale;
		temp.y = Screen.height;
		transform.localScale = temp;
		}
	}

	void Update () {
	
	}
}
