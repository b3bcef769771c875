/*
 * Records one movable piece's path while a round runs, then replays it, in response to a shared
 * set of game events. After the first click, every frame adds one position to the queue. The
 * selected piece follows clamped mouse drags and draws its trail with the LineRenderer, while
 * unselected pieces queue their current position. Touching a wall or the board fails the round and
 * touching the goal wins it. Either outcome raises GameOver, which switches to replay: Update then
 * takes one point per frame until the queue is empty, and the instance named "player" raises
 * GameEnd. While a bulb is lit, 180 rays are cast every frame, and pooled line objects draw a
 * segment outward from each wall hit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Player : MonoBehaviour {

    public GameObject player;
    public GameObject charactor;
    public GameObject thelight;
    public GameObject win;
    public GameObject fail;
    private GameObject Win;
    private GameObject Fail;
    public GameObject staranimation;
    private GameObject lstar, mstar, rstar;
    private tk2dSpriteAnimator left; 
    private tk2dSpriteAnimator middle; 
    private tk2dSpriteAnimator right; 
    /// <summary>
    /// Filled with one entry per frame of the running round and emptied at one entry per frame
    /// during replay, so replay speed matches recording speed frame for frame.
    /// </summary>
    private Queue<Vector3> points = new Queue<Vector3>();
    private tk2dSpriteAnimator lightanimation;
    private GameObject next;

    /// <summary>
    /// One pooled segment per ray index of drawray; each light pass first sets all 180 to zero
    /// vertices, so rays that hit no wall draw nothing.
    /// </summary>
    private LineRenderer[] lightline = new LineRenderer[180];
    private GameObject[] blackline = new GameObject[180];

    /// <summary>
    /// ori holds the previous mouse world point while dragging, with Vector3.zero meaning none yet;
    /// during replay it holds the previous position instead.
    /// </summary>
    private Vector3 ori, final;
    /// <summary>
    /// Start position captured in Start; wait moves the piece back here, and GameOver uses it as
    /// the first replay reference.
    /// </summary>
    private Vector3 pos;
    /// <summary>
    /// offset is the last clamped per-frame drag step and is also read by chalkyaudio; offsetsingle
    /// sums replay movement until it is large enough to turn the character.
    /// </summary>
    private Vector3 offset, offsetsingle;
    private bool isMouseDown;
    private bool isStart;
    private bool isrestart, repeat;
    /// <summary>
    /// Static, so shared by every Player instance: one piece failing or winning is seen by all
    /// instances' GameOver and GameEnd handlers.
    /// </summary>
    public static bool isfail,iswin;
    private bool isover;
    private bool isplaying;
    private bool isdestroy;
    private LineRenderer linerender;
    private bool islight;
    private bool isselect;
    /// <summary>
    /// True only for the instance whose object is named "player"; it gates the result UI, the Next
    /// control, music triggers and GameEnd.
    /// </summary>
    private bool isonly;
    public GameObject black;
    /// <summary>
    /// lineLength counts trail vertices; index is the next vertex still to be written.
    /// </summary>
    private int lineLength, index;
    private SphereCollider circle;
    private AudioSource playaudio;
    private AudioClip chalky1;
    private AudioClip chalky2;
    /// <summary>
    /// distance keeps growing and is never reset; num counts offset changes once distance exceeds
    /// 1; pre is the parity of the last clip started.
    /// </summary>
    private float distance;
    private float orix;
    private float oriy;
    /// <summary>
    /// Degrees; starts at 90 to match the character's initial rotation.
    /// </summary>
    private float lastrotation;
    private int num;
    private int pre;
    private tk2dSprite lsp, msp, rsp;
    private tk2dSprite sp;
    private PanelMannger hint;
    /// <summary>
    /// Failures counted in GameEnd; set back to 0 once it reaches 5.
    /// </summary>
    private int deadtimes;

    void Start () {
       GameObject board= GameObject.FindGameObjectWithTag("Board");
        // Only the piece named "player" builds the win, fail and star objects, so only that
        // instance owns and later shows or destroys them.
        if (player.name == "player")
        {
            isselect = true;
            isonly = true;
            next= GameObject.Find("NextCustom");

            Win = Instantiate(win,win.transform.position, Quaternion.identity);
            Fail = Instantiate(fail, fail.transform.position, Quaternion.identity);
            lstar = Instantiate(staranimation, new Vector3(-3, 1.95f, -9.1f), Quaternion.Euler(0,0,5f));
            mstar = Instantiate(staranimation, new Vector3(0.25f , 2.05f, -9.1f), Quaternion.Euler(0, 0, -3));
            rstar = Instantiate(staranimation, new Vector3(3.5f, 1.95f, -9.1f), Quaternion.Euler(0, 0,-10f));
            Win.transform.parent = board.transform; 
            Fail.transform.parent = board.transform;
            lstar.transform.parent = board.transform;
            mstar.transform.parent = board.transform;
            rstar.transform.parent = board.transform;
            Win.SetActive(false);
            Fail.SetActive(false);
            left = lstar.GetComponent<tk2dSpriteAnimator>();
            middle = mstar.GetComponent<tk2dSpriteAnimator>();
            right = rstar.GetComponent<tk2dSpriteAnimator>();
            lstar.SetActive(false);
            mstar.SetActive(false);
            rstar.SetActive(false);
            lsp = lstar.GetComponent<tk2dSprite>();
            msp = mstar.GetComponent<tk2dSprite>();
            rsp = rstar.GetComponent<tk2dSprite>();
        }
        else
        {
            isselect = false;
            isonly = false;
        }
        isStart = false;
        isrestart = false;
        repeat = false;
        isMouseDown = false;
        isover = false;
        isfail = false;
        iswin = false;
        isplaying = false;
        islight = false;
        isdestroy = false;
        points.Clear();
        lineLength = 0;
        index = 0;
        pre = 0;
        num = 0;
        distance = 0;
        orix = 0;
        oriy = 0;
        lastrotation = 90;
        ori = Vector3.zero;
        offset = Vector3.zero;
        offsetsingle = Vector3.zero;
        // A trigger collider, so OnTriggerEnter reports walls, bulbs, board and goal without
        // physical collision.
        circle = player.GetComponent<SphereCollider>();
        circle.isTrigger = true;
       
        pos = player.transform.position;
        linerender = this.GetComponent<LineRenderer>();
        lightanimation = thelight.GetComponent<tk2dSpriteAnimator>();
        thelight.SetActive(false);
        playaudio = player.GetComponent<AudioSource>();
        playaudio.volume = 0.6f;
        chalky1 = (AudioClip)Resources.Load("chalky1");
        chalky2 = (AudioClip)Resources.Load("chalky2");

        if (isonly)
        {
            AudioManager.Triggeraudiostartplay();
        }
     
        // Each piece gets its own 180 ray segments, parented to the board and named with the
        // piece's name as suffix.
        for (int i = 0; i < 180; i++)
        {
            blackline[i]= Instantiate(black, Vector3.zero, Quaternion.identity);
            blackline[i].transform.parent= board.transform;
            blackline[i].transform.name += player.name;
            lightline[i] = blackline[i].GetComponent<LineRenderer>();
        }
  
        sp = charactor.GetComponent<tk2dSprite>();
        changesprite();
        charactor.transform.rotation = Quaternion.Euler(0, 0,90);
        // Every handler returns early once isdestroy is set by CustomDestroy, after this piece's
        // objects are destroyed.
        GameEventManager.GameStart += GameStart;
        GameEventManager.GameOver += GameOver;
        GameEventManager.GameReStart += GameReStart;
        GameEventManager.GameEnd += GameEnd;
        GameEventManager.CustomDestroy += CustomDestroy;
        GameEventManager.Select += Select;
        GameEventManager.BuyLight += BuyLight;
        hint = PanelMannger.GetPanelManager("hint");
        deadtimes = 0;

    }
	
    

	
	void Update () {
        // Muting lowers volume only, so clips keep being started and resume audibly when unmuted.
        if (AudioManager.isstop)
        {
          playaudio.volume = 0;
        }
        else
        {
        playaudio.volume = 0.6f;
        }
        chalkyaudio();
        // Clearing every segment before redrawing means a ray that stops hitting a wall loses its
        // old segment.
        if (islight)
        {
            for (int i = 0; i < 180; ++i)
            {
                lightline[i].SetVertexCount(0);
            }
            drawlight();

        }
        // Recording, replay and the start click are all paused while the buying flag is set.
        if (!ButtonNo.isbuying)
        {
            // The first click starts the round: isStart is set at once so later clicks do nothing
            // here, and GameStart fires 0.05 s later from delay. The click is still down when
            // drawline runs later this frame, so the drag begins on that same frame.
            if (Input.GetMouseButtonDown(0) && !isStart && !repeat && !cameracontrol._instance.isin)
            {
                StartCoroutine(delay());
                isStart = true;
            }
        
            if (repeat && !isrestart && !isover)
            {
            
                // An empty queue ends the replay, and isover blocks both replay and recording
                // until wait clears it.
                if (points.Count == 0)
                {
                    repeat=false;
                    isover = true;
                    if (isonly)
                    {
                        GameEventManager.TriggerGameEnd();
                   
                    }
                  
                }
                else
                {
               
                    // Translating by the difference moves the piece exactly onto the recorded
                    // point.
                    player.transform.Translate(points.Dequeue() - player.transform.position);
               
                    offsetsingle = offsetsingle + (player.transform.position - ori);
                    // Once replay movement exceeds 0.1 measured as |x|+|y|, this piece raises
                    // Select, which deselects every piece, and then reselects itself, so the
                    // highlighted sprite follows the piece that is moving.
                    if(Mathf.Abs(offsetsingle.x)+ Mathf.Abs(offsetsingle.y) > 0.1)
                    {
                        GameEventManager.TriggerSelect();
                        isselect = true;
                       changesprite();
                        
                    }
                
                    // The heading changes only after the summed step passes 0.1 on one axis, so
                    // small steps keep accumulating into a longer vector. Atan2 gives degrees
                    // here, and the ×100 scaling leaves the angle unchanged: (0.2, 0.2) gives 45.
                    if (Mathf.Abs(offsetsingle.x) > 0.1f || Mathf.Abs(offsetsingle.y) > 0.1f)
                    {
                        float rotation = Mathf.Atan2((offsetsingle.y) * 100, (offsetsingle.x) * 100) * 180 / Mathf.PI;
                        if (lastrotation != rotation)
                        {
                            charactor.transform.localEulerAngles = new Vector3(0, 0, rotation);
                            lastrotation = rotation;
                        }
                        offsetsingle = Vector3.zero;
                    }
                    ori = player.transform.position;
                }
            }
            
            
            // The selected piece records its drag; every other piece records its standing
            // position, so all queues stay the same length.
            if (isselect)
            {
                if (!repeat && !isover && isStart)
                {
                    drawline();
                }
            }
            else
            {
                if (!repeat && !isover && isStart)
                {
                    points.Enqueue(player.transform.position);
                }
            }
          

        }
        
    }
   /// <summary>
   /// Alternates the two chalk clips as a drag proceeds. Each new offset adds its |x|+|y| to
   /// distance. After distance first exceeds 1, every further change increments num, and a change
   /// in num's parity starts the other clip. A parity change that arrives while a clip is still
   /// playing is skipped and pre keeps its old value.
   /// </summary>
   private void chalkyaudio()
    {
        if (orix != offset.x || oriy != offset.y)
        {

            distance = distance + Mathf.Abs(offset.x) + Mathf.Abs(offset.y);
            orix = offset.x;
            oriy = offset.y;
            if (distance > 1)
            {
                num = num +1;
            }
            int i = num % 2;
            if (i != pre)
            {
                if (i == 0 && !isplaying)
                {
                    pre = i;
                    StartCoroutine(chalky2play());
                }
                else if (i == 1 && !isplaying)
                {
                    pre = i;
                    StartCoroutine(chalky1play());
                }
            }
        }
    }
    /// <summary>
    /// isplaying blocks other clips for 1 s here and for 0.5 s in chalky1play.
    /// </summary>
    IEnumerator chalky2play()
    {
        
        isplaying = true;
        playaudio.PlayOneShot(chalky2);
           yield return new WaitForSeconds(1.0f);
            isplaying= false;
      
    }
    IEnumerator chalky1play()
    {
        isplaying = true;
        
        playaudio.PlayOneShot(chalky1);
        yield return new WaitForSeconds(0.5f);
            isplaying = false;
       
    }



    private void changesprite()
    {
        if (isselect)
        {
            sp.spriteId = 0;
        }
        else
        {
            sp.spriteId = 1;
        }
        
      
    }
  /// <summary>
  /// Moves the selected piece by the mouse's per-frame movement and records the result. Releasing
  /// the button zeroes ori, so on the first frame of each new drag ori is only set and the piece
  /// does not jump.
  /// </summary>
  private  void drawline()
    {

        if (Input.GetMouseButtonDown(0))
        {
            isMouseDown = true;
        }
        if (Input.GetMouseButtonUp(0))
        {
            isMouseDown = false;

            ori = Vector3.zero;
        }

        if (isMouseDown)
        {
            
            if (ori != Vector3.zero)
            {
                
                offset = Camera.main.ScreenToWorldPoint(Input.mousePosition) - ori;
                
                // Each axis is clamped to ±0.8 per frame: a mouse jump of (1.2, -0.3) moves the
                // piece (0.8, -0.3).
                if (offset.x > 0.8f)
                {
                    offset.x = 0.8f;
                }
                if (offset.x < -0.8f)
                {
                    offset.x = -0.8f;
                }
                if (offset.y > 0.8f)
                {
                    offset.y = 0.8f;
                }
                if (offset.y < -0.8f)
                {
                    offset.y = -0.8f;
                }
             
                    player.transform.Translate(offset);
                

                
                // Steps of 0.1 or less on both axes leave the heading unchanged, so tiny drags do
                // not turn the character.
                if (Mathf.Abs(offset.x) > 0.1f || Mathf.Abs(offset.y) > 0.1f)
                {
                   float rotation = Mathf.Atan2((offset.y) * 100, (offset.x) * 100) * 180 / Mathf.PI;
                    if (lastrotation != rotation)
                    {
                        charactor.transform.localEulerAngles = new Vector3(0, 0, rotation);
                        lastrotation = rotation;
                    }
                }
            }

            // The trail vertex and the queued replay point both use z = -9.1, so replay also moves
            // the piece to that depth.
            final = new Vector3(player.transform.position.x, player.transform.position.y, -9.1f);
            // One vertex is added per held frame; index already equals the old length, so the loop
            // writes only the new last vertex.
            lineLength++;
            linerender.SetVertexCount(lineLength);
            while (index < lineLength)
            {

                linerender.SetPosition(index, final);
                index++;
            }
            points.Enqueue(final);
            // Taken after moving, so the next frame's offset covers only that frame's mouse
            // movement.
            ori = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }
        else
        {

            // Not dragging: the standing position is queued so this piece still adds one entry per
            // frame.
            points.Enqueue(player.transform.position);
        }
    }

    private void drawlight()
    {
        for (int i = 0; i < 180; ++i)
        {
            drawray(i);

        }


    }
    /// <summary>
    /// Casts ray i at i·2 degrees (i·π/90 radians), so indices 0–179 span a full turn: i = 0 points
    /// along +x and i = 90 along -x. Rays reach 2.7 units. On a wall hit, the segment runs from the
    /// hit point to the end of the range, or to the point checkray returns if it returns one.
    /// </summary>
    private void drawray(int i)
    {

        LayerMask WallMask = 0x200;
        // i = 45 and i = 135 are 90 and 270 degrees, where Tan is undefined, so they get explicit
        // up and down directions.
        if (i == 45)
        {
            Ray ray = new Ray(player.transform.position + new Vector3(0, 0, 0.2f), new Vector3(0, 1, 0));
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 2.7f, WallMask))
            {
              
                if (hit.transform.tag == "Wall")
                {

                    Vector3 pos = checkray(hit.point, new Vector3(0, 1, 0), new Vector3(0, 2.7f, 0));
                    if (pos == Vector3.zero)
                    {
                        lightline[i].SetVertexCount(2);
                        lightline[i].SetPosition(0, hit.point);
                        lightline[i].SetPosition(1, player.transform.position + new Vector3(0, 2.7f, 0.1f));
                    }
                    else
                    {

                        lightline[i].SetVertexCount(2);
                        lightline[i].SetPosition(0, hit.point);
                        lightline[i].SetPosition(1, pos + new Vector3(0, 0, -0.1f));
                    }
                }

            }
        }
        else if (i == 135)
        {
            Ray ray = new Ray(player.transform.position + new Vector3(0, 0, 0.2f), new Vector3(0, -1, 0));
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 2.7f, WallMask))
            {
                
                if (hit.transform.tag == "Wall")
                {
                    Vector3 pos = checkray(hit.point, new Vector3(0, -1, 0), new Vector3(0,-2.7f, 0));
                    if (pos == Vector3.zero)
                    {
                        lightline[i].SetVertexCount(2);
                        lightline[i].SetPosition(0, hit.point);
                        lightline[i].SetPosition(1, player.transform.position + new Vector3(0, -2.7f, 0.1f));
                    }
                    else{
                        
                        lightline[i].SetVertexCount(2);
                        lightline[i].SetPosition(0, hit.point);
                        lightline[i].SetPosition(1, pos + new Vector3(0, 0, -0.1f));
                    }
                }

            }
        }
        else if (i < 45 || i > 135)
        {
            // Right half, where cos > 0: direction (1, tan θ) points along θ. For example, i = 10
            // gives 20 degrees and an end offset of (2.7·cos20, 2.7·sin20) ≈ (2.54, 0.92).
            Ray ray = new Ray(player.transform.position + new Vector3 (0,0,0.2f), new Vector3(1, Mathf.Tan(i * Mathf.PI / 90), 0));
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 2.7f, WallMask))
            {
              
               

                if (hit.transform.tag == "Wall")
                {
                    Vector3 pos = checkray(hit.point, new Vector3(1, Mathf.Tan(i * Mathf.PI / 90), 0), new Vector3(2.7f*Mathf.Cos(i * Mathf.PI / 90),2.7f * Mathf.Sin(i * Mathf.PI / 90), 0));
                    if (pos == Vector3.zero)
                    {
                        lightline[i].SetVertexCount(2);
                        lightline[i].SetPosition(0, hit.point);
                        lightline[i].SetPosition(1, player.transform.position + new Vector3(2.7f * Mathf.Cos(i * Mathf.PI / 90), 2.7f * Mathf.Sin(i * Mathf.PI / 90), 0.1f));
                    }
                    else if (pos == hit.point)
                    {
                        
                        // A returned point equal to the hit point leaves this ray without a
                        // segment.
                        lightline[i].SetVertexCount(0);
                    }
                    else
                    {
                       
                        lightline[i].SetVertexCount(2);
                        lightline[i].SetPosition(0, hit.point);
                        lightline[i].SetPosition(1, pos + new Vector3(0, 0, -0.1f));
                    }
                }

            }
        }
        else
        {
            // Left half: direction (-1, tan θ) and end offset (2.7·cos θ, -2.7·sin θ) are
            // parallel, so the segment lies along the cast ray. i = 90 gives direction (-1, 0) and
            // end offset (-2.7, 0).
            Ray ray = new Ray(player.transform.position + new Vector3(0, 0, 0.2f), new Vector3(-1,Mathf.Tan (i * Mathf.PI / 90), 0));
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 2.7f, WallMask))
            {
                
                if (hit.transform.tag == "Wall")
                {
                    Vector3 pos = checkray(hit.point, new Vector3(-1, Mathf.Tan(i * Mathf.PI / 90), 0), new Vector3(2.7f * Mathf.Cos(i * Mathf.PI / 90), -2.7f * Mathf.Sin(i * Mathf.PI / 90), 0));
                    if (pos == Vector3.zero)
                    {
                        lightline[i].SetVertexCount(2);
                        lightline[i].SetPosition(0, hit.point);
                        lightline[i].SetPosition(1, player.transform.position + new Vector3(2.7f * Mathf.Cos(i * Mathf.PI / 90), -2.7f * Mathf.Sin(i * Mathf.PI / 90), 0.1f));
                    }
                    else{
                        lightline[i].SetVertexCount(2);
                        lightline[i].SetPosition(0, hit.point);
                        lightline[i].SetPosition(1, pos + new Vector3(0,0,-0.1f));
                    }
                }

            }
        }

    }
    /// <summary>
    /// Steps back from the wall hit by the full range vector dis and casts along dir for twice the
    /// range against BulbMask. If the first hit is tagged Light, it casts the opposite way, keeping
    /// z, from that point shifted forward by dis, against WallMask. A wall hit within 1.5 in both x
    /// and y of the original wall hit is returned. Every other outcome returns Vector3.zero, which
    /// drawray treats as no result.
    /// </summary>
    private Vector3 checkray(Vector3 hitpos, Vector3 dir, Vector3 dis)
    {
        hitpos = hitpos - dis;
        LayerMask WallMask = 0x200;
        LayerMask BulbMask = 0x400;
        Ray ray = new Ray(hitpos, dir);
        RaycastHit hit,hit1;
        if (Physics.Raycast(ray, out hit, 2.7f * 2, BulbMask))
        {
            
            if (hit.transform.tag == "Light")
            {
                hit.point = hit.point + dis;
                Ray ray1 = new Ray(hit.point, new Vector3(-dir.x, -dir.y, dir.z));
                if (Physics.Raycast(ray1, out hit1, 2.7f * 2, WallMask))
                {
                    
                    if (hit1.transform.tag == "Wall")
                    {
                        hitpos = hitpos + dis;
                        if (Mathf.Abs(hit1.point.x - hitpos.x) <= 1.5f)
                        {
                            if (Mathf.Abs(hit1.point.y - hitpos.y) <= 1.5f)
                            {
                                return hit1.point;
                            }
                        }

                    }
                }
            }

        }
    
        return Vector3.zero;
    }



    /// <summary>
    /// Ignored during replay, so a replayed path cannot fail or win a second time.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (!repeat)
        {
            if (other.tag == "Bulb")
            {
                thelight.SetActive(true);
                islight = true;
                lightanimation.Play("light");
                
               
                
            }
            if(other.tag=="Wall")
            {
                playerisfail();
                
            }
            if (other.tag == "Board")
            {
                playerisfail();
                
            }
            // Win: records the best star count under "custom"+number (-1 when absent) and pays
            // coins only for stars beyond the saved count. Saved 1, now 3: the key becomes 3 and
            // Money grows by 2. Saved 0 or none: the full starcount is paid.
            if (other.tag == "Goal")
            {
                iswin = true;
                AudioManager.Triggeraudiowin();
                GameEventManager.TriggerGameOver();
                int money = PlayerPrefs.GetInt("Money", 0);
                string number = "custom" + Createcustom._create.number;
                int c = PlayerPrefs.GetInt(number, -1);
                if (Goal.starcount > c)
                {
                    PlayerPrefs.SetInt(number, Goal.starcount);
                   
                }
                if (c > 0)
                {
                    money = money + Mathf.Max(Goal.starcount - c, 0);
                    PlayerPrefs.SetInt("Money", money);
                }
                else
                {
                    money = money + Goal.starcount;
                    PlayerPrefs.SetInt("Money", money);
                }
            }

        }
    }
    private void playerisfail()
    {
        isfail = true;
        AudioManager.Triggeraudiofail();
        GameEventManager.TriggerGameOver();
    }
   
    /// <summary>
    /// Order matters: Select makes every piece deselect itself, this one included, so the flag must
    /// be set to true afterwards.
    /// </summary>
    void OnMouseDown()
    {
        GameEventManager.TriggerSelect();
        isselect = true;
        changesprite();
       
    }

    /// <summary>
    /// Only the currently selected piece lights up when a light is bought.
    /// </summary>
    void BuyLight()
    {
        if (!isdestroy && isselect)
        {
            thelight.SetActive(true);
            islight = true;
            lightanimation.Play("light");
        }
    }

    void Select()
    {
        if (!isdestroy)
        {
            isselect = false;
            changesprite();

        }

    }
    void GameStart()
    {
        if (!isdestroy)
        {
            circle.enabled = true;
        }
        

    }

  
    /// <summary>
    /// Switches from recording to replay. Ray segments are cleared, and repeat makes Update dequeue
    /// points and makes OnTriggerEnter do nothing. ori = pos means the first replay step is
    /// measured from the start position. The primary instance hides Next only on a fail.
    /// </summary>
    void GameOver()
    {
    
        if (!isdestroy)
        {
            if (isfail && isonly)
            {
                next.SetActive(false);
               
            }
            for (int j = 0; j < 180; ++j)
            {
                lightline[j].SetVertexCount(0);

            }
            hinttext();
            
            repeat = true; 
            ori = pos;
            thelight.SetActive(false);
            islight = false;
            isStart = false;
        }

    }
    /// <summary>
    /// Random.Range with ints excludes the upper bound, so 0–7 picks one of the eight hints.
    /// </summary>
    string randomhint()
    {
        int i = Random.Range(0, 8);
        string text = string.Empty;
        switch (i)
        {
            case 0: 
                {
                    text = "你可以点击屏幕上的任意处来移动player";
                    break;
                }
            case 1:
                {
                    text = "当你开始移动时，墙会消失，记住它们所在位置,避开它们";
                    break;
                }
            case 2:
                {
                    text = "雷达会在你接近墙时告诉你";
                    break;
                }
            case 3:
                {
                    text = "灯泡会帮你照亮你的路途";
                    break;
                }
            case 4:
                {
                    text = "每一个player你都可以移动";
                    break;
                }
            case 5:
                {
                    text = "要打开门,你必须把一个player放到钥匙上";
                    break;
                }
            case 6:
                {
                    text = "如果你遇到麻烦,你可以在右下角购买物品";
                    break;
                }
            case 7:
                {
                    text = "试着收集所有星星";
                    break;
                }
            
        }
        
        return text;
    }
    /// <summary>
    /// Every piece calls this on GameOver and GameEnd; the early return leaves an already open
    /// panel unchanged, so the first caller's text stays.
    /// </summary>
    void hinttext()
    {
        Debug.Log("touch");
        if (hint.mainPanel.activeSelf)
        {
            return;
        }
        hint.mainPanel.SetActive(true);

        string text = string.Empty,
            shareText = string.Empty,
            pointText = string.Empty;
        
        // 1–3, upper bound excluded: chooses pointText, shareText or a fresh random hint.
        int l = Random.Range(1, 4);

        // While the share123 pref is unset, pointText is the fixed first-share tip; shareText does
        // the same with the point pref.
        if (PlayerPrefs.GetInt("share123", -1) == -1)
        {
            pointText = "提示:首次分享能免费获得30游戏币";
        }
        else
        {
            pointText = randomhint();
        }
        if (PlayerPrefs.GetInt("point", -1) == -1)
        {

            shareText = "提示:首次分享能免费获得30游戏币";

        }
        else
        {
            shareText = randomhint();
        }

        switch (l)
        {
            case 1:
                {

                    text = pointText;
                    break;

                }
            case 2:
                {

                    text = shareText;
                    break;

                }
            case 3:
                {

                    text = randomhint();
                    break;

                }
           
        }
        hint.mainPanel.GetComponent<tk2dTextMesh>().text = text;
        hint.Excute();

    }
     /// <summary>
     /// Reactivates the piece at once and sets the character to about 90 degrees about z
     /// (quaternion (0,0,0.7,0.7)), matching lastrotation = 90. The rest of the reset runs in wait
     /// 0.05 s later.
     /// </summary>
     void GameReStart()
    {
        if (!isdestroy)
        {
            repeat = false;
            if (isonly)
            {
                next.SetActive(true);
                AudioManager.Triggeraudiostartplay();
            }
            if (islight)
            {
                thelight.SetActive(false);
            }
            player.SetActive(true);
           
           


            charactor.transform.rotation = new Quaternion(0, 0, 0.7f, 0.7f);
            lastrotation = 90;
            StartCoroutine(wait());
        }
    }

    /// <summary>
    /// Clears the trail, queue, flags and statics and returns the piece to pos. The primary
    /// instance becomes selected again, hides the results and sets the star sprites back to id 28.
    /// </summary>
    IEnumerator wait() {
        yield return new WaitForSeconds(0.05f);
        linerender.SetVertexCount(0);
        isMouseDown = false;
        isStart = false;
        isrestart = false;
        repeat = false;
        isMouseDown = false;
        isover = false;
        isfail = false;
        iswin = false;
        islight = false;
        points.Clear();
        lineLength = 0;
        index = 0;
        ori = Vector3.zero;
        player.transform.position = pos;
       
        if (isonly)
        {
           
            isselect = true;

            Win.SetActive(false);
            Fail.SetActive(false);
            lstar.SetActive(false);
            mstar.SetActive(false);
            rstar.SetActive(false);
            lsp.spriteId = 28;
            msp.spriteId = 28;
            rsp.spriteId = 28;
        }
        else
        {
            isselect = false;
        }
        changesprite();
        for (int i = 0; i < 180; ++i)
        {
            lightline[i].SetVertexCount(0);

        }

    }

    IEnumerator delay() {
        yield return new WaitForSeconds(0.05f);
        GameEventManager.TriggerGameStart();
    
    }
    /// <summary>
    /// Hides the piece, and for the primary instance shows the result. Every fifth failure raises
    /// IsBuying. A win lights the first starcount stars: 2 stars plays whitestar on left and
    /// middle.
    /// </summary>
    void GameEnd()
    {
        if (!isdestroy)
        {
         
            circle.enabled = false;
            player.SetActive(false);
            if (isonly)
            {
                if (isfail)
                {
                    deadtimes++;
                    if (deadtimes >= 5)
                    {
                        GameEventManager.TriggerIsBuying();
                        deadtimes = 0;
                    }
                   
                    hinttext();
                    Fail.SetActive(true);
                

                }


                if (iswin)
                {
                    hinttext();
                    lstar.SetActive(true);
                   
                    mstar.SetActive(true);
                 
                    rstar.SetActive(true);

                    Win.SetActive(true);

                    if (Goal.starcount >= 1)
                    {

                        left.Play("whitestar");
                    }
                    if (Goal.starcount >= 2)
                    {
                        middle.Play("whitestar");
                    }
                    if (Goal.starcount >= 3)
                    {
                        right.Play("whitestar");
                    }


                }
            }
        }
    }
    /// <summary>
    /// isdestroy is set first, so every later event handler of this piece does nothing; the primary
    /// instance also destroys the result objects and shows Next again.
    /// </summary>
    private void CustomDestroy()
    {
        if (!isdestroy)
        {
            isdestroy = true;
            if (isonly)
            {
                next.SetActive(true);
                Destroy(Win);
                Destroy(Fail);
                Destroy(lstar);
                Destroy(mstar);
                Destroy(rstar);
                
               
            }
            Destroy(player);
            Destroy(thelight);
            for (int j = 0; j <180; j++)
            {
                
                Destroy(blackline[j]);

            }
           
            
        }
    }

    
}
