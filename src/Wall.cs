/*
 * A wall that the Player passes through once per run; walls named a to k also swing back and
 * forth. Start picks a target position by the wall's name, with x scaled by the camera's aspect
 * factor, and records the starting position. Update starts the loop, in which movefinal tweens to
 * the start position and then calls movefirst, which tweens to the target and calls movefinal
 * again. GameStart makes the wall transparent and enables its collider, and the Player touching it
 * disables the collider. GameOver and GameReStart stop and reset it, and CustomDestroy destroys
 * it.
 */
using UnityEngine;
using System.Collections.Generic;
public class Wall : MonoBehaviour {
	public GameObject wall ;
	private BoxCollider box ;
	private tk2dSprite thewall ;
	private Color final ;
	private Color ori ;
    private bool isdestroy;
    private bool needmove;
    private bool ismoving;
    private Vector3 oripos;
    private Vector3 finalpos;
    
    private static  Dictionary<string, int> bi;
    
	// Use this for initialization
	void Start () {
        // Any other name leaves needmove false, so both tween methods return and the wall stays
        // still. For example, on a 1136x640 screen (size ≈ 1.183), wall d targets x ≈ 4.02 and y
        // 3.5.
        switch (wall.name)
        {
            case "a":
                // The tweens set only x and y, so the z of -9.1 in finalpos has no effect on the
                // movement.
                finalpos = new Vector3(-3 * cameracontrol._instance.size, 2, -9.1f);
                needmove = true;
                break;
            case "b":
                finalpos = new Vector3(0 * cameracontrol._instance.size, 4, -9.1f);
                needmove = true;
                break;
            case "c":
                finalpos = new Vector3(1 * cameracontrol._instance.size, 3.5f, -9.1f);
                needmove = true;
                break;
            case "d":
                finalpos = new Vector3(3.4f * cameracontrol._instance.size, 3.5f, -9.1f);
                needmove = true;
                break;
            case "e":
                finalpos = new Vector3(-0.3f * cameracontrol._instance.size, 1.5f, -9.1f);
                needmove = true;
                break;
            case "f":
                finalpos = new Vector3(-0.6f * cameracontrol._instance.size, -1, -9.1f);
                needmove = true;
                break;
            case "g":
                finalpos = new Vector3(4.5f * cameracontrol._instance.size, 3.3f, -9.1f);
                needmove = true;
                break;
            case "h":
                finalpos = new Vector3(-4.8f * cameracontrol._instance.size, 4.55f, -9.1f);
                needmove = true;
                break;
            case "i":
                finalpos = new Vector3(0.4f * cameracontrol._instance.size, 1, -9.1f);
                needmove = true;
                break;
            case "j":
                finalpos = new Vector3(0.8f * cameracontrol._instance.size, 4, -9.1f);
                needmove = true;
                break;
            case "k":
                finalpos = new Vector3(2.95f * cameracontrol._instance.size, 0, -9.1f);
                needmove = true;
                break;
            default:
                needmove = false;
                break;
        }
        oripos = wall.transform.position;
		box = wall.GetComponent<BoxCollider> () ;
		thewall = wall.GetComponent<tk2dSprite> ();
		final = thewall.color;
		ori = thewall.color;
		final.a = 0;
        isdestroy = false;
        ismoving = false;
		GameEventManager.GameStart += new GameEventManager.GameEvent (GameStart);
		GameEventManager.GameOver += new GameEventManager.GameEvent (GameOver);
		GameEventManager.GameReStart += new GameEventManager.GameEvent (GameReStart);
        GameEventManager.GameEnd += new GameEventManager.GameEvent(GameEnd);
        GameEventManager.CustomDestroy += new GameEventManager.GameEvent(CustomDestroy);
        
	}
	// Update is called once per frame
	void Update () {
        // movefinal sets ismoving, so a swinging wall starts its loop once; a wall that does not
        // move keeps ismoving false and calls movefinal every frame, which returns at once.
        if (!ismoving)
        {
            movefinal();
        }
	}
    void movefirst()
    {
        if (needmove)
        {
		    // On completion this calls movefinal, which calls back here, so the wall keeps cycling
		    // with one second per leg.
		    iTween.MoveTo (wall, iTween.Hash("x", finalpos.x, "y",finalpos.y , "time", 1.0f, "easetype", "Linear", "onComplete", "movefinal", "onCompleteTarget", gameObject));
        }
    }
    void movefinal()
    {
        if (needmove)
        {
            ismoving = true;
            // The first leg goes to oripos, where the wall already stands, so the visible swing
            // starts one second in.
            iTween.MoveTo(wall, iTween.Hash("x", oripos.x, "y", oripos.y, "time", 1.0f, "easetype", "Linear", "onComplete", "movefirst", "onCompleteTarget", gameObject));
        }
    }
	void OnTriggerEnter(Collider other)
    {
		if (other.tag == "Player") { 
			// The collider stays off after the Player touches it until GameStart enables it again.
			box.enabled = false ;
		}
	}
	void GameStart()
	{
        if (!isdestroy)
        {
            // final is the original colour with alpha 0, so the wall turns invisible while a run
            // is active.
            thewall.color = final;
            box.enabled = true;
        }
	}
	void GameOver(){
        if (!isdestroy)
        {
            // The loop is stopped before the position is reset; clearing ismoving lets Update
            // restart the swing on the next frame.
            iTween.Stop(wall);
            wall.transform.position = oripos;
            ismoving = false;
            thewall.color = ori;
        }
	}
	void GameReStart(){
        if (!isdestroy)
        {
            wall.SetActive(true);
            thewall.color = ori;
            ismoving = false;
            wall.transform.position = oripos;
        }
	}
    void GameEnd()
    {
        if (!isdestroy)
        {
            iTween.Stop(wall);
            wall.SetActive(false);
        }
    }
    void CustomDestroy()
    {
        // The isdestroy check keeps a second CustomDestroy from calling Destroy on the wall again.
        if (!isdestroy)
        {
            isdestroy = true;
            Destroy(wall);
        }
    }
}
