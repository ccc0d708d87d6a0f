/*
 * Loads every AudioClip under a Resources folder at Start and splits each clip name into artist
 * and title. It then plays the clips in order or shuffled on this component's AudioSource. Menu
 * music is a separate prefab instance that is kept across scene loads. PlayInGame destroys that
 * menu music, selects the next track and calls Play half a second later. Update makes each track
 * change take effect: it swaps the clip, restarts playback and shows the names for
 * namesDisplayTime seconds. UpdateVol reads volume from SoundManager, and both audio sources
 * ignore the listener volume.
 */
using System.Collections;
using UnityEngine;

public class MusicPlayer : MonoBehaviour
{
    public struct MusicItem
    {
        public AudioClip Clip;

        public string Artist;

        public string Title;

        public string Name;
    }

    public GameObject menuMusicPrefab;

    public GameObject menuMusic;

    public string musicFolder = "MusicSources";

    public GameObject namesDisplay;

    public bool shuffle = true;

    private Object[] clips;

    private MusicItem[] items;

    private int currentIndex;

    private int previousIndex;

    private ArrayList playedIndices;

    private GameObject holder;

    private SliderControl volumeSlider;

    private bool itemChanged;

    private float rate = 1f;

    public float namesDisplayTime = 3f;

    public GUIText artistText;

    public GUIText titleText;

    public Color artistColor = new Color(1f, 1f, 1f, 1f);

    public Color titleColor = new Color(1f, 1f, 1f, 1f);

    private GameObject target;

    private string clipName;

    private int counter;

    private int separatorIndex;

    public bool canPlay = true;

    private float volume;

    private void Start()
    {
        audio.ignoreListenerVolume = true;
        UpdateVol();
        hideNames();
        itemChanged = false;
        // The number of clips found here fixes the size of items and the range of every index used
        // later.
        clips = Resources.LoadAll(musicFolder, typeof(AudioClip));
        items = new MusicItem[clips.Length];
        for (int i = 0; i < clips.Length; i++)
        {
            // MusicItem is a struct, so item is a copy, and the assignment back into items[i]
            // below is what stores the parsed fields.
            MusicItem item = items[i];
            item.Clip = (AudioClip)clips[i];
            clipName = item.Clip.name;
            item.Name = clipName;
            separatorIndex = clipName.IndexOf('-');
            // With no '-' in the name, IndexOf returns -1, the artist is empty and the title becomes
            // the whole clip name; otherwise the artist is everything before the first '-' and the
            // title everything after it. "Band - Song" gives "Band" and "Song" once trimmed.
            item.Artist = separatorIndex < 0 ? string.Empty : clipName.Substring(0, separatorIndex).Trim();
            item.Title = clipName.Substring(separatorIndex + 1, clipName.Length - separatorIndex - 1);
            item.Title = item.Title.Trim();
            items[i] = item;
        }
        // -1 means no track is selected, so Update does nothing until NextItem or SetCurrentItem
        // sets an index. Because previousIndex is also -1, the first selection counts as a change.
        currentIndex = -1;
        previousIndex = -1;
        playedIndices = new ArrayList();
    }

    public void StartMusic()
    {
        audio.Play();
        Debug.Log("!MusicPlayer!: Start Playing Music");
    }

    public void PlayMenu()
    {
        audio.Stop();
        if (menuMusic == null)
        {
            // The menu music is created only when none exists. Parenting it to this object and
            // calling DontDestroyOnLoad keep it alive across scene loads.
            this.menuMusic = (GameObject)Instantiate(menuMusicPrefab);
            menuMusic.transform.parent = transform;
            DontDestroyOnLoad(menuMusic);
            menuMusic.audio.ignoreListenerVolume = true;
            UpdateVol();
            menuMusic.audio.Play();
        }
    }

    public void PlayInGame()
    {
        Debug.Log("!MusicPlayer!: PlayingMusicinGame");
        menuMusic.audio.Stop();
        Destroy(menuMusic);
        canPlay = true;
        UpdateVol();
        NextItem();
        // Play is called by name after 0.5 seconds. By then Update has assigned the selected clip.
        Invoke("Play", 0.5f);
    }

    public void UpdateVol()
    {
        Debug.Log("!MusicPlayer!: UPDATING SOUND VOLUME");
        volume = SoundManager.instance.GetMUSICVOL();
        audio.volume = volume;
        if (menuMusic != null)
        {
            menuMusic.audio.volume = volume;
        }
    }

