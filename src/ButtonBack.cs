/*
 * Back button that leaves the custom screens for the start screen: a click triggers a background
 * change, then Update waits for the camera's isin before resetting the panels.
 * Createcustom._create.ismoving, shared with other code, blocks clicks during the transition;
 * GameLoad hides the button and CustomDestroy shows it.
 */
using UnityEngine;

public class ButtonBack : MonoBehaviour {

	public GameObject startbg;
	public GameObject custombg;
	public GameObject secondcustombg;
	public GameObject board;
	AudioSource buttonaudio;
	
	/// <summary>
	/// Panel positions taken in Start, put back on each return.
	/// </summary>
	Vector3 orifir;
	Vector3 orisec;
	bool isdown;
	
	void Start () {
		orifir=custombg.transform.position;
		orisec=secondcustombg.transform.position;
		buttonaudio=GetComponent<AudioSource>();
		buttonaudio.volume=1f;
		isdown=false;
		GameEventManager.GameLoad+=GameLoad;
		GameEventManager.CustomDestroy+=CustomDestroy;
	}
	void Update(){
		if(AudioManager.ismute){
			buttonaudio.volume=0f;
		}else{
			buttonaudio.volume=1f;
		}

		// Both flags are cleared here so the reset runs once per click.
		if(cameracontrol._instance.isin&&isdown)
		{
			isdown=false;
			startbg.SetActive(true);
			custombg.transform.position=orifir;
			secondcustombg.transform.position=orisec;
			custombg.SetActive(false);
			board.SetActive(false);
			secondcustombg.SetActive(false);
			cameracontrol._instance.isin=false;
			Createcustom._create.ismoving=false;
		}
	}
	void OnMouseDown ()
	{
		if(!Createcustom._create.ismoving){
			Createcustom._create.ismoving=true;
			buttonaudio.Play();
			GameEventManager.TriggerChangebg();
			isdown=true;
		}

	}
	void GameLoad(){
		this.gameObject.SetActive(false);
	}
	void CustomDestroy(){
		this.gameObject.SetActive(true);
	}
}
