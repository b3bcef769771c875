/*
 * Slides the help panel into view when clicked, unless a menu animation already holds the shared
 * Createcustom._create.ismoving flag. The flag is set before the iTween move starts and is cleared
 * by checkmoving when the tween completes, so clicks made during the slide are ignored. Start
 * widens the panel by the camera's aspect factor, and Update keeps the click sound's volume in
 * step with AudioManager.ismute.
 */
using UnityEngine;

public class ButtonHelp : MonoBehaviour {
	public GameObject helpbg ;
	public GameObject startbg ;
    private AudioSource buttonaudio ;
	// Use this for initialization
	void Start () {
        buttonaudio = GetComponent<AudioSource>();
		helpbg.transform.localScale = new Vector3 (cameracontrol._instance.size, 1, 1);
	}
	void Update () {
        if (AudioManager.ismute)
        {
            buttonaudio.volume = 0;
        }
        else
        {
            buttonaudio.volume = 1;
        }
    }
	void OnMouseDown(){
            if (!Createcustom._create.ismoving)
            {
                buttonaudio.Play();
                Createcustom._create.ismoving = true;
                iTween.MoveTo(helpbg, iTween.Hash("x", -0.3f, "easetype", "easeoutbounce", "time", 0.6f, "oncomplete", "checkmoving", "oncompletetarget", gameObject));
            }
	}
    void checkmoving()
    {
        Createcustom._create.ismoving = false;
    }
}
