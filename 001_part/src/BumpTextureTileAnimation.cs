using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

[System.Serializable]
public class BumpTextureTileAnimation : MonoBehaviour {
	// Animates bump map textures over time
	
	// The number of tiles that are in rows and columns
	public int columns;
	public int rows;
	// The number of frames per second
	public float framesPerSecond;
	
	//The scaling will be inherited from the material
	private Vector2 textureScaling;
	
	public BumpTextureTileAnimation () {
		columns = 4;
		rows = 4;
		framesPerSecond = 60.0f;
		textureScaling = Vector2.zero;
	}
	
	public void Start () {
		textureScaling = renderer.material.GetTextureScale("_BumpMap");
	}

	// Update is called once per frame
	public void Update () {
		int indexNumber = (int)(Time.time * framesPerSecond);
		// The frame index wraps over all tiles, so a 4×4 sheet at 60 fps repeats every 16 frames,
		// about 0.27 s.
		indexNumber = indexNumber % (columns * rows);
		Vector2 newScaling = new Vector2(1.0f / columns, 1.0f / rows); 
		float indexNumberU = indexNumber % columns;
		// Integer division already drops the remainder, so Ceil leaves the row unchanged.
		float iY = Mathf.Ceil(indexNumber / columns);
		// Rows are counted down from the top of the texture, so frame 5 on a 4×4 sheet gives
		// offset (0.25, 0.5).
		Vector2 newOffset = new Vector2(indexNumberU *  newScaling.x, 1.0f - newScaling.y - iY * newScaling.y);
		// Tile size is scaled by the material's own bump scale, read in Start.
		newScaling = Vector2.Scale(newScaling, textureScaling);
		renderer.material.SetTextureOffset("_BumpMap", newOffset);
		renderer.material.SetTextureScale("_BumpMap", newScaling);
	}

	public void Main ()
	{
	}
}
