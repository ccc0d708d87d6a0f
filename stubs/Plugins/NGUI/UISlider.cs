// Stand-in for the NGUI UI kit: UISlider, a bar showing a value between 0 and 1.
using UnityEngine;

/// <summary>
/// Keeps the slider's value, clamped to 0..1.
/// </summary>
public class UISlider : MonoBehaviour
{
	[SerializeField] float mValue = 1f;

	/// <summary>
	/// Value of the slider, 0 to 1.
	/// </summary>
	public float sliderValue
	{
		get { return mValue; }
		set { mValue = Mathf.Clamp01(value); }
	}
}
