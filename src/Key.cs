/*
 * A key that turns green and raises WallDisappear while the player overlaps it, then turns yellow
 * and raises WallAppear when the player leaves. The static keynumber holds the name of whichever
 * key last changed.
 */
using UnityEngine;

public class Key : MonoBehaviour {
	public GameObject key;
	tk2dSprite keysprite;
	bool isdestroy;
	public static string keynumber = null;
	void Start () {
		keysprite = key.GetComponent<tk2dSprite> ();
		keysprite.color = Color.yellow;
		isdestroy = false;
		GameEventManager.GameReStart += new GameEventManager.GameEvent (GameReStart);
		GameEventManager.GameEnd += new GameEventManager.GameEvent (GameEnd);
		GameEventManager.CustomDestroy += new GameEventManager.GameEvent (CustomDestroy);
	}
	/// <summary>
	/// OnTriggerStay fires on every physics step of contact, so WallDisappear is raised again and
	/// again, not just once.
	/// </summary>
	void OnTriggerStay (Collider other){
		if(other.tag == "Player"){
			keysprite.color = Color.green;
			keynumber = gameObject.name;
			GameEventManager.TriggerWallDisappear();
		}
	}
	void OnTriggerExit (Collider other){
		if(other.tag == "Player"){
			keysprite.color = Color.yellow;
			keynumber = gameObject.name;
			GameEventManager.TriggerWallAppear();
		}
	}
	void GameReStart(){
		if (isdestroy == false) {
			key.SetActive (true);
			keysprite.color = Color.yellow;
		}
	}
	void GameEnd(){
		if (isdestroy == false) {
			key.SetActive (false);
		}
	}
	void CustomDestroy(){
		if (isdestroy == false) {
			isdestroy = true;
			Destroy (key);
		}
	}
}
