/*
 * Level-select button for one level number. It draws the number with one or two digit sprites,
 * shows stars from the score saved under "custom" plus the number, and tints locked levels red.
 * The page that spawns it sends savenumber right after Instantiate, before Start runs, so Start
 * already has the number. A click marks the button pressed, and when cameracontrol later sets
 * isin, Update hands the number to Createcustom to build that level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class Custom : MonoBehaviour {

	public GameObject leftnumber;
	public GameObject rightnumber;
	public GameObject littlestar;
	/// <summary>
	/// Parent for the spawned digits and stars, looked up by this object's own name.
	/// </summary>
	GameObject father;
	GameObject Leftnumber;
	GameObject Rightnumber;
	GameObject lstar;
	GameObject mstar;
	GameObject rstar;
	int starcount;
	int customnumber;
	/// <summary>
	/// True while one digit sprite is enough. setnumber clears it for 10 and above, and
	/// CustomDestroy uses it to keep the right digit hidden.
	/// </summary>
	bool isalone;
	tk2dSprite spright;
	tk2dSprite spleft;
	BoxCollider2D box;
	AudioSource buttonaudio;
	bool isdown;
	/// <summary>
	/// Set through check by the previous level when that level has at least one star; it unlocks
	/// this level even without a saved score.
	/// </summary>
	bool ischeck;
	void Start () {
		box = GetComponent<BoxCollider2D> ();
		buttonaudio = GetComponent<AudioSource> ();
		buttonaudio.volume = 1;
		father = GameObject.Find (gameObject.name);
		starcount = 0;
		isalone = true;
		isdown = false;
		Leftnumber = Instantiate (leftnumber, transform.position, Quaternion.identity);
		Rightnumber = Instantiate (rightnumber, transform.position, Quaternion.identity);
		lstar = Instantiate (littlestar, transform.position, Quaternion.identity);
		mstar = Instantiate (littlestar, transform.position, Quaternion.identity);
		rstar = Instantiate (littlestar, transform.position, Quaternion.identity);
		Leftnumber.transform.parent = father.transform;
		Rightnumber.transform.parent = father.transform;
		lstar.transform.parent = father.transform;
		mstar.transform.parent = father.transform;
		rstar.transform.parent = father.transform;
		lstar.transform.position = transform.position + new Vector3 (-0.8f, 1.3f, 0);
		mstar.transform.position = transform.position + new Vector3 (0, 1.3f, 0);
		rstar.transform.position = transform.position + new Vector3 (0.8f, 1.3f, 0);
		spright = Rightnumber.GetComponent<tk2dSprite> ();
		spleft = Leftnumber.GetComponent<tk2dSprite> ();
		setnumber ();
		getinfo ();
		GameEventManager.GameLoad += new GameEventManager.GameEvent (GameLoad);
		GameEventManager.CustomDestroy += new GameEventManager.GameEvent (CustomDestroy);
		gameObject.transform.localScale = new Vector3 (cameracontrol._instance.size, 1, 1);
	}
	void Update () {
		if(AudioManager.ismute == true){
			buttonaudio.volume = 0;
		}else{
			buttonaudio.volume = 1;
		}
		// Finishes a click: OnMouseDown set ismoving to block other buttons, and it is released
		// here once the level is built.
		if(cameracontrol._instance.isin == true && isdown == true){
			Createcustom._create.ismoving = false;
			Createcustom._create.number = customnumber;
			Createcustom._create.createnumber ();
			cameracontrol._instance.isin = false;
			isdown = false;
		}
	}
	public void savenumber(int number){
		customnumber = number;
	}
	public void getinfo(){
		string key = "custom" + customnumber;
		// Level 1 defaults to 0 stars, so it is always clickable. Every other level defaults to
		// -1, which means locked until a score is saved or check arrives.
		if (customnumber == 1) {
			starcount = PlayerPrefs.GetInt (key, 0);
		} else {
			starcount = PlayerPrefs.GetInt (key, -1);
		}
		if (starcount >= 0) {
			box.enabled = true;
			setstar ();
			ischeck = false;
			// Any score above zero unlocks the next level. For example, custom7 holding 2 finds
			// custom8 and sends it check. This helps only if it arrives before custom8's own
			// getinfo reads ischeck.
			if (starcount > 0) {
				int number = customnumber + 1;
				if (number <= 30) {
					string s = "custom" + number;
					GameObject g = GameObject.Find (s);
					g.SendMessage ("check");
				}
			}
		} else {
			// Unlocked only by the previous level: the button is clickable, but starcount is still
			// -1, so setstar hides every star.
			if (ischeck == true) {
				box.enabled = true;
				setstar ();
				tk2dSprite sprite = GetComponent<tk2dSprite> ();
				sprite.color = Color.white;
			} else {
				lstar.SetActive (false);
				mstar.SetActive (false);
				rstar.SetActive (false);
				box.enabled = false;
				tk2dSprite sprite = GetComponent<tk2dSprite> ();
				sprite.color = Color.red;
			}
		}
	}
	public void check(){
		ischeck = true;
	}
	/// <summary>
	/// Levels 1 to 9 set only the left digit sprite and hide the right one. Levels 10 to 30 set
	/// both and spread them with setnumberpos. Any other number leaves the sprites as they are.
	/// </summary>
	public void setnumber(){
		switch (customnumber) {
		case 1:
			spleft.SetSprite(15);
			Rightnumber.SetActive(false);
			break;
		case 2:
			spleft.SetSprite(21);
			Rightnumber.SetActive(false);
			break;
		case 3:
			spleft.SetSprite(18);
			Rightnumber.SetActive(false);
			break;
		case 4:
			spleft.SetSprite(17);
			Rightnumber.SetActive(false);
			break;
		case 5:
			spleft.SetSprite(22);
			Rightnumber.SetActive(false);
			break;
		case 6:
			spleft.SetSprite(20);
			Rightnumber.SetActive(false);
			break;
		case 7:
			spleft.SetSprite(14);
			Rightnumber.SetActive(false);
			break;
		case 8:
			spleft.SetSprite(19);
			Rightnumber.SetActive(false);
			break;
		case 9:
			spleft.SetSprite(13);
			Rightnumber.SetActive(false);
			break;
		case 10:
			spleft.SetSprite(15);
			spright.SetSprite(16);
			isalone = false;
			setnumberpos();
			break;
		case 11:
			spleft.SetSprite(15);
			spright.SetSprite(15);
			isalone = false;
			setnumberpos();
			break;
		case 12:
			spleft.SetSprite(15);
			spright.SetSprite(21);
			isalone = false;
			setnumberpos();
			break;
		case 13:
			spleft.SetSprite(15);
			spright.SetSprite(18);
			isalone = false;
			setnumberpos();
			break;
		case 14:
			spleft.SetSprite(15);
			spright.SetSprite(17);
			isalone = false;
			setnumberpos();
			break;
		case 15:
			spleft.SetSprite(15);
			spright.SetSprite(22);
			isalone = false;
			setnumberpos();
			break;
		case 16:
			spleft.SetSprite(15);
			spright.SetSprite(20);
			isalone = false;
			setnumberpos();
			break;
		case 17:
			spleft.SetSprite(15);
			spright.SetSprite(14);
			isalone = false;
			setnumberpos();
			break;
		case 18:
			spleft.SetSprite(15);
			spright.SetSprite(19);
			isalone = false;
			setnumberpos();
			break;
		case 19:
			spleft.SetSprite(15);
			spright.SetSprite(13);
			isalone = false;
			setnumberpos();
			break;
		case 20:
			spleft.SetSprite(21);
			spright.SetSprite(16);
			isalone = false;
			setnumberpos();
			break;
		case 21:
			spleft.SetSprite(21);
			spright.SetSprite(15);
			isalone = false;
			setnumberpos();
			break;
		case 22:
			spleft.SetSprite(21);
			spright.SetSprite(21);
			isalone = false;
			setnumberpos();
			break;
		case 23:
			spleft.SetSprite(21);
			spright.SetSprite(18);
			isalone = false;
			setnumberpos();
			break;
		case 24:
			spleft.SetSprite(21);
			spright.SetSprite(17);
			isalone = false;
			setnumberpos();
			break;
		case 25:
			spleft.SetSprite(21);
			spright.SetSprite(22);
			isalone = false;
			setnumberpos();
			break;
		case 26:
			spleft.SetSprite(21);
			spright.SetSprite(20);
			isalone = false;
			setnumberpos();
			break;
		case 27:
			spleft.SetSprite(21);
			spright.SetSprite(14);
			isalone = false;
			setnumberpos();
			break;
		case 28:
			spleft.SetSprite(21);
			spright.SetSprite(19);
			isalone = false;
			setnumberpos();
			break;
		case 29:
			spleft.SetSprite(21);
			spright.SetSprite(13);
			isalone = false;
			setnumberpos();
			break;
		case 30:
			spleft.SetSprite(18);
			spright.SetSprite(16);
			isalone = false;
			setnumberpos();
			break;
		default:
			break;
		}
	}
	public void setnumberpos(){
		Leftnumber.transform.position = transform.position + new Vector3 (-0.3f, 0, 0);
		Rightnumber.transform.position = transform.position + new Vector3 (0.3f, 0, 0);
	}
	/// <summary>
	/// Lights stars from left to right up to starcount. For example, 2 shows lstar and mstar, and 0
	/// or -1 shows none.
	/// </summary>
	public void setstar(){
		lstar.SetActive (false);
		mstar.SetActive (false);
		rstar.SetActive (false);
		if (starcount >= 1) {
			lstar.SetActive (true);
		}
		if (starcount >= 2) {
			mstar.SetActive (true);
		}
		if (starcount >= 3) {
			rstar.SetActive (true);
		}
	}
	/// <summary>
	/// Ignored while ismoving is set, so a page slide or another pending click blocks it.
	/// </summary>
	public void OnMouseDown(){
		if (Createcustom._create.ismoving == false) {
			Createcustom._create.ismoving = true;
			buttonaudio.Play();
			isdown = true;
			GameEventManager.TriggerChangebg ();
		}
	}
	IEnumerator delay(){
		yield return new WaitForSeconds (0.05f);
		getinfo ();
	}
	void GameLoad(){
		gameObject.SetActive (false);
		Leftnumber.SetActive (false);
		Rightnumber.SetActive (false);
		lstar.SetActive (false);
		mstar.SetActive (false);
		rstar.SetActive (false);
	}
	
	/// <summary>
	/// The object is activated before StartCoroutine, which Unity will not run on an inactive
	/// object. getinfo then runs 0.05 s later to refresh the stars and lock state from the save.
	/// </summary>
	void CustomDestroy(){
		gameObject.SetActive (true);
		if (isalone == true) {
			Rightnumber.SetActive(false);
		} else {
			Rightnumber.SetActive(true);
		}
		Leftnumber.SetActive (true);
		StartCoroutine (delay ());
	}
}
