/*
 * Button that leaves the custom screen for the menu: a click, refused while ButtonNo.isbuying,
 * stops the music and triggers a background change. Update finishes once the camera reports isin
 * by restoring menu audio, enlarging the camera and raising CustomDestroy.
 */
using UnityEngine;

public class ButtonList : MonoBehaviour {
	AudioSource buttonaudio;
	bool isdown;
	public GameObject list;
	// Use this for initialization
	void Start () {
		buttonaudio=GetComponent<AudioSource>();
		isdown=false;
		buttonaudio.volume=1f;
		// Only x is scaled by the camera size.
		list.transform.position=new Vector3(list.transform.position.x*cameracontrol._instance.size,list.transform.position.y,list.transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
		if(AudioManager.ismute){
			buttonaudio.volume=0f;
		}else{
			buttonaudio.volume=1f;
		}
		if(cameracontrol._instance.isin&&isdown)
		{
			AudioManager.Triggeraudiomenu();
			cameracontrol._instance.bigger();

			GameEventManager.TriggerCustomDestroy();
			
			Resources.UnloadUnusedAssets();
			System.GC.Collect();

			cameracontrol._instance.isin=false;
			isdown=false;
		}
	}
	void OnMouseDown (){
		if(!ButtonNo.isbuying&&!isdown)
		{
			AudioManager.Triggermusicstop();  
			buttonaudio.Play();
			isdown=true;
			GameEventManager.TriggerChangebg();
		}
		// The hint panel is closed on any click, even a refused one.
		if(PanelMannger.GetPanelManager("hint").mainPanel.activeSelf){
			PanelMannger.GetPanelManager("hint").mainPanel.SetActive(false);
		}
	}

}
