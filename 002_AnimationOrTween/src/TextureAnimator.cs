/*
 * Swaps material's main texture through frames at FPS frames per second.
 */
using UnityEngine;


public class TextureAnimator : MonoBehaviour{

    public float FPS;
    public Material material;
    public Texture[] frames;

    private float currentFrame = 0f;
	
	// Update is called once per frame
	void Update () {
        int count = frames.Length;
        if (count == 0)
            return;

        currentFrame += Time.deltaTime * FPS;
        // Truncation and modulo wrap the counter: at 7.6 with three frames, frames[1] shows.
        material.mainTexture = frames[(int)Mathf.Abs(currentFrame) % count];
	
	}
	
	
}
