// Stand-in for the NGUI UI kit: IgnoreTimeScale, the base of behaviours that run on real time.
using UnityEngine;

/// <summary>
/// Measures the real time (Time.realtimeSinceStartup) passed between two calls, so that a
/// behaviour keeps running while the game is paused by Time.timeScale.
/// </summary>
public class IgnoreTimeScale : MonoBehaviour
{
	float mRealTime;
	bool mTimeStarted;

	/// <summary>
	/// Starts measuring from now, so the first delta after enabling counts only the time since.
	/// </summary>
	protected virtual void OnEnable ()
	{
		mTimeStarted = true;
		mRealTime = Time.realtimeSinceStartup;
	}

	/// <summary>
	/// Real seconds since the previous call (or since the behaviour was enabled); 0 when no time
	/// has passed, and on a first call that no enabling preceded.
	/// </summary>
	protected float UpdateRealTimeDelta ()
	{
		float time = Time.realtimeSinceStartup;
		float delta = mTimeStarted ? Mathf.Max(0f, time - mRealTime) : 0f;
		mTimeStarted = true;
		mRealTime = time;
		return delta;
	}
}
