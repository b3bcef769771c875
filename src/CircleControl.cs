/*
 * Each circle sets the static flag that matches its tag while it overlaps a Wall or Board, so a
 * circle tagged circle2 writes only iscircle2. The flags are shared by all instances: Start on any
 * one of them resets all four, and GameOver clears them and turns the trigger off until GameStart.
 */
using UnityEngine;
public class CircleControl : MonoBehaviour {
	public static bool iscircle1;
	public static bool iscircle2;
	public static bool iscircle3;
	public static bool iscircle4;
	SphereCollider circle;
	bool isdestroy;
	void Start () {
		circle = GetComponent<SphereCollider> ();
		iscircle1 = false;
		iscircle2 = false;
		iscircle3 = false;
		iscircle4 = false;
		isdestroy = false;
		GameEventManager.GameStart += new GameEventManager.GameEvent (GameStart);
		GameEventManager.GameOver += new GameEventManager.GameEvent (GameOver);
		GameEventManager.CustomDestroy += new GameEventManager.GameEvent (CustomDestroy);
	}
	/// <summary>
	/// OnTriggerStay sets the flag again on every physics step of contact, and OnTriggerExit clears
	/// it when that contact ends.
	/// </summary>
	void OnTriggerStay (Collider other){
		if (other.tag == "Wall" || other.tag == "Board") {
			if(tag == "circle1"){
				iscircle1 = true;
			}
			if(tag == "circle2"){
				iscircle2 = true;
			}
			if(tag == "circle3"){
				iscircle3 = true;
			}
			if(tag == "circle4"){
				iscircle4 = true;
			}
		}
	}
	void OnTriggerExit (Collider other){
		if (other.tag == "Wall" || other.tag == "Board") {
			if(tag == "circle1"){
				iscircle1 = false;
			}
			if(tag == "circle2"){
				iscircle2 = false;
			}
			if(tag == "circle3"){
				iscircle3 = false;
			}
			if(tag == "circle4"){
				iscircle4 = false;
			}
		}
	}
	void GameStart(){
		if (isdestroy == false) {
			circle.enabled = true;
		}
	}
	void GameOver(){
		if (isdestroy == false) {
			circle.enabled = false;
			iscircle1 = false;
			iscircle2 = false;
			iscircle3 = false;
			iscircle4 = false;
		}
	}
	/// <summary>
	/// The guard stops a second CustomDestroy from destroying this object again.
	/// </summary>
	void CustomDestroy(){
		if (isdestroy == false) {
			isdestroy = true;
			Destroy (gameObject);
		}
	}
}
