/*
 * A collectible star. Start spawns four hidden small copies under the Board object and subscribes
 * to the game events. GameStart makes the star transparent and arms its trigger. When the Player
 * touches it, it adds to Goal.starcount, reappears, plays the grow tween and sends the copies out
 * diagonally while Update fades everything. GameOver and GameReStart put everything back and
 * GameEnd hides it. CustomDestroy destroys all five objects and sets isdestroy, so later events do
 * nothing.
 */
using UnityEngine;
public class Star : MonoBehaviour {
	public GameObject star ;
	private SphereCollider circle ;
	public GameObject littlestar ;
	private GameObject Rightup;
	private GameObject Rightdown;
	private GameObject Leftup;
	private GameObject Leftdown;
	private tk2dSprite bigstar ;
	private tk2dSprite ru;
	private tk2dSprite rd;
	private tk2dSprite lu;
	private tk2dSprite ld;
	private Color big ;
	private Color little;
	private Color oribig ;
	private Color orilittle ;
	private bool changecolor ;
    private bool isstart;
    private bool isdestroy;
    private AudioSource staraudio;
    public iTweenEvent itweenbigger ;
   void Awake()
    {
        iTween.Init(gameObject);
    }
	// Use this for initialization
	void Start () {
		circle = star.GetComponent<SphereCollider> () ;
		circle.isTrigger = true ;
		circle.enabled=true ;
        isstart = false;
        isdestroy = false;
        staraudio = star.GetComponent<AudioSource>();
        staraudio.volume = 1;
		GameObject g = GameObject.FindGameObjectWithTag ("Board");
		// All four copies start at the star's position offset by -0.3 on z, so they sit over it
		// before they are sent out.
		Rightup = Instantiate (littlestar, star.transform.position + new Vector3 (0, 0, -0.3f), Quaternion.identity);
		Rightdown = Instantiate (littlestar, star.transform.position + new Vector3 (0, 0, -0.3f), Quaternion.identity);
		Leftup = Instantiate (littlestar, star.transform.position + new Vector3 (0, 0, -0.3f), Quaternion.identity);
		Leftdown = Instantiate (littlestar, star.transform.position + new Vector3 (0, 0, -0.3f), Quaternion.identity);
		// An object tagged Board must exist when Start runs, because its transform becomes the
		// parent of the copies here.
		Rightup.transform.parent = g.transform;
		Rightdown.transform.parent = g.transform;
		Leftup.transform.parent = g.transform;
		Leftdown.transform.parent = g.transform;
		bigstar = star.GetComponent<tk2dSprite> ();
		// big is the fully transparent target colour and oribig the visible original; GameStart
		// shows big, a pickup restores oribig, and Update then fades back toward big.
		big = bigstar.color;
		oribig = bigstar.color;
		big.a= 0;
		ru = Rightup.GetComponent<tk2dSprite> ();
		rd =Rightdown.GetComponent<tk2dSprite> ();
		lu = Leftup.GetComponent<tk2dSprite> ();
		ld = Leftdown.GetComponent<tk2dSprite> ();
		// All four copies take their original and faded colours from Rightup's sprite.
		little =ru.color;
		orilittle = ru.color ;
		little.a = 0;
		changecolor = false ;
		Rightup.SetActive (false);
		Rightdown.SetActive (false);
		Leftup.SetActive (false);
		Leftdown.SetActive (false);
		// Handlers are subscribed in Start, so an event raised before this object's Start has run
		// does not reach it.
		GameEventManager.GameStart += new GameEventManager.GameEvent (GameStart);
		GameEventManager.GameOver+= new GameEventManager.GameEvent (GameOver);
		GameEventManager.GameReStart += new GameEventManager.GameEvent (GameReStart) ;
        GameEventManager.GameEnd += new GameEventManager.GameEvent(GameEnd);
        GameEventManager.CustomDestroy += new GameEventManager.GameEvent(CustomDestroy) ;
	}
	// Update is called once per frame
	void Update () {
        // This volume follows AudioManager.isstop, not ismute as the buttons' volumes do.
        if (AudioManager.isstop)
        {
            staraudio.volume = 0;
        }
        else
        {
            staraudio.volume = 1;
        }
        if (changecolor)
        {
            // A fixed 0.1 lerp each frame moves the colour a tenth of the remaining way, so alpha
            // approaches zero with no fixed end; after 10 frames about 35% remains (0.9^10 ≈
            // 0.35).
            bigstar.color = Color.Lerp(bigstar.color, big, 0.1f);
            ru.color = Color.Lerp(ru.color, little, 0.06f);
            // rd, lu and ld are lerped from ru's already updated colour, not their own, so all
            // four copies carry the same fading value.
            rd.color = Color.Lerp(ru.color, little, 0.06f);
            lu.color = Color.Lerp(ru.color, little, 0.06f);
            ld.color = Color.Lerp(ru.color, little, 0.06f);
        }
	}
    
