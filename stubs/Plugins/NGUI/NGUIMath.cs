// Stand-in for the NGUI UI kit: NGUIMath, math helpers.
using UnityEngine;

/// <summary>
/// Math helpers used by the UI scripts.
/// </summary>
static public class NGUIMath
{
	/// <summary>
	/// Moves from toward to like a damped spring: each second the remaining gap shrinks by the
	/// factor e^-strength, whatever the frame rate.
	/// </summary>
	static public float SpringLerp (float from, float to, float strength, float deltaTime)
	{
		return Mathf.Lerp(from, to, 1f - (float)System.Math.Exp(-strength * deltaTime));
	}
}
