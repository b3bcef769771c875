/*
 * Hides a bulb the first time the player touches it in a round, hides any bulbs still untouched
 * when the round is over, and restores them all on restart.
 */
using UnityEngine;

public class Bulb : MonoBehaviour {
	public GameObject bulb;
	BoxCollider box;
	bool isdestroy;
	bool islight;
	void Start () {
		isdestroy = false;
		islight = false;
		box = GetComponent<BoxCollider> ();
		GameEventManager.GameStart += new GameEventManager.GameEvent (GameStart);
		GameEventManager.GameOver += new GameEventManager.GameEvent (GameOver);
		GameEventManager.GameReStart += new GameEventManager.GameEvent (GameReStart);
		GameEventManager.CustomDestroy += new GameEventManager.GameEvent (CustomDestroy);
	}
	
	void OnTriggerEnter (Collider other){
		if (other.tag == "Player") {
			box.enabled = false;
			bulb.SetActive (false);
			islight = true;
		}
	}
	void GameStart(){
		if (isdestroy == false) {
			box.enabled = true;
		}
	}
	void GameOver(){
		if (isdestroy == false && islight == false) {
			box.enabled = false;
			bulb.SetActive (false);
		}
	}
	void GameReStart(){
		if (isdestroy == false) {
			bulb.SetActive (true);
			islight = false;
		}
	}
	/// <summary>
	/// Only the bulb object is destroyed, and this component keeps its event handlers, so isdestroy
	/// makes those handlers skip the destroyed object.
	/// </summary>
	void CustomDestroy(){
		isdestroy = true;
		Destroy (bulb);
	}
}
