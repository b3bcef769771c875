/*
 * Spins a wall continuously in 90-degree, two-second iTween steps and makes it invisible while a
 * round runs. Update starts the chain whenever ismoving is false, and each step's onComplete calls
 * the other of movefirst and movefinal. GameStart sets the wall's alpha to 0 and enables its
 * collider. GameOver and GameReStart restore rotation and colour and clear ismoving so spinning
 * restarts; GameEnd stops and hides the wall.
 */
using UnityEngine;

public class Rotatewall : MonoBehaviour {
    public GameObject wall;
    BoxCollider box;
    tk2dSprite thewall;
    Color final, ori;
    bool isdestroy;
    bool ismoving;
    Quaternion orirota;

    // Use this for initialization
    void Start () {
        box = wall.GetComponent<BoxCollider>();
        thewall = wall.GetComponent<tk2dSprite>();
        final = thewall.color;
        ori = thewall.color;
        final.a = 0;
        isdestroy = false;
        ismoving = false;
        orirota = wall.transform.rotation;
        GameEventManager.GameStart += GameStart;
        GameEventManager.GameOver += GameOver;
        GameEventManager.GameReStart += GameReStart;
        GameEventManager.GameEnd += GameEnd;
        GameEventManager.CustomDestroy += CustomDestroy;
    }
	
	// Update is called once per frame
	void Update () {
        if (!ismoving)
        {
            movefinal();
        }
    }
    void movefirst()
    {
        iTween.RotateAdd(wall, iTween.Hash("amount", new Vector3(0f, 0, 90f), "time", 2f,
         "easetype", "Linear", "onComplete", "movefinal", "onCompleteTarget", this.gameObject));
    }
    void movefinal()
    {
        ismoving = true;
        iTween.RotateAdd(wall, iTween.Hash("amount", new Vector3(0f, 0f, 90f), "time", 2f,
            "easetype", "Linear", "onComplete", "movefirst", "onCompleteTarget", this.gameObject));
    }
    /// <summary>
    /// The first contact with a Player disables the collider until GameStart enables it again, so
    /// the wall can be touched only once per round.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            box.enabled = false;
        }
    }

    void GameStart()
    {
        if (!isdestroy)
        {
            thewall.color = final;
            box.enabled = true;
        }
       
    }
    void GameOver()
    {
        if (!isdestroy)
        {
            iTween.Stop(wall);
            wall.transform.rotation = orirota;
            ismoving = false;
            thewall.color = ori;
        }
    }
    void GameReStart()
    {
        if (!isdestroy)
        {
            wall.SetActive(true);
            wall.transform.rotation = orirota;
            thewall.color = ori;
            ismoving = false;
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
        if (!isdestroy)
        {
            isdestroy = true;
            Destroy(wall);
        }
    }
}
