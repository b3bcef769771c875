/*
 * Controls the goal trigger: the player's first touch turns its sphere collider off, GameStart
 * turns it back on, GameEnd hides the goal, and GameReStart shows it again and zeroes the static
 * starcount.
 */
using UnityEngine;

public class Goal : MonoBehaviour {
	public GameObject goal;
	SphereCollider circle;
	bool isdestroy;
	public static int starcount;
	void Start () {
		circle = goal.GetComponent<SphereCollider> ();
		isdestroy = false;
		starcount = 0;
		GameEventManager.GameStart += new GameEventManager.GameEvent (GameStart);
		GameEventManager.GameReStart += new GameEventManager.GameEvent (GameReStart);
		GameEventManager.GameEnd += new GameEventManager.GameEvent (GameEnd);
		GameEventManager.CustomDestroy += new GameEventManager.GameEvent (CustomDestroy);
	}
	
	void OnTriggerEnter (Collider other){
		if(other.tag == "Player"){
			circle.enabled = false;
		}
	}
	void GameStart(){
		if (isdestroy == false) {
			circle.enabled = true;
		}
	}
	void GameReStart(){
		if (isdestroy == false) {
			goal.SetActive (true);
			starcount = 0;
		}
	}
	void GameEnd(){
		if (isdestroy == false) {
			goal.SetActive (false);
		}
	}
	/// <summary>
	/// After the goal is destroyed, isdestroy makes the other handlers skip it.
	/// </summary>
	void CustomDestroy(){
		isdestroy = true;
		Destroy (goal);
	}
}
