/*
 * Makes this object's audio follow sourceAudio: playback starts 1.1 seconds after Start, pitch is
 * scaled and offset from the source each frame, and volume copies it.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[System.Serializable]
public class CopyAudioProperties : MonoBehaviour
{
	public AudioSource sourceAudio;
	public float pitchOffset;
	public float pitchScale;
	float targetPitch;
	float volumeBonus;

	public void Start ()
	{
		Invoke("startAudio", 1.1f);
		if (pitchScale == 0) pitchScale = 1;
	}
	public void startAudio() {
		audio.Play ();
	}

	public void Update ()
	{
		targetPitch = sourceAudio.pitch * pitchScale + pitchOffset;
		audio.pitch = targetPitch;
		audio.volume = sourceAudio.volume + volumeBonus;
	}

	public void Main ()
	{
	}
}
