/*
 * First page of level buttons: it spawns levels 1 to 15 as children and slides along x on MoveLeft
 * and MoveRight, sharing Createcustom._create.ismoving with the second page. It shows the menu,
 * restart, light and money controls on GameLoad and GameReStart, and hides them on GameOver and
 * CustomDestroy.
 */
using UnityEngine;
public class CustomBackGround : MonoBehaviour {
	public GameObject custom;
	public GameObject buttonmenu;
	public GameObject buttonfresh;
	public GameObject buttonlight;
	public GameObject moneytext;
	GameObject temporary;
	float oripos;
	void Start () {
		oripos = transform.position.z;
		addcustom ();
		GameEventManager.GameLoad += new GameEventManager.GameEvent (GameLoad);
		GameEventManager.CustomDestroy += new GameEventManager.GameEvent (CustomDestroy);
		GameEventManager.GameOver += new GameEventManager.GameEvent (GameOver);
		GameEventManager.GameReStart += new GameEventManager.GameEvent (GameReStart);
		GameEventManager.MoveLeft += new GameEventManager.GameEvent (MoveLeft);
		GameEventManager.MoveRight += new GameEventManager.GameEvent (MoveRight);
	}
	void Update () {
		exit ();
	}
	void exit(){
		float nowtime = 0.0f;
		float time2 = 1f;
		// nowtime restarts at 0 on every call, so the app quits on the frame Escape is pressed
		// whenever that frame's deltaTime is under one second.
		if (Input.GetKeyDown(KeyCode.Escape))  
		{  
			nowtime += Time.deltaTime;
			if(nowtime < time2 && Input.GetKeyDown(KeyCode.Escape))  
			{  
				Application.Quit();  
				return;  
			}
			
		}
	}
	/// <summary>
	/// Builds a 3 by 5 grid numbered row by row, with s as the camera size factor. For example,
	/// j=1, i=3 gives custom8 at x = -6.25s + 6.4s and y = 0.7. The name must match the lookup in
	/// Custom.getinfo.
	/// </summary>
	void addcustom(){
		Vector3 vec = new Vector3 (-6.25f * cameracontrol._instance.size, 3.7f, -9.1f);
		for (int j = 0; j < 3; j++) {
			for (int i = 1; i < 6; i++) {
				temporary = Instantiate (custom, vec, Quaternion.identity);
				temporary.transform.parent = transform;
				temporary.SendMessage ("savenumber", j * 5 + i);
				temporary.name = "custom" + (j * 5 + i);
				vec.x += 3.2f * cameracontrol._instance.size;
			}
			vec.x = -6.25f * cameracontrol._instance.size;
			vec.y += -3f;
		}
	}
	void GameLoad(){
		buttonmenu.SetActive (true);
		buttonfresh.SetActive (true);
		buttonlight.SetActive (true);
		moneytext.SetActive (true);
	}
	void GameOver(){
		buttonmenu.SetActive (false);
		buttonfresh.SetActive (false);
		buttonlight.SetActive (false);
		moneytext.SetActive (false);
	}
	void GameReStart(){
		buttonmenu.SetActive (true);
		buttonfresh.SetActive (true);
		buttonlight.SetActive (true);
		moneytext.SetActive (true);
	}
	void CustomDestroy(){
		buttonmenu.SetActive (false);
		buttonfresh.SetActive (false);
		buttonlight.SetActive (false);
		moneytext.SetActive (false);
	}
	/// <summary>
	/// Lifts the page 0.5 in z, then wait slides it to x = -40.3, and checkmoving releases the
	/// ismoving flag that SecondCustombg.MoveLeft set.
	/// </summary>
	void MoveLeft(){
		iTween.MoveAdd (gameObject, iTween.Hash ("z", 0.5f, "oncomplete", "wait"));
	}
	/// <summary>
	/// Restores z and slides the page back to x = -0.3. The second page's slide is the one that
	/// releases ismoving.
	/// </summary>
	void MoveRight(){
		transform.position = new Vector3(transform.position.x, transform.position.y, oripos);
		iTween.MoveTo (gameObject, iTween.Hash ("x", -0.3f, "easetype", "linear", "time", 1.0f));
	}
	void checkmoving(){
		Createcustom._create.ismoving = false;
	}
	void wait(){
		iTween.MoveTo (gameObject, iTween.Hash ("x", -40.3f, "easetype", "linear", "time", 0.2f, "oncomplete", "checkmoving"));
	}
}
