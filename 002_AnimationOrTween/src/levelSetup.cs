/*
 * Track settings set in the inspector: speed limits, road width, night racing, sky, music and
 * sounds.
 */
using UnityEngine;

public class levelSetup : MonoBehaviour {
	public float finalMax = 1.5f;
	public Material    starsat500;
	public float    maxspeed;
	public bool useNos;

	public AudioClip song;

	public float roadWidth = 2.0f;
	public bool isNightRace = false;
	public Material aSkyMat;
	public AudioClip doWindowBreakSound;
}
