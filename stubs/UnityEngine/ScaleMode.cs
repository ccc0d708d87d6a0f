// Stand-in for the Unity engine (UnityEngine): ScaleMode, how GUI.DrawTexture fits an image into its rectangle.
namespace UnityEngine
{
	public enum ScaleMode
	{
		StretchToFill = 0,
		ScaleAndCrop = 1,
		ScaleToFit = 2
	}
}
