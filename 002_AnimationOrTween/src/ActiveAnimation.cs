/*
 * Drives Animation clips by hand each frame, using the unscaled delta from UpdateRealTimeDelta
 * instead of letting the Animation play itself. The static Play finds or adds this component on
 * the animation's object, clears its callbacks and calls the private Play. The private Play sets
 * each matching state's speed sign from the direction and rewinds states that sit at their end.
 * Update then moves each state's time and samples the pose. Once every state has reached an end,
 * it fires the finish callbacks once per Play, may deactivate the object, and then disables
 * itself.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Internal/Active Animation"), RequireComponent(typeof(Animation))]
public class ActiveAnimation : IgnoreTimeScale
{
	public delegate void OnFinished (ActiveAnimation anim);

	public ActiveAnimation.OnFinished onFinished;
	public GameObject eventReceiver;
	public string callWhenFinished;

	private Animation mAnim;
	private AnimationOrTween.Direction mLastDirection;
	private AnimationOrTween.Direction mDisableDirection;
	private bool mNotify;

	/// <summary>
	/// Moves every state to the start point of the last played direction: its length after Reverse,
	/// zero after Forward. Any other value of mLastDirection leaves the times unchanged.
	/// </summary>
	public void Reset ()
	{
		if (mAnim != null)
		{
			foreach (AnimationState state in mAnim)
			{
				if (mLastDirection == AnimationOrTween.Direction.Reverse)
				{
					state.time = state.length;
				}
				else if (mLastDirection == AnimationOrTween.Direction.Forward)
				{
					state.time = 0f;
				}
			}
		}
	}

	private void Update ()
	{
		float delta = UpdateRealTimeDelta();
		// With a zero delta nothing moves, so the finish check is skipped as well and the
		// component stays enabled for the next frame.
		if (delta == 0f) return;

		if (mAnim != null)
		{
			bool isPlaying = false;

			foreach (AnimationState state in mAnim)
			{
				// Speed carries the direction sign set by Play; with speed -1 and delta 0.02, time
				// moves back by 0.02.
				float speed = state.speed * delta;
				state.time += speed;

				if (speed < 0f)
				{
					if (state.time > 0f)
					{
						isPlaying = true;
					}
					else
					{
						state.time = 0f;
					}
				}
				else
				{
					if (state.time < state.length)
					{
						isPlaying = true;
					}
					else
					{
						state.time = state.length;
					}
				}
			}

			// The Animation stays disabled except around Sample, so only this loop advances the
			// state times.
			mAnim.enabled = true;
			mAnim.Sample();
			mAnim.enabled = false;

			if (isPlaying) return;

			// mNotify is set only by Play, so the callbacks fire once per Play even though Update
			// keeps running until it disables itself.
			if (mNotify)
			{
				mNotify = false;

				if (onFinished != null)
					onFinished(this);

				if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
					eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);

				// The object is deactivated only when a disable direction other than Toggle was
				// requested and it equals the direction just played.
				if (mDisableDirection != AnimationOrTween.Direction.Toggle && mLastDirection == mDisableDirection)
					NGUITools.SetActive(gameObject, false);
			}
		}
		// Also reached when mAnim is null; the component then stays idle until the static Play
		// enables it again.
		enabled = false;
	}

	private void Play (string clipName, AnimationOrTween.Direction playDirection)
	{
		if (mAnim != null)
		{
			mAnim.enabled = false;

			if (playDirection == AnimationOrTween.Direction.Toggle)
			{
				// Toggle resolves against the last direction: after Forward it plays Reverse; in
				// every other case, including the first call, it plays Forward.
				playDirection = (mLastDirection == AnimationOrTween.Direction.Forward) ? AnimationOrTween.Direction.Reverse : AnimationOrTween.Direction.Forward;
			}

			if (string.IsNullOrEmpty(clipName))
			{
				if (!mAnim.isPlaying)
				{
					mAnim.Play();
				}
			}
			else if (!mAnim.IsPlaying(clipName))
			{
				mAnim.Play(clipName);
			}

			foreach (AnimationState aState in mAnim)
			{
				if (string.IsNullOrEmpty(clipName) || aState.name == clipName)
				{
					float speed = Mathf.Abs(aState.speed);
					// The magnitude of the current speed is kept and multiplied by the direction's
					// integer value, so the clip's own sign is discarded.
					aState.speed = speed * (int)playDirection;

					// A clip sitting at the end it would play from would finish on the next
					// Update, so it is moved to the opposite end first.
					if (playDirection == AnimationOrTween.Direction.Reverse && aState.time == 0f)
					{
						aState.time = aState.length;
					}
					else if (playDirection == AnimationOrTween.Direction.Forward && aState.time == aState.length)
					{
						aState.time = 0f;
					}
				}
			}
			mLastDirection = playDirection;
			mNotify = true;
		}
	}

	public static ActiveAnimation Play (Animation anim, string clipName, AnimationOrTween.Direction playDirection, AnimationOrTween.EnableCondition enableBeforePlay, AnimationOrTween.DisableCondition disableCondition)
	{
		// An inactive object is switched on only for EnableThenPlay; otherwise no component is
		// touched and null is returned.
		if (!anim.gameObject.active)
		{
			if (enableBeforePlay != AnimationOrTween.EnableCondition.EnableThenPlay) return null;
			NGUITools.SetActive(anim.gameObject, true);
		}

		ActiveAnimation activeAnim = anim.GetComponent<ActiveAnimation>();

		if (activeAnim != null)
		{
			activeAnim.enabled = true;
		}
		else
		{
			activeAnim = anim.gameObject.AddComponent<ActiveAnimation>();
		}

		activeAnim.mAnim = anim;
		// The disable condition is cast to a Direction so Update can compare it with
		// mLastDirection.
		activeAnim.mDisableDirection = (AnimationOrTween.Direction)disableCondition;
		// Callbacks from an earlier Play are cleared here, so callers must set them on the
		// returned component after this call.
		activeAnim.eventReceiver = null;
		activeAnim.callWhenFinished = null;
		activeAnim.onFinished = null;
		activeAnim.Play(clipName, playDirection);
		return activeAnim;
	}

	public static ActiveAnimation Play(Animation anim, string clipName, AnimationOrTween.Direction playDirection)
	{
		return Play(anim, clipName, playDirection, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DoNotDisable);
	}

	public static ActiveAnimation Play(Animation anim, AnimationOrTween.Direction playDirection)
	{
		return Play(anim, null, playDirection, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DoNotDisable);
	}
}