	void OnTriggerEnter(Collider other)
    {
        // isstart is true only between GameStart and GameOver or GameReStart, so touches outside a
        // run are ignored.
        if (isstart && other.tag == "Player")
        {
            staraudio.Play();
            Goal.starcount += 1;
            bigstar.color = oribig ;
            // Turning off the trigger and then disabling the collider keeps a second contact from
            // counting this star again.
            circle.isTrigger = false;
            itweenbigger.Play();
            Rightup.SetActive(true);
            Rightdown.SetActive(true);
            Leftup.SetActive(true);
            Leftdown.SetActive(true);
            // Each copy moves one unit on x and one on y over 0.6 seconds, one toward each
            // diagonal corner.
            iTween.MoveAdd(Rightup, iTween.Hash("x", 1.0f, "y",1.0f, "time", 0.6f, "easetype", "Linear"));
			iTween.MoveAdd(Rightdown, iTween.Hash("x", 1.0f, "y",-1.0f, "time", 0.6f, "easetype", "Linear"));
			iTween.MoveAdd(Leftup, iTween.Hash("x", -1.0f, "y",1.0f, "time", 0.6f, "easetype", "Linear"));
			iTween.MoveAdd(Leftdown, iTween.Hash("x", -1.0f, "y",-1.0f, "time", 0.6f, "easetype", "Linear"));
            changecolor = true;
            circle.enabled = false;
        }
    }
	void GameStart()
	{
        // isdestroy guards each handler because the subscriptions stay after CustomDestroy has
        // destroyed the objects they touch.
        if (!isdestroy)
        {
            isstart = true;
            bigstar.color = big;
            // This re-enables Update, which GameOver and GameEnd switch off.
            this.enabled = true;
            circle.isTrigger = true;
            circle.enabled = true;
        }
	}
	void GameOver()
	{
        if (!isdestroy)
        {
            // Stopping the grow tween and setting the scale back to 1 undoes a pickup that is
            // still in progress.
            itweenbigger.Stop();
            isstart = false;
            changecolor = false;
            star.transform.localScale = new Vector3(1, 1, 1);
            bigstar.color = oribig;
            Rightup.SetActive(false);
            Rightdown.SetActive(false);
            Leftup.SetActive(false);
            Leftdown.SetActive(false);
            this.enabled = false;
        }
	}
	void GameReStart(){
        if (!isdestroy)
        {
            star.SetActive(true);
            changecolor = false;
            isstart = false;
            star.transform.localScale = new Vector3(1, 1, 1);
            // The copies are moved back over the star so the next pickup sends them out from the
            // same start.
            Rightup.transform.position = star.transform.position + new Vector3(0, 0, -0.3f);
            Rightdown.transform.position = star.transform.position + new Vector3(0, 0, -0.3f);
            Leftup.transform.position = star.transform.position + new Vector3(0, 0, -0.3f);
            Leftdown.transform.position = star.transform.position + new Vector3(0, 0, -0.3f);
            bigstar.color = oribig;
            ru.color = orilittle;
            rd.color = orilittle;
            lu.color = orilittle;
            ld.color = orilittle;
            Rightup.SetActive(false);
            Rightdown.SetActive(false);
            Leftup.SetActive(false);
            Leftdown.SetActive(false);
        }
	}
    void GameEnd()
    {
        if (!isdestroy)
        {
            star.SetActive(false);
            Rightup.SetActive(false);
            Rightdown.SetActive(false);
            Leftup.SetActive(false);
            Leftdown.SetActive(false);
            this.enabled = false;
        }
    }
    void CustomDestroy()
    {
        // isdestroy is set first so that every later event handler on this object returns without
        // touching the destroyed objects.
        isdestroy = true;
        Destroy(star);
        Destroy(Rightup);
        Destroy(Rightdown);
        Destroy(Leftup);
        Destroy(Leftdown);
    }
}
