/*
 * Runs the start menu. A click claims the shared ismoving flag and raises Changebg. When
 * cameracontrol later sets isin, Update hides the start background, shows the level backgrounds
 * and board, and resets both isin and ismoving. Start widens the four backgrounds by the camera's
 * aspect factor and starts menu music after a 0.1 second delay.
 */
using UnityEngine;
using System.Collections;

public class ButtonStart : MonoBehaviour {
	public GameObject startbg ;
	public GameObject custombg ;
    public GameObject secondcustombg;
	public GameObject board ;
    private AudioSource buttonaudio;

    void Awake()
    {
       
    }
	// Use this for initialization
	void Start () {
        buttonaudio = GetComponent<AudioSource>();
        StartCoroutine(wait());
        buttonaudio.volume = 1;
		custombg.transform.localScale = new Vector3 (cameracontrol._instance.size, 1, 1);
        secondcustombg.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
		startbg.transform.localScale = new Vector3 (cameracontrol._instance.size, 1, 1);
        board.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
	}
    void Update()
    {
        // exit is polled every frame so that Escape can quit from the menu.
        exit();
        if (AudioManager.ismute)
        {
            buttonaudio.volume = 0;
        }
        else
        {
            buttonaudio.volume = 1;
        }
        if (cameracontrol._instance.isin)
        {
            startbg.SetActive(false);
            custombg.SetActive(true);
            board.SetActive(true);
            secondcustombg.SetActive(true);
            // Clearing isin makes this block run once for each Changebg cycle, and releasing
            // ismoving lets the menu buttons accept clicks again.
            cameracontrol._instance.isin = false;
            Createcustom._create.ismoving=false ;
        }

    }
    void exit()
    {
        // time starts at zero on each call, so after one frame's deltaTime it stays under 1, and a
        // single Escape press quits.
        float time = 0.0f;
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            time += Time.deltaTime;
            if (time < 1)
            {
                if (Input.GetKeyDown(KeyCode.Escape))
                    Application.Quit();
            }
        }
    }
	void OnMouseDown(){
        if (!Createcustom._create.ismoving)
        {
            Createcustom._create.ismoving = true;
            buttonaudio.Play();
            GameEventManager.TriggerChangebg();
        }
	}
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.1f) ;
        AudioManager.Triggeraudiomenu();
    }
}
