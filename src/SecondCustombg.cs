/*
 * Second page of level buttons, levels 16 to 30. It is laid out like the first page but 40.3 units
 * to the right, and MoveLeft and MoveRight move it in step with that page.
 */
using UnityEngine;
public class SecondCustombg : MonoBehaviour {
	public GameObject custom;
	GameObject temporary;
	float oripos;
	void Start () {
		oripos = transform.position.z;
		addcustom ();
		GameEventManager.MoveLeft += new GameEventManager.GameEvent (MoveLeft);
		GameEventManager.MoveRight += new GameEventManager.GameEvent (MoveRight);
	}
	void addcustom(){
		Vector3 vec = new Vector3 (40.3f - 6.25f * cameracontrol._instance.size, 3.7f, -9.1f);
		for (int j = 0; j < 3; j++) {
			for (int i = 1; i < 6; i++) {
				temporary = Instantiate (custom, vec, Quaternion.identity);
				temporary.transform.parent = transform;
				temporary.SendMessage ("savenumber", j * 5 + i + 15);
				temporary.name = "custom" + (j * 5 + i + 15);
				vec.x += 3.2f * cameracontrol._instance.size;
			}
			vec.x = 40.3f - 6.25f * cameracontrol._instance.size;
			vec.y += -3f;
		}
	}
	/// <summary>
	/// Sets ismoving itself and slides in to x = -0.3. The first page's slide is the one that
	/// releases the flag.
	/// </summary>
	void MoveLeft(){
		Createcustom._create.ismoving = true;
		transform.position = new Vector3(transform.position.x, transform.position.y, oripos);
		iTween.MoveTo (gameObject, iTween.Hash ("x", -0.3f, "easetype", "linear", "time", 1.0f));
	}
	/// <summary>
	/// After a lift in z, wait returns the page to x = 39.7, and checkmoving releases ismoving.
	/// </summary>
	void MoveRight(){
		Createcustom._create.ismoving = true;
		iTween.MoveAdd (gameObject, iTween.Hash ("z", 0.5f, "oncomplete", "wait"));
	}
	void checkmoving(){
		Createcustom._create.ismoving = false;
	}
	void wait(){
		iTween.MoveTo (gameObject, iTween.Hash ("x", 39.7f, "easetype", "linear", "time", 0.2f, "oncomplete", "checkmoving"));
	}
}
