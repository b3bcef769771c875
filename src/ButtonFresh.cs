/*
 * A restart button: a click plays its sound and asks for a background change, and once
 * cameracontrol reports isin, Update fires GameReStart and clears both flags so it fires only
 * once.
 */
using UnityEngine;

public class ButtonFresh : MonoBehaviour {
	AudioSource buttonaudio;
	bool isdown;
	public GameObject fresh;
	void Start () {
		buttonaudio = GetComponent<AudioSource> ();
		isdown = false;
		// Only the x position is scaled by the camera size factor.
		fresh.transform.position = new Vector3 (fresh.transform.position.x * cameracontrol._instance.size, fresh.transform.position.y, fresh.transform.position.z);
	}
	void Update () {
		if(AudioManager.ismute == true){
			buttonaudio.volume = 0;
		}else{
			buttonaudio.volume = 1;
		}
		if(cameracontrol._instance.isin == true && isdown == true){
			GameEventManager.TriggerGameReStart ();
			cameracontrol._instance.isin = false;
			isdown = false;
		}
	}
	void OnMouseDown(){
		if (ButtonNo.isbuying == false && isdown == false) {
			buttonaudio.Play();
			isdown = true;
			GameEventManager.TriggerChangebg ();
		}
		// The hint panel closes on any click, even while ButtonNo.isbuying blocks the restart.
		if(PanelMannger.GetPanelManager ("hint").mainPanel.activeSelf){
			PanelMannger.GetPanelManager ("hint").mainPanel.SetActive(false);
		}
	}
}
