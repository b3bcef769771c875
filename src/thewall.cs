/*
 * A yellow wall tied to a key. Start records its colour, position and name, then subscribes to the
 * game events. GameStart makes it transparent. WallDisappear pushes it 1.5 along z and WallAppear
 * puts it back, each only when the wall's name equals Key.keynumber, with isdisappear blocking
 * repeats. GameReStart restores colour and position and re-enables the collider after 0.1 s, and
 * the Player touching the wall disables it.
 */
using UnityEngine;
using System.Collections;

public class thewall : MonoBehaviour {
	public GameObject wall ;
	private BoxCollider box ;
	private tk2dSprite  wallsprite ;
	private Color final ;
	private Color ori ;
    private Vector3 oripos ; 
    private bool isdestroy;
    private bool isdisappear; 
    private string wallnumber;
	// Use this for initialization
	void Start () {
        box = wall.GetComponent<BoxCollider> ();
		wallsprite = wall.GetComponent<tk2dSprite> () ;
		// The sprite is set to yellow before its colour is stored, so ori is always yellow and
		// final is yellow with alpha 0.
		wallsprite.color = Color.yellow ;
		final = wallsprite.color ;
		ori = wallsprite.color ;
		final.a = 0 ;
        isdestroy = false;
        isdisappear = false;
        oripos = wall.transform.position ;
		 wallnumber  = wall.name;
		GameEventManager.GameStart += new GameEventManager.GameEvent (GameStart);
		GameEventManager.GameOver += new GameEventManager.GameEvent (GameOver);
		GameEventManager.GameReStart += new GameEventManager.GameEvent (GameReStart);
        GameEventManager.GameEnd += new GameEventManager.GameEvent(GameEnd);
        GameEventManager.CustomDestroy += new GameEventManager.GameEvent(CustomDestroy);
        GameEventManager.WallAppear += new GameEventManager.GameEvent(WallAppear);
        GameEventManager.WallDisappear += new GameEventManager.GameEvent(WallDisappear);
        
	}
	void OnTriggerEnter(Collider other)
    {
		if (other.tag == "Player") { 
			box.enabled = false ;
		}
	}
	void GameStart()
	{
        if (!isdestroy)
        {
            wallsprite.color = final;
            wall.transform.position = oripos;
        }
	}
	void GameOver(){

        if (!isdestroy)
        {
            wall.SetActive(true);
            wallsprite.color = ori;
        }
	}
	void GameReStart()
	{
        if (!isdestroy)
        {
            wall.SetActive(true);
            wallsprite.color = ori;
            wall.transform.position = oripos;
            isdisappear = false;
            // The collider is re-enabled by the coroutine, so it stays off for the first 0.1 s
            // after a restart.
            StartCoroutine(wait());
        }
	}
    void GameEnd()
    {
        if (!isdestroy)
        {
            wall.SetActive(false);
        }
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.1f);
        box.enabled = true;
    }
    void CustomDestroy()
    {

        if (!isdestroy)
        {
             isdestroy = true;
             Destroy(wall);
        }
    }
    void WallDisappear()
    {
        if (!isdestroy && !isdisappear)
        {
            // Only the wall whose object name matches the current Key.keynumber string reacts to
            // the event.
            if (wallnumber == Key.keynumber)
            {
                isdisappear = true ;
                // Translate uses the wall's local axes by default, and WallAppear undoes the move
                // by restoring oripos rather than moving back.
                wall.transform.Translate(new Vector3(0, 0, 1.5f));
            }
        }
    }
    void WallAppear()
    {
        if (!isdestroy && isdisappear)
        {
            if (wallnumber == Key.keynumber)
            {
                isdisappear = false;
                wall.transform.position = oripos;
            }
        }
    }

}
