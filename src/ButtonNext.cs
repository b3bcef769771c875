/*
 * Advances to the next custom level. A click reads the saved state for the current level number: 0
 * shows a hint that a star is needed, while a positive state sets isdown, raises Changebg and
 * increments the level number. Update then waits for cameracontrol to report isin before it acts.
 * Only then does it zoom in, destroy the current level's objects and build the next one, clearing
 * isin and isdown so the step runs once per click.
 */
using UnityEngine;

public class ButtonNext : MonoBehaviour {
    private AudioSource buttonaudio;
    public GameObject next;
    private bool isdown;
    private PanelMannger hint;
	// Use this for initialization
	void Start () {
        buttonaudio = GetComponent<AudioSource>();
        isdown = false;
        next.transform.position = new Vector3(next.transform.position.x * cameracontrol._instance.size, next.transform.position.y, next.transform.position.z);
        hint = PanelMannger.GetPanelManager("hint");
       
	}
	
	// Update is called once per frame
	void Update () {
        if (AudioManager.ismute)
        {
            buttonaudio.volume = 0;
        }
        else
        {
            buttonaudio.volume = 1;
        }
	if (cameracontrol._instance.isin && isdown)
        {
            cameracontrol._instance.bigger();
            GameEventManager.TriggerCustomDestroy();
            Createcustom._create.createnumber();
            cameracontrol._instance.isin = false;
            isdown = false;
        }
	}
    void OnMouseDown()
    {
        buttonaudio.Play() ;
        int number = Createcustom._create.number;
        string customlevel = "custom" + number;
        // A level with no saved key returns -1, which matches neither branch below, so the click
        // only plays the sound.
        int state = PlayerPrefs.GetInt(customlevel, -1);
        if (state == 0)
        {
            Debug.Log("click");
            hint.mainPanel.GetComponent<tk2dTextMesh>().text = "你必须收集一颗星星以上才能解锁下一关";
            hint.mainPanel.SetActive(true);
            hint.Excute();

        }
        // The !isdown check stops a second click from advancing the level again before Update has
        // finished the current switch.
        if (state > 0 && !isdown)
        {
            if (hint.mainPanel.activeSelf)
            {
                hint.mainPanel.SetActive(false);
            }
            isdown = true;
            GameEventManager.TriggerChangebg();
            Createcustom._create.number += 1;
        }
        
    }
}
