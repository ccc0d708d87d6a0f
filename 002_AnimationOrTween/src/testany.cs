using UnityEngine;

public class testany : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
		// Logs only on the frame a key or mouse button goes down, not while it is held.
		if (Input.anyKeyDown)
		{
			Debug.Log (jg.It());
		}
	}
}
