/*
 * Button that slides back to the first level page, by click or right swipe, whenever no slide is
 * running. Unlike Nextbg it has no unlock check.
 */
using UnityEngine;
public class Prebg : MonoBehaviour {
	AudioSource buttonaudio;
	public GameObject pre;
	void Start () {
		buttonaudio = GetComponent<AudioSource> ();
		GameEventManager.GameLoad += new GameEventManager.GameEvent (GameLoad);
		GameEventManager.CustomDestroy += new GameEventManager.GameEvent (CustomDestroy);
	}
	/// <summary>
	/// The click volume follows AudioManager.ismute every frame.
	/// </summary>
	void Update () {
		if(AudioManager.ismute == true){
			buttonaudio.volume = 0;
		}else{
			buttonaudio.volume = 1;
		}
	}
	/// <summary>
	/// Subscribed only while active, so hiding the button on GameLoad also ignores swipes.
	/// </summary>
	void OnEnable() {
		FingerGestures.OnFingerSwipe += OnFingerSwipe;
	}
	
	void OnDisable() {
		FingerGestures.OnFingerSwipe -= OnFingerSwipe;
	}
	void OnFingerSwipe( int fingerIndex, Vector2 startPos, FingerGestures.SwipeDirection direction, float velocity ) {
		if (direction == FingerGestures.SwipeDirection.Right && Createcustom._create.ismoving == false) {
			GameEventManager.TriggerMoveRight ();
		}
	}
	void OnMouseDown(){
		if (Createcustom._create.ismoving == false) {
			buttonaudio.Play();
			GameEventManager.TriggerMoveRight ();
		}
	}
	void GameLoad(){
		gameObject.SetActive (false);
	}
	
	void CustomDestroy(){
		gameObject.SetActive (true);
	}
}
