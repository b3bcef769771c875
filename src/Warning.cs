/*
 * Drives a warning indicator and a beeping sound from CircleControl's four static flags. While a
 * run is active, Update checks iscircle1 to iscircle4 in order. For the first one that is true it
 * sets the indicator's scale and plays the clip whenever the shared timer passes that flag's
 * interval; with none true, the scale returns to 1. GameStart arms this, while GameOver,
 * GameReStart and GameLoad disarm it, and GameOver also hides the indicator. Awake stores the
 * instance in _warn.
 */
using UnityEngine;
public class Warning : MonoBehaviour {
	public static Warning _warn ;
    private AudioSource warning ;
    private AudioClip warnclip ;
    public GameObject warn ;
    private float time;
    private bool isstart ;

    #region distance
    public enum distance
    {
        far,
        close,
        near,
        zero
    }
    #endregion
    void Awake()
    {
        _warn = this;
    }
	// Use this for initialization
	void Start () {
        warning = GetComponent<AudioSource>();
        warnclip = warning.clip ;
        // Starting at 0.55, the longest interval, makes the first beep after Start play on the
        // first active frame, whichever flag is set.
        time = 0.55f;
        isstart = false;
        // Scaling x by the aspect factor keeps the indicator at the same relative place on wider
        // screens.
        warn.transform.position = new Vector3(warn.transform.position.x * cameracontrol._instance.size, warn.transform.position.y, warn.transform.position.z);
       GameEventManager.GameStart += new GameEventManager.GameEvent(GameStart);
		GameEventManager.GameOver += new GameEventManager.GameEvent (GameOver);
		GameEventManager.GameReStart += new GameEventManager.GameEvent (GameReStart);
       GameEventManager.GameLoad += new GameEventManager.GameEvent(GameLoad);
       GameEventManager.CustomDestroy += new GameEventManager.GameEvent(CustomDestroy) ;
       warn.SetActive(false );
	} 
	// Update is called once per frame
	void Update () {
        if (AudioManager.ismute)
        {
            warning.volume = 0;
        }
        else
        {
            warning.volume = 1;
        }
        if (isstart)
        {
                // Because the checks run in order, the first true flag wins. The intervals grow
                // with the scale, from 0.15 s at scale 0.3 to 0.55 s at 0.85, so a smaller
                // indicator beeps faster.
                if (CircleControl.iscircle1)
                {
                    warn.transform.localScale = new Vector3(0.3f, 0.3f, 1);
                    time += Time.deltaTime;
                    // time is shared by all branches, so time left from an earlier flag counts
                    // toward the new one; for example, 0.3 s carried over from iscircle3 beeps at
                    // once when iscircle1 turns true.
                    if (time >= 0.15f)
                    {
                        // PlayOneShot lets successive beeps overlap instead of restarting the
                        // clip.
                        warning.PlayOneShot(warnclip);
                        time = 0;
                    }
                }
                else if (CircleControl.iscircle2)
                {
                    warn.transform.localScale = new Vector3(0.45f, 0.45f, 1);
                    time += Time.deltaTime;
                    if (time >= 0.25f)
                    {
                        warning.PlayOneShot(warnclip);
                        time = 0;
                    }
                }
                else if (CircleControl.iscircle3)
                {
                    warn.transform.localScale = new Vector3(0.65f, 0.65f, 1);
                    time += Time.deltaTime;
                    if (time >= 0.4f)
                    {
                        warning.PlayOneShot(warnclip);
                        time = 0;
                    }
                }
                else if (CircleControl.iscircle4)
                {
                    warn.transform.localScale = new Vector3(0.85f, 0.85f, 1);
                    time += Time.deltaTime;
                    if (time >= 0.55f)
                    {
                        warning.PlayOneShot(warnclip);
                        time = 0;
                    }
                }
                else
                {
                    // With no flag set the timer does not advance, so it keeps its value until a
                    // flag turns true.
                    warn.transform.localScale = new Vector3(1, 1, 1);
                }
            }
	 }
    void  GameStart()
    {
        isstart = true;
    }
    void GameOver()
    {
        isstart = false;
        warn.gameObject.SetActive(false);
    }
    void GameReStart()
    {
        warn.gameObject.SetActive(true);
        isstart = false;
        warn.transform.localScale = new Vector3(1, 1, 1);
    }
    void GameLoad()
    {
        isstart = false;
        warn.gameObject.SetActive(true);
        warn.transform.localScale = new Vector3(1, 1, 1);
    }
    void CustomDestroy()
    {
        // This only hides the indicator and leaves isstart unchanged.
        warn.gameObject.SetActive(false);
    }
}
