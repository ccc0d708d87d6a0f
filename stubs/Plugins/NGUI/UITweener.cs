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
	/// Easing of the factor: none, or slow at the start.
	/// </summary>
	public enum Method
	{
		Linear,
		EaseIn,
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
		if (method == Method.EaseIn) return 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - f));
		return f;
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
		comp.mFactor = 0f;
		comp.enabled = true;
		return comp;
	}
}
