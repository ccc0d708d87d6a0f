/*
 * Plays one collision sound per contact, picked at random from a clip set chosen by impact speed
 * and the first contact's normal. Start caches the set sizes, and Random.Range's exclusive upper
 * bound keeps indices in range.
 */
using UnityEngine;

public class car_crash_audio : MonoBehaviour {
	
	public AudioClip[] crashes;
	public AudioClip[] crashesH;
	public AudioClip[] splaches;
	public AudioSource sound;
	private GameObject obj;
	private int crashNum;
	private float crashPower;
	private int crashNumsLimit = 10;
	private int splashCount;
	private int crashCount;
	private int heavyCrashCount;
	public bool isCrash;
	private float dotProd;
	
	void Start(){
		splashCount = splaches.Length;
		crashCount = crashes.Length;
		heavyCrashCount = crashesH.Length;
	}
	
	void OnCollisionEnter(Collision col){
		// Once isCrash is set, every collision plays a splash clip whatever its strength.
		if(isCrash == true){
			crashNum = UnityEngine.Random.Range(0, splashCount);
			sound.PlayOneShot(splaches[crashNum]);
			return;
		}
		crashPower = col.relativeVelocity.magnitude;
		dotProd = col.contacts[0].normal.y;
		// Only contacts whose normal has y below 0.5 get splash (0.5 to 10) or crash (10 to 30)
		// clips. Speeds of exactly 10 or 30 play nothing.
		if(dotProd < 0.5f){
			if(crashPower > 0.5f && crashPower < 10f){
				crashNum = UnityEngine.Random.Range(0, splashCount);
				sound.PlayOneShot(splaches[crashNum]);
			}
			if(crashPower > 10f && crashPower < 30f){
				crashNum = UnityEngine.Random.Range(0, crashes.Length);
				sound.PlayOneShot(crashes[crashNum]);
			}
		}
		// Impacts above 30 play a heavy clip for any normal.
		if(crashPower > 30f){
			crashNum = UnityEngine.Random.Range(0, crashesH.Length);
			sound.PlayOneShot(crashesH[crashNum]);
		}
	}
}
