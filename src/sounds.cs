/*
 * Plays one-shot sounds requested through static int flags. Other scripts set a flag to 1; the
 * next Update plays its clip on one of three AudioSources and resets it to 0. The offon preference
 * mutes or unmutes all three sources every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class sounds : MonoBehaviour {

	public static int buttonclick = 0;
	public AudioSource startos;
	public AudioSource winOrLose;
	public AudioSource warningAs;
	public AudioClip sos;
	public AudioClip eor;
	public AudioClip bclick;
	public AudioClip pchs;
	public AudioClip win;
	public AudioClip lose;
	public AudioClip warning;
	public AudioClip clicking;

	public Text text;

	public static int purchase;
	public static int swin;
	public static int slose;
	public static int swarning;
	public static int sclicking;

	void Start () {

		//Здесь мы указали что нам нужно загружать звук при запуске
		startos.audio.clip = sos;
		startos = GetComponent<AudioSource>();
	}
	
	void Awake () {
		// Awake runs before Start, so the start-up clip is set here before it plays.
		startos.audio.clip = sos;
		startos.Play();

	}
	
	void Update () {

		// The error, button-click, purchase and clicking clips all use startos. If several flags
		// are set in one frame, each Play restarts it with the new clip and only the last one,
		// clicking, is heard.
		if(Byulanguages.errors == 1 ) {
			startos.audio.clip = eor;
			startos.Play();
			Byulanguages.errors = 0;
		}
		
		// offon 0 means sound on and 1 means muted. Any other value leaves mute and text
		// unchanged.
		if(PlayerPrefs.GetInt("offon")== 0 ) {	  
			text.text = "-->true<--";
			startos.mute = false;
			winOrLose.mute = false;
			warningAs.mute = false;
		}
		if(PlayerPrefs.GetInt("offon")== 1 ) {

			text.text = "-->false<--";
			startos.mute = true;
			winOrLose.mute = true;
			warningAs.mute = true;
		}

		if(buttonclick == 1) {

			startos.audio.clip = bclick;
			startos.Play();
			buttonclick =0;
		}

		if(purchase == 1) {
			
			startos.audio.clip = pchs;
			startos.Play();
			purchase =0;
		}

		if(swin == 1) {
			
			winOrLose.audio.clip = win;
			winOrLose.Play();
			swin =0;
		}
		if(slose == 1) {
			
			winOrLose.audio.clip = lose;
			winOrLose.Play();
			slose =0;
		}
		if(swarning == 1) {
			
			warningAs.audio.clip = warning;
			warningAs.Play();
			swarning =0;
		}

		if(sclicking == 1) {
			
			startos.audio.clip = clicking;
			startos.Play();
			sclicking =0;
		}


	}

	public void btn_turnsounds() {

		// Any value other than 0 turns sound back on, and Save writes the choice immediately.
		if(PlayerPrefs.GetInt("offon")== 0) {
			PlayerPrefs.SetInt ("offon", 1);
		}
		else {
			PlayerPrefs.SetInt ("offon", 0);
		}
		PlayerPrefs.Save();
	}
}
