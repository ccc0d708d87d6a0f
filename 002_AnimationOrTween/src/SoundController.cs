// The game's own class SoundController (missing): the car's sound controller, on the car's root,
// which CrashController asks for a crash sound.
using System.Collections;
using UnityEngine;

/// <summary>
/// Plays the car's crash sound at the strength of the hit.
/// </summary>
public class SoundController : MonoBehaviour {

	public AudioClip crashSound;

	/// <summary>
	/// Plays crashSound at volume power (0.5 to 1) on a source of its own, so that crashes can
	/// overlap, and removes that source when the clip has ended.
	/// </summary>
	public IEnumerator Crash(float power){
		AudioSource crashSource = gameObject.AddComponent<AudioSource>();
		crashSource.playOnAwake = false;
		crashSource.clip = crashSound;
		crashSource.volume = power;
		crashSource.Play();
		yield return new WaitForSeconds(crashSound.length);
		Destroy(crashSource);
	}
}
