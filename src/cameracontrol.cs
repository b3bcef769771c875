/*
 * Holds the camera zoom and the screen aspect factor that other scripts read through the static
 * _instance, and runs the two-panel transition. Awake computes size before any Start uses it.
 * Changebg places the up and down panels for the current zoom and slides them inward. After 0.5 s
 * it sets isin for the menu scripts to swap their content, and after 0.1 s more it slides the
 * panels back out. GameOver zooms out to 0.9 and GameReStart back in to 1.35.
 */
using UnityEngine;
using System.Collections;

public class cameracontrol : MonoBehaviour {
	public  static  cameracontrol _instance ;
    public GameObject up ;
    public GameObject down ;
	private tk2dCamera camera ;
    public bool isin;
   public float height ;
   public float width ;
   public float size ;
	void Awake()
    {
       // The screen is compared with a 960x640 reference. At 1136x640, height is 1, width is about
       // 1.183 and size is about 1.183.
       height = Screen.height / (float)640;
       width = Screen.width / (float)960;
       size = width / height;  
        // _instance is assigned in Awake so that other scripts can read size in their own Start.
        _instance = this;
   
    }
	// Use this for initialization
	void Start () {
		camera =  GetComponent<tk2dCamera> ();
		camera.ZoomFactor = 1.35f;
		GameEventManager.GameReStart += new GameEventManager.GameEvent (GameReStart) ;
		GameEventManager.GameOver += new GameEventManager.GameEvent (GameOver);
		GameEventManager.Changebg +=new GameEventManager.GameEvent (Changebg) ;
        isin = false;
      checkposition();
	}
    void checkposition(){
        // Exact float comparison works because this class only ever assigns the literals 0.9f and
        // 1.35f; any other zoom value would match neither branch and leave the panels untouched.
        if (camera.ZoomFactor == 0.9f)
        {
            up.transform.position = new Vector3(-0.02f, 15, -9.6f);
            // The panel width is multiplied by size so the panels still span the screen when it is
            // wider than the reference.
            up.transform.localScale = new Vector3(1.8f * size,1.6f, 1);
            down.transform.position = new Vector3(0.07f, -13,-9.6f);
            down.transform.localScale = new Vector3(1.8f * size, 1.6f, 1);
        }
        if (camera.ZoomFactor == 1.35f)
        {
            up.transform.position = new Vector3(-0.02f, 15, -9.6f);
            up.transform.localScale = new Vector3(1.1f * size,1.0f, 1);
            down.transform.position = new Vector3(0.07f, -15, -9.6f);
            down.transform.localScale = new Vector3(1.1f * size, 1.0f, 1);
        }
    }
   public void  bigger ()
   {
        camera.ZoomFactor = 1.35f ;
   }
   public void smaller ()
   {
        camera.ZoomFactor = 0.9f ;
   }
	void GameOver()
	{
        camera.ZoomFactor = 0.9f ;
	}
	void GameReStart(){
        camera.ZoomFactor = 1.35f ;
	}
	void Changebg(){
        checkposition();
        // At zoom 0.9 the panels slide to y 6 and -5.8; at 1.35 they slide to 3.5 and -3.9, each
        // over 0.4 s.
        if (camera.ZoomFactor == 0.9f)
        {
            iTween.MoveTo(up, iTween.Hash("y", 6.0f, "time", 0.4f, "easetype", "Linear"));
            iTween.MoveTo(down, iTween.Hash("y", -5.8f, "time", 0.4f, "easetype", "Linear"));
        }
        if (camera.ZoomFactor == 1.35f)
        {
            iTween.MoveTo(up, iTween.Hash("y", 3.5f, "time", 0.4f, "easetype", "Linear"));
            iTween.MoveTo(down, iTween.Hash("y", -3.9f, "time", 0.4f, "easetype", "Linear"));
        }
        StartCoroutine (wait());
	}
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.5f);
        // isin is raised at 0.5 s, after the 0.4 s inward slide has ended; ButtonStart and
        // ButtonNext act on it and clear it.
        isin = true;
        yield return new WaitForSeconds(0.1f);
        // The panels return to y 15 and -15, outside the area they slid into.
        iTween.MoveTo(up, iTween.Hash("y", 15, "time", 0.4f, "easetype", "Linear"));
        iTween.MoveTo(down, iTween.Hash("y",-15, "time", 0.4f, "easetype", "Linear"));
    }
}