    public MusicItem[] MusicItems
    {
        get
        {
            return items;
        }
    }

    public void SetCurrentItem(string artistAndTitle)
    {
        for (int i = 0; i < items.Length; i++)
        {
            MusicItem item = items[i];
            // There is no break, so when several names match, the last one wins. With no match,
            // currentIndex stays unchanged.
            if (item.Name == artistAndTitle)
            {
                currentIndex = i;
            }
        }
    }

    public void Pause()
    {
        if (!canPlay)
        {
            return;
        }
        audio.Pause();
    }

    public void Play()
    {
        UpdateVol();
        Debug.Log("Music volume is : " + volume);
        // Playback resumes only when the volume is positive. At zero volume the source stays
        // paused or stopped.
        if (volume > 0f)
        {
            IsPaused = false;
        }
    }

    /// <summary>
    /// Stop music
    /// </summary>
    public void Stop()
    {
        audio.Stop();
    }

    public MusicItem CurrentItem
    {
        get
        {
            // This is valid only after a track has been selected. With currentIndex at -1, the
            // array access is out of range.
            return items[currentIndex];
        }
    }

    public bool IsPaused
    {
        get
        {
            // This reports paused whenever the source is not playing, which includes stopped and
            // finished.
            return !audio.isPlaying;
        }
        set
        {
            if (value)
            {
                audio.Pause();
            }
            else
            {
                UpdateVol();
                audio.Play();
            }
        }
    }

    /// <summary>
    /// Selects a random music
    /// </summary>
    private void SelectRandomItem()
    {
        // Once every index has been played, the history resets and a new round begins. With 3
        // items, after indices 2, 0 and 1 the list clears.
        if (playedIndices.Count == items.Length)
        {
            playedIndices.Clear();
        }
        int i = -1;
        // The loop retries until it draws an index that has not been played this round. One always
        // exists, because the list was cleared when it was full.
        do
        {
            i = UnityEngine.Random.Range(0, items.Length);
        } while (playedIndices.Contains(i));
        playedIndices.Add(i);
        currentIndex = i;
        // Update swaps in the clip for the new index on the next frame.
        Play();
    }

    public void NextItem()
    {
        if (!canPlay)
        {
            return;
        }
        if (!shuffle)
        {
            // This wraps around: with 4 items, index 3 moves to 0.
            if (currentIndex < items.Length - 1)
            {
                currentIndex++;
            }
            else
            {
                currentIndex = 0;
            }
        }
        else
        {
            SelectRandomItem();
        }
        itemChanged = true;
    }

    public bool ItemChanged
    {
        get
        {
            return itemChanged;
        }
    }

    public void PreviousItem()
    {
        if (!canPlay)
        {
            return;
        }
        if (!shuffle)
        {
            if (currentIndex > 0)
            {
                currentIndex--;
            }
            else
            {
                currentIndex = items.Length - 1;
            }
        }
        else
        {
            SelectRandomItem();
        }
        itemChanged = true;
    }

    private void Update()
    {
        if (currentIndex < 0)
        {
            return;
        }
        // When the playback position reaches the clip length, the player advances to the next
        // track.
        if (audio.time >= CurrentItem.Clip.length)
        {
            NextItem();
        }
        // Index changes made by SetCurrentItem do not set itemChanged, so comparing against
        // previousIndex catches them.
        if (previousIndex != currentIndex)
        {
            previousIndex = currentIndex;
            itemChanged = true;
        }
        if (ItemChanged)
        {
            Stop();
            audio.clip = CurrentItem.Clip;
            UpdateVol();
            Play();
            showNames();
        }
        // The flag is cleared every frame so that the clip swap runs once per change.
        itemChanged = false;
    }

    /// <summary>
    /// Make artist and music name GUI visible
    /// </summary>
    private void showNames()
    {
        artistText.text = CurrentItem.Artist;
        titleText.text = CurrentItem.Title;
        artistText.material.color = artistColor;
        titleText.material.color = titleColor;
        namesDisplay.SetActiveRecursively(true);
        // hideNames runs by name after namesDisplayTime seconds. Each call to showNames schedules
        // another hide.
        Invoke("hideNames", namesDisplayTime);
    }

    /// <summary>
    /// Make artist and music name GUI invisible
    /// </summary>
    private void hideNames()
    {
        namesDisplay.SetActiveRecursively(false);
    }
}
