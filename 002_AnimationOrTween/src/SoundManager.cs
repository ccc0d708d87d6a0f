using UnityEngine;
 
/// <summary>
/// Keeps the saved global, SFX and music volumes in PlayerPrefs and applies them at startup.
/// </summary>
public class SoundManager : MonoBehaviour {
	private static SoundManager _instance = null;
	private float _SFXVol;
	private float _MUSICVOL;
	private float _GLOBALVOL;
	
	private AudioSource[] _audioSources;

	/// <summary>
	/// Lazy singleton: finds an existing instance, or else creates a new GameObject with one.
	/// </summary>
	public static SoundManager instance {
		get{
			if (_instance == null) {
				_instance = FindObjectOfType(typeof(SoundManager)) as SoundManager;
			}
			if (_instance == null) {
				var go = new GameObject("TheSoundManager");
				_instance = go.AddComponent(typeof(SoundManager)) as SoundManager;
				Debug.Log("New Music Manager Created");
			}
			return _instance;
		}
	}
	
    void OnApplicationQuit() {
        // Clearing this on quit stops the getter from creating a new object during shutdown.
        _instance = null;
    }
 
	// Use this for initialization
	void Start () {
		// Persists across scenes so that only one copy is expected to exist.
		DontDestroyOnLoad(gameObject);
		if(PlayerPrefs.HasKey("GlobalVol")) {
			_GLOBALVOL = PlayerPrefs.GetFloat("GlobalVol");
			SetGLOBALVOL(_GLOBALVOL);
		} else {
			// Missing keys default to full volume, 1, and are written back by the setter.
			SetGLOBALVOL(1);
		}
		
		if(PlayerPrefs.HasKey("SFXVol")) {
			_SFXVol = PlayerPrefs.GetFloat("SFXVol");
			SetSFXVOL(_SFXVol);
		} else {
			SetSFXVOL(1);
		}
		
		if(PlayerPrefs.HasKey("MusicVol")) {
			_MUSICVOL = PlayerPrefs.GetFloat("MusicVol");
			SetMUSICVOL(_MUSICVOL);
		} else {
			SetMUSICVOL(1);
		}
	}
	
	public float GetGLOBALVOL() {
		return _GLOBALVOL;
	}
	
	public float GetSFXVOL() {
		// The effective volume is the product; for example 0.5 SFX times 0.8 global gives 0.4.
		return _SFXVol * _GLOBALVOL;
	}
	
	public float GetMUSICVOL() {
		return _MUSICVOL * _GLOBALVOL;
	}
	
	public void SetSFXVOL(float anAmount) {
		_SFXVol = anAmount;	
		// The SFX value also sets the listener volume, which scales all audio.
		AudioListener.volume = anAmount;
		PlayerPrefs.SetFloat("SFXVol",anAmount);
		// At zero nothing is restarted; a positive value starts again the sound effects that play
		// on their own and have stopped. Playing ones go on, sources played on demand stay silent,
		// and music, which ignores the listener volume, is left to the music volume.
		if (anAmount > 0) {
		_audioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource source in _audioSources)
		{
			if (source.playOnAwake && !source.isPlaying && !source.ignoreListenerVolume)
				source.Play();
		}
		}
	}
	
	public void SetMUSICVOL(float anAmount) {
		Debug.Log("SetMUSICVOL("+anAmount+")");
		_MUSICVOL = anAmount;
		MusicPlayer MusSc =  FindObjectOfType(typeof(MusicPlayer)) as MusicPlayer;
		if (MusSc != null) {
			// The music player reads the new volume back through this manager.
			MusSc.UpdateVol();
		}
		PlayerPrefs.SetFloat("MusicVol",anAmount);
	}
	
	public void SetGLOBALVOL(float anAmount){
		_GLOBALVOL = anAmount;	
		PlayerPrefs.SetFloat("GlobalVol",anAmount);
	}
}
