/*
 * Slides a now-playing caption in and out with iTween. DoSlide copies the artist and title of the
 * main camera's MusicPlayer CurrentItem into the two GUITexts and resets their colors and offsets.
 * It then queues a one-second move to yPos and a two-second move to y -0.5 that starts after
 * infoDisplay seconds.
 */
using UnityEngine;
using System.Collections;

public class SliderControl : MonoBehaviour {
	
	public GUIText artistTxt;
	public GUIText songTitleTxt;
	public Color artistFade = new Color(1.0f,1.0f,1.0f,1.0f);
	public Color songFade = new Color(1.0f,1.0f,1.0f,1.0f);
	GameObject musicSrc;
	MusicPlayer musicScr;
	public float infoDisplay = 2;
	float xAxis;
	float yPos = 0;
	// Use this for initialization
	void Start () {
		musicSrc = GameObject.FindGameObjectWithTag("MainCamera");
		musicScr = musicSrc.GetComponent<MusicPlayer>();
		iTween.Init(gameObject);
	}
	
	public void DoSlide()
	{
		// Stops any slide still running, so a second call starts from a fresh pair of tweens.
		iTween.Stop(gameObject);
		MusicPlayer.MusicItem NextSong = musicScr.CurrentItem;
		artistTxt.text = NextSong.Artist;
		songTitleTxt.text = NextSong.Title;
		artistTxt.material.color = artistFade;
		songTitleTxt.material.color = songFade;
		
		//Screen size, change to display position
		float screenWidth = 300;
		float screenHeight = 50;
		
		artistTxt.pixelOffset = new Vector2(screenWidth / 2, screenHeight/2 + artistTxt.fontSize);		
		songTitleTxt.pixelOffset = new Vector2(screenWidth / 2, screenHeight/2 - artistTxt.fontSize * 0.7f);
		Hashtable args = new Hashtable ();	
		args.Add("y", yPos);
		args.Add ("time", 1);

		Hashtable args2 = new Hashtable ();	
		args2.Add ("y", -0.5f);
		args2.Add ("time", 2);
		args2.Add ("delay", infoDisplay);
		
		iTween.MoveTo(gameObject, args);
		iTween.MoveTo(gameObject, args2);
	}

}
