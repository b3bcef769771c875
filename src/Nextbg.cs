/*
 * Button that slides to the second level page. It is unlocked only when the stars saved for levels
 * 1 to 15 add up to at least 40.
 */
using UnityEngine;
public class Nextbg : MonoBehaviour {
	AudioSource buttonaudio;
	public GameObject next;
	tk2dSprite sp;
	bool canmove;
	void Start () {
		canmove = false;
		sp = GetComponent<tk2dSprite> ();
		buttonaudio = GetComponent<AudioSource> ();
		GameEventManager.GameLoad += new GameEventManager.GameEvent (GameLoad);
		GameEventManager.CustomDestroy += new GameEventManager.GameEvent (CustomDestroy);
		check ();
	}
	void Update () {
		if(AudioManager.ismute == true){
			buttonaudio.volume = 0;
		}else{
			buttonaudio.volume = 1;
		}
	}
	/// <summary>
	/// Swipes are handled only while the object is active, so hiding it on GameLoad also stops
	/// swipes.
	/// </summary>
	void OnEnable() {
		FingerGestures.OnFingerSwipe += OnFingerSwipe;
	}
	
	void OnDisable() {
		FingerGestures.OnFingerSwipe -= OnFingerSwipe;
	}
	void OnFingerSwipe( int fingerIndex, Vector2 startPos, FingerGestures.SwipeDirection direction, float velocity ) {
		if (direction == FingerGestures.SwipeDirection.Left && Createcustom._create.ismoving == false) {
			if (canmove == true) {
				GameEventManager.TriggerMoveLeft ();
			}
		}
	}
	/// <summary>
	/// Missing keys count as 0; for example, fourteen levels with 3 stars each sum to 42 and unlock
	/// the button. Disabling the collider also stops OnMouseDown.
	/// </summary>
	void check(){
		int number = 0;
		for (int i = 1; i < 16; i++) {
			string key = "custom" + i;
			number += PlayerPrefs.GetInt (key, 0);
		}
		if (number < 40) {
			sp.color = Color.red;
			GetComponent<BoxCollider2D> ().enabled = false;
			canmove = false;
		} else {
			sp.color = Color.white;
			GetComponent<BoxCollider2D> ().enabled = true;
			canmove = true;
		}
	}
	void OnMouseDown(){
		if (Createcustom._create.ismoving == false) {
			buttonaudio.Play();
			GameEventManager.TriggerMoveLeft ();
		}
	}
	void GameLoad(){
		gameObject.SetActive (false);
	}
	
	/// <summary>
	/// Checks again on each return to level select, so stars saved during play are counted.
	/// </summary>
	void CustomDestroy(){
		gameObject.SetActive (true);
		check ();
	}
}
