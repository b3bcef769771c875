/*
 * Plays one looping background track at a time through a single shared AudioSource, and holds the
 * static ismute flag that the button scripts read every frame to silence their click sounds. Start
 * must run before any static Trigger method, because each one uses manager.
 */
using UnityEngine;
public class AudioManager : MonoBehaviour {
	public static AudioClip menu;
	public static AudioClip startplay;
	public static AudioClip win;
	public static AudioClip fail;
	public static AudioSource manager;
	public delegate void GameEvent();
	public static bool isstop;
	public static bool ismute;
	void Start () {
		manager = GetComponent<AudioSource> ();
		manager.loop = true;
		manager.volume = 1;
		isstop = false;
		ismute = false;
	}
	/// <summary>
	/// Each track method stops what is playing, loads the named clip from a Resources folder and
	/// plays it on the same looping source.
	/// </summary>
	public static void Triggeraudiomenu() {
		manager.Stop ();
		menu = (AudioClip)Resources.Load ("menu");
		manager.clip = menu;
		manager.Play ();
	}
	public static void Triggeraudiostartplay() {
		manager.Stop ();
		startplay = (AudioClip)Resources.Load ("startplay");
		manager.clip = startplay;
		manager.Play ();
	}
	public static void Triggeraudiowin() {
		manager.Stop ();
		win = (AudioClip)Resources.Load ("win");
		manager.clip = win;
		manager.Play ();
	}
	public static void Triggeraudiofail() {
		manager.Stop ();
		fail = (AudioClip)Resources.Load ("fail");
		manager.clip = fail;
		manager.Play ();
	}

	/// <summary>
	/// Silences by setting the volume to 0 instead of stopping, so the clip keeps its position and
	/// Triggeraudioreplay resumes it at full volume.
	/// </summary>
	public static void Triggeraudiostop() {
		isstop = true;
		manager.volume = 0;
	}
	public static void Triggeraudioreplay() {
		isstop = false;
		manager.volume = 1;
	}
	public static void Triggervoiceoff() {
		ismute = false;
	}
	public static void Triggervoiceon() {
		ismute = true;
	}
	public static void Triggermusicstop() {
		manager.Stop ();
	}
}
