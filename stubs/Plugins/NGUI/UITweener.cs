// Stand-in for the NGUI UI kit: UITweener, the abstract base of the Tween* behaviours.
using UnityEngine;

/// <summary>
/// Runs a tween over 'duration' real seconds (the time scale is ignored). Each frame the factor
/// moves toward 1 (forward) or 0 (reverse), is eased by 'method', and is handed to OnUpdate;
/// when it reaches its end the last call says isFinished and the tween disables itself.
/// </summary>
public abstract class UITweener : IgnoreTimeScale
{
	/// <summary>
	/// Easing of the factor.
	/// </summary>
	public enum Method
	{
		Linear,
		EaseIn,
		EaseOut,
		EaseInOut,
		BounceIn,
		BounceOut,
	}

	public Method method = Method.Linear;

	/// <summary>
	/// Length of one run in seconds (0 finishes on the first update).
	/// </summary>
	public float duration = 1f;

	float mFactor = 0f;
	bool mForward = true;

	/// <summary>
	/// Advances the factor by the real time passed and applies it.
	/// </summary>
	void Update ()
	{
		float delta = UpdateRealTimeDelta();
		float step = (duration > 0f) ? delta / duration : 1f;
		mFactor += mForward ? step : -step;

		bool isFinished = mForward ? (mFactor >= 1f) : (mFactor <= 0f);
		mFactor = Mathf.Clamp01(mFactor);

		OnUpdate(Sample(mFactor), isFinished);
		if (isFinished) enabled = false;
	}

	/// <summary>
	/// The eased value of a linear factor (0 and 1 map to themselves).
	/// </summary>
	float Sample (float f)
	{
		switch (method)
		{
			case Method.EaseIn:    return 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - f));
			case Method.EaseOut:   return Mathf.Sin(0.5f * Mathf.PI * f);
			case Method.EaseInOut: return f - Mathf.Sin(2f * Mathf.PI * f) / (2f * Mathf.PI);
			case Method.BounceIn:  return 1f - Bounce(1f - f);
			case Method.BounceOut: return Bounce(f);
		}
		return f;
	}

	/// <summary>
	/// A fall that bounces three times, shrinking, before it rests at 1.
	/// </summary>
	static float Bounce (float f)
	{
		const float k = 7.5625f;
		if (f < 1f / 2.75f) return k * f * f;
		if (f < 2f / 2.75f) { f -= 1.5f / 2.75f; return k * f * f + 0.75f; }
		if (f < 2.5f / 2.75f) { f -= 2.25f / 2.75f; return k * f * f + 0.9375f; }
		f -= 2.625f / 2.75f;
		return k * f * f + 0.984375f;
	}

	/// <summary>
	/// Plays forward (toward 1) or in reverse (toward 0) from where the tween stands now.
	/// </summary>
	public void Play (bool forward)
	{
		mForward = forward;
		enabled = true;
	}

	/// <summary>
	/// Puts the tween back at the start of its direction (0 forward, 1 in reverse). The value is
	/// applied on the next update.
	/// </summary>
	public void Reset ()
	{
		mFactor = mForward ? 0f : 1f;
	}

	/// <summary>
	/// Applies the eased factor; isFinished is true on the last call of a run.
	/// </summary>
	abstract protected void OnUpdate (float factor, bool isFinished);

	/// <summary>
	/// Starts a forward tween of the given length on the object: its tween of type T is reused, or
	/// added when it has none, then reset and enabled.
	/// </summary>
	static public T Begin<T> (GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.duration = duration;
		comp.mForward = true;
		comp.Reset();
		comp.enabled = true;
		return comp;
	}
}
