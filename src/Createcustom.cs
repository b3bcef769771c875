/*
 * Builds numbered levels by instantiating prefabs loaded from Resources, then announces each
 * finished level after a short delay. createnumber picks a layout by number and first divides the
 * x scale of the object tagged Board by cameracontrol._instance.size. It then spawns players,
 * stars, goals and bulbs unparented at positions whose x is already multiplied by size. Walls,
 * locked walls and keys are parented to the board, so setting the board's x scale back to size
 * stretches them along x. The helpers share the father and temporary fields, re-find the board and
 * reload their prefab on every call. A coroutine then waits 0.2 seconds and calls
 * GameEventManager.TriggerGameLoad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Every level layout is written as literal coordinates in createnumber, and nothing is read from a
/// file. Changing a level means editing its case, and adding one means adding a case number.
/// </summary>
public class Createcustom : MonoBehaviour {
    /// <summary>
    /// Assigned in Awake, so it is null until this component's Awake has run. If several instances
    /// exist, it holds whichever ran Awake last.
    /// </summary>
    public static Createcustom _create;
    //---创建物体样式 
    GameObject player, star, wall, goal,bulb,key;
    /// <summary>
    /// These are the kinds that create can spawn. Keys, locked walls, rotating walls and extra
    /// players have no entry and use their own methods. create's parameter has the same name as
    /// this enum, which is why its cases spell out Createcustom.type.player.
    /// </summary>
    public enum type
    {
        player,wall,star,goal,bulb
    }
    /// <summary>
    /// temporary holds the object most recently instantiated and is only read inside the method
    /// that set it. father is looked up again by the Board tag at the start of every method, so it
    /// always refers to the board present at call time.
    /// </summary>
    private GameObject temporary, father;
    public bool ismoving;//判断是否在移动
    /// <summary>
    /// Despite its comment, this value selects which layout createnumber builds. The starting value
    /// -1, and anything outside 1 to 30, matches no case. In that case nothing is spawned, the
    /// board's scale is left alone and no load event fires.
    /// </summary>
    public int number=-1;//用于记录关卡数目
    /// <summary>
    /// Unity runs Awake on the objects of a loaded scene before any of their Start methods, so
    /// other components can use _create from Start onward.
    /// </summary>
    void Awake()
    {
        _create = this;
    }
    /// <summary>
    /// Set number before calling this. Every case keeps the same order: reset the board's x scale,
    /// spawn everything, write the board's x scale as size, then start wait. The order matters
    /// because Unity keeps a child's world position, rotation and scale when it is parented.
    /// Children only move and stretch when the board's scale changes after they are attached.
    /// Spawns made after the final scale write keep their given coordinates.
    /// </summary>
    public void createnumber()
    {
        // This needs an active object with the Board tag. If there is none, the find returns null
        // and the first father.transform access in a case throws before anything is spawned.
        father = GameObject.FindGameObjectWithTag("Board");
        // Only cases 1 to 30 exist. Any other number falls through the switch without touching the
        // scene.
        switch (number)
        {
            // This is the simplest layout, with no walls. The player is at the left, three stars
            // sit at x = -3, 0 and 3 and the goal is at the right, all on y = 0. With size 1.2 the
            // stars land at x = -3.6, 0 and 3.6.
            case 1:
                // The scale is divided rather than set, so a board left at size by the previous
                // level returns to 1. For example, 1.25 / 1.25 = 1, and children attached now keep
                // their coordinates as written. A board still at 1 gives 1 / size instead, 0.8 for
                // size 1.25. The y and z scales are forced to 1 either way.
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                // Players, stars, goals and bulbs are never parented to the board, so create
                // multiplies their x by size itself. Here x = -6.5 with size 1.2 becomes -7.8
                // while y and z stay as given.
                create(type.player, new Vector3(-6.5f, 0, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(-3, 0, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(0, 0, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(3, 0, -9.1f), Quaternion.identity);
                // Each kind keeps the same z in every level. Players use -9.3, stars, walls, bulbs
                // and locked walls use -9.1, and goals and keys use -9.5.
                create(type.goal, new Vector3(6, 0, -9.5f), Quaternion.identity);
                // Sets the scale outright instead of multiplying it back, so the board ends at size
                // whatever its scale was before.
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                // The coroutine is started by its name as a string, so this text must match the
                // method name exactly. It runs on this component, and each level build starts its
                // own separate wait.
                StartCoroutine("wait");
                break;
            // This uses the same pieces as level 1, with the stars raised into an arch at y = 1, 3
            // and 1. The player and the goal drop to y = -1.
            case 2:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-6.5f, -1, -9.3f),Quaternion.identity);
                create(type.star, new Vector3(-3, 1, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(0, 3, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(3, 1, -9.1f),Quaternion.identity);
                create(type.goal, new Vector3(6, -1, -9.5f),Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This is the first level with a wall. It is made through create(type.wall), which
            // parents it without changing its scale. It is placed at the origin turned 90°,
            // between the star at x = -1.6 and the two stars at x = 1.6.
            case 3:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-6.5f, 0, -9.3f),Quaternion.identity);
                create(type.star, new Vector3(-1.6f, 0, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(1.6f, -1.8f, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(1.6f, 1.8f, -9.1f),Quaternion.identity);
                create(type.wall, new Vector3(0, 0, -9.1f),Quaternion.Euler(0, 0, 90));
                create(type.goal, new Vector3(7, 0, -9.5f),Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // From this level on, walls go through createwall, which also sets each wall's scale.
            // The first two are turned 90° with x scale 1.5 and the third lies flat with x scale
            // 1.7.
            case 4:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-5.5f, 3, -9.3f),Quaternion.identity);
                create(type.star, new Vector3(7, 1, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(7, -3.5f, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(3.5f, -4, -9.1f),Quaternion.identity);
                // The empty first argument gives the wall an empty name, as it does for nearly
                // every wall in these layouts.
                createwall("", new Vector3(-2.5f, 1.8f, -9.1f), new Vector3(1.5f, 1, 1), Quaternion.Euler(0, 0, 90));
                createwall("", new Vector3(5.5f, 1.8f, -9.1f), new Vector3(1.5f, 1, 1), Quaternion.Euler(0, 0, 90));
                // A wall turned 0° has its x scale along the board's x, so the final board write
                // lengthens it by size: 1.7 becomes 2.04 for size 1.2. Walls turned 90° have their
                // x scale along y, so the stretch widens them across instead.
                createwall("", new Vector3(1.5f, -2.4f, -9.1f), new Vector3(1.7f, 1, 1), Quaternion.Euler(0,0,0));
                create(type.goal, new Vector3(7, 3.5f, -9.5f),Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This is the first level with a bulb. It goes through create, so its x is multiplied
            // by size up front, the same as the stars and goal.
            case 5:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-5.5f, -2, -9.3f),Quaternion.identity);
                create(type.star, new Vector3(5.5f, -4.5f, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(-1.5f, 0, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(-1.5f, -4, -9.1f),Quaternion.identity);
                create(type.goal, new Vector3(6, 0, -9.5f),Quaternion.identity);
                // The bulb at x = -5 ends at world x = -6 for size 1.2, because create scales it
                // directly instead of parenting it to the board.
                create(type.bulb, new Vector3(-5,1,-9.1f), Quaternion.identity);
                createwall("", new Vector3(-3f, -2.1f, -9.1f), new Vector3(1.3f, 1,1), Quaternion.Euler(0, 0, 90));
                createwall("", new Vector3(5.2f, -3f, -9.1f), new Vector3(1.3f, 1,1), Quaternion.Euler(0, 0, 0));
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This level has two players and the first lock. The player from create is named
            // player and the one from createplayer is named playclone. The locked wall and its key
            // are both named 1.
            case 6:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-5.5f, -2, -9.3f),Quaternion.identity);
                // createplayer scales x the same way create does, so this second player also ends
                // at -5.5 × size, directly above the first one at y = 2.
                createplayer(new Vector3(-5.5f, 2, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(3f, 4, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(3, 0, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(3, -4, -9.1f),Quaternion.identity);
                create(type.goal, new Vector3(6, 0, -9.5f),Quaternion.identity);
                create(type.bulb, new Vector3(-3, 0, -9.1f), Quaternion.identity);
                createwall("", new Vector3(1f, -3.4f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 91));
                createwall("", new Vector3(1.1f, 3.6f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 90));
                // The locked wall is parented to the board like the plain walls. Its 0.53 x scale
                // and its position are the values before the board's final stretch.
                createredwall(1, new Vector3(1f, 0.1f, -9.1f), new Vector3(0.53f,1,1), Quaternion.Euler(0, 0, 92));
                // The key is also parented, so its x of -1 is stretched with the board rather than
                // multiplied up front like the stars. With an unrotated board at x = 0 both routes
                // agree, and the key ends at -1 × size.
                createkey(1, new Vector3(-1f, 0f, -9.5f), Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            case 7:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-6.5f, -2, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(-3, -1, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(0, 3, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(6, -3, -9.1f), Quaternion.identity);
                create(type.goal, new Vector3(7, 3, -9.5f), Quaternion.identity);
                create(type.bulb, new Vector3(-6.5f, 1, -9.1f), Quaternion.identity);
                // This wall is named a, one of the few walls given a non-empty name, all of them
                // single letters.
                createwall("a", new Vector3(-3f, -2f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 92));
                createwall("", new Vector3(5f, 2f, -9.1f), new Vector3(1.4f, 1, 1), Quaternion.Euler(0, 0, 90));
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This level starts the player in the bottom left and uses four walls at 1°, 315°, 93°
            // and 135°, with the goal in the top right corner at (7.5, 4.5).
            case 8:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-6.5f, -3.3f, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(-2.3f, 1.1f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(1, -4.5f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(4.8f, -4.5f, -9.1f), Quaternion.identity);
                // A 1° tilt instead of 0 appears throughout. The board's x stretch turns any rotation
                // into a slightly different angle and length.
                createwall("", new Vector3(-6.8f, -1.3f, -9.1f), new Vector3(0.7f, 1, 1), Quaternion.Euler(0, 0, 1));
                // 360 - 45 is 315°, the same turn as -45°.
                createwall("", new Vector3(-4, -2.6f, -9.1f), new Vector3(0.7f, 1, 1), Quaternion.Euler(0, 0, 360 - 45));
                createwall("", new Vector3(6, 4.4f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 93));
                // Under the board's x stretch a 135° wall no longer points at 135°. For size 1.2
                // its direction (-0.707, 0.707) becomes (-0.849, 0.707), about 140°.
                createwall("", new Vector3(1f, -2.4f, -9.1f), new Vector3(1.5f, 1, 1), Quaternion.Euler(0, 0, 135));
                create(type.goal, new Vector3(7.5f, 4.5f, -9.5f), Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // Wall b is turned 93° with x scale 0.5. Several later named walls (c, d, f, j and k)
            // reuse exactly this turn and scale.
            case 9:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-5.5f, 3, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(1.7f, -4.5f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(6.5f, -3.5f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(5, 4.7f, -9.1f), Quaternion.identity);
                createwall("",new Vector3(2.4f, -2.9f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 135));
                createwall("",new Vector3(4.5f, 3.2f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 135));
                createwall("",new Vector3(-2.5f, 1.8f, -9.1f), new Vector3(1.5f, 1, 1), Quaternion.Euler(0, 0, 90));
                createwall("b", new Vector3(0, 1, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 93));
                create(type.goal, new Vector3(7.5f, 4.5f, -9.5f), Quaternion.identity);
                create(type.bulb, new Vector3(-5.5f, 0, -9.1f), Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // The four walls at x = 0 come in two pairs at almost the same point, one pair near y
            // = -3.25 and one near y = 3.4. Each pair is turned 140° and 40°, so its walls cross
            // at 100° before the board's stretch. A fifth, nearly flat wall sits at x = 6.2.
            case 10:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-6f, -2, -9.3f),Quaternion.identity);
                create(type.star, new Vector3(2, 3.4f, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(2, -3.2f, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(7f, 1.5f, -9.1f),Quaternion.identity);
                createwall("", new Vector3(0, -3.2f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 140));
                createwall("", new Vector3(0, -3.3f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 40));
                createwall("", new Vector3(0, 3.3f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 140));
                createwall("", new Vector3(0, 3.5f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 40));
                createwall("", new Vector3(6.2f, 0, -9.1f), new Vector3(0.9f, 1, 1), Quaternion.Euler(0, 0, 1));
                create(type.goal, new Vector3(7, -2.5f, -9.5f),Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // The player starts at the top centre. The three stars and the goal all share the row
            // y = -2, at x = -4, -1, 1 and 4.
            case 11:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(0.5f, 4, -9.3f),Quaternion.identity);
                create(type.star, new Vector3(-4, -2, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(1, -2, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(4f, -2, -9.1f),Quaternion.identity);
                createwall("", new Vector3(0.4f,-0.7f, -9.1f), new Vector3(0.9f, 1, 1), Quaternion.Euler(0, 0, 1));
                createwall("", new Vector3(2.9f, 3.6f, -9.1f), new Vector3(1f, 1, 1), Quaternion.Euler(0, 0, 47));
                createwall("", new Vector3(-2.9f, 3.6f, -9.1f), new Vector3(1f, 1, 1), Quaternion.Euler(0, 0, 137));
                createwall("", new Vector3(-2.4f, -2.9f, -9.1f), new Vector3(1f, 1, 1), Quaternion.Euler(0, 0, 90));
                createwall("", new Vector3(2.4f, -2.4f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 93));
                create(type.goal, new Vector3(-1f, -2f, -9.5f),Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This is a plain layout: two upright walls with scale 1.2 and the short wall c near
            // the bottom.
            case 12:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-6, -2, -9.3f),Quaternion.identity);
                create(type.star, new Vector3(6, 2, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(-1, -2, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(2.5f, 1.5f, -9.1f),Quaternion.identity);
                createwall("", new Vector3(4.3f,2.6f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0,90));
                createwall("", new Vector3(-2.7f, -2.3f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 90));
                // Wall c at 93° and 0.5 repeats the shape of wall b from level 9.
                createwall("c", new Vector3(1f, -3.5f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 93));
                create(type.goal, new Vector3(6f, 4.5f, -9.5f),Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This level combines a second player, a bulb, wall d and lock 1 with its key. Six
            // walls, the most so far, surround the goal at (6, 0).
            case 13:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-5.2f, 4, -9.3f),Quaternion.identity);
                createplayer(new Vector3(-3, 4, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(7.5f, 3f, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(7.5f, -2, -9.1f),Quaternion.identity);
                create(type.star, new Vector3(-4.5f, -2.5f, -9.1f),Quaternion.identity);
                createwall("", new Vector3(-4.6f, -1.1f, -9.1f), new Vector3(1.5f, 1, 1), Quaternion.Euler(0, 0, 0));
                createwall("", new Vector3(4.7f, -1.2f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 91));
                createwall("", new Vector3(6.5f, 1.2f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 1));
                createwall("", new Vector3(-1f, 3.85f, -9.1f), new Vector3(0.7f, 1, 1), Quaternion.Euler(0, 0, 92));
                createwall("", new Vector3(2, -3.4f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 90));
                createwall("d", new Vector3(3.4f, 0, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 93));
                create(type.goal, new Vector3(6, 0, -9.5f),Quaternion.identity);
                create(type.bulb, new Vector3(-3, 1, -9.1f),Quaternion.identity);
                // The lock's wall sits at (-1, 0.6), next to the 92° wall at (-1, 3.85) that is
                // also at x = -1, while its key is placed at the far left near the starting
                // players.
                createredwall(1,new Vector3(-1f, 0.6f, -9.1f), new Vector3(0.53f, 1, 1), Quaternion.Euler(0, 0, 92));
                createkey(1,new Vector3(-5.2f, 1f, -9.5f),Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This level has two players, a bulb, lock 1 and wall e. Wall e is turned only 3°, so
            // its x scale runs nearly along the board's x and is lengthened by size, unlike the
            // 93° walls whose x scale runs along y.
            case 14:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-5.5f, -2, -9.3f),Quaternion.identity);
                createplayer(new Vector3(4, 4, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(3.5f, 1f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(7.5f, -1f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(-1f, -4f, -9.1f), Quaternion.identity);
                createwall("", new Vector3(4.2f, 2f, -9.1f), new Vector3(0.7f, 1, 1), Quaternion.Euler(0, 0, 1));
                createwall("", new Vector3(2, 2.4f, -9.1f), new Vector3(1.25f, 1, 1), Quaternion.Euler(0, 0, 90));
                createwall("", new Vector3(4f, -3f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 135));
                createwall("", new Vector3(7.2f, 0.1f, -9.1f), new Vector3(0.55f, 1, 1), Quaternion.Euler(0, 0, 45));
                createwall("", new Vector3(-2.5f, -2.35f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 90));
                createwall("e", new Vector3(-4.3f, 1.5f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 3));
                create(type.goal, new Vector3(7.5f, -3f, -9.5f), Quaternion.identity);
                create(type.bulb, new Vector3(-4, 3, -9.1f), Quaternion.identity);
                // The locked wall is at 45°. After the stretch its angle shifts, to about 39.8°
                // for size 1.2, because the direction (0.707, 0.707) becomes (0.849, 0.707).
                createredwall(1, new Vector3(5.15f, -1.75f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 45));
                createkey(1,new Vector3(2.7f, -4.3f, -9.5f),Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This level has three players, one from create and two clones both named playclone,
            // and the only two locks. Each locked wall shares its name, 1 or 2, with its key. The
            // layout is nearly mirrored about x = 0, with the keys at x = -6 and 6.
            case 15:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-5.5f, 4, -9.3f), Quaternion.identity);
                createplayer(new Vector3(5.5f, 4, -9.3f), Quaternion.identity);
                createplayer(new Vector3(0, -3.9f, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(0, 2.5f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(4.5f, 0.8f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(-4.8f, 0.8f, -9.1f), Quaternion.identity);
                createwall("", new Vector3(1.5f, 2.25f, -9.1f), new Vector3(1.3f, 1, 1), Quaternion.Euler(0, 0, 90));
                createwall("", new Vector3(-1.5f, 2.25f, -9.1f), new Vector3(1.3f, 1, 1), Quaternion.Euler(0, 0, 90));
                createwall("", new Vector3(-6.2f, 1.9f, -9.1f), new Vector3(0.9f, 1, 1), Quaternion.Euler(0, 0, 1));
                createwall("", new Vector3(6.2f, 1.9f, -9.1f), new Vector3(0.9f, 1, 1), Quaternion.Euler(0, 0, 1));
                createwall("", new Vector3(-3.8f, -0.8f, -9.1f), new Vector3(0.7f, 1, 1), Quaternion.Euler(0, 0, 2));
                createwall("", new Vector3(3.7f, -0.8f, -9.1f), new Vector3(0.7f, 1, 1), Quaternion.Euler(0, 0, 2));
                create(type.goal, new Vector3(0, 4.5f, -9.5f), Quaternion.identity);
                create(type.bulb, new Vector3(0, -2, -9.1f), Quaternion.identity);
                createredwall(1, new Vector3(0, -0.8f, -9.1f), new Vector3(0.42f, 1, 1), Quaternion.Euler(0, 0, 4));
                createkey(1, new Vector3(-6f, -2.5f, -9.5f), Quaternion.identity);
                // The two locked walls are stacked at x = 0, at y = -0.8 and y = 0, both turned 4°
                // with x scale 0.42.
                createredwall(2, new Vector3(0, 0, -9.1f), new Vector3(0.42f, 1, 1), Quaternion.Euler(0, 0, 4));
                createkey(2, new Vector3(6f, -2.5f, -9.5f), Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // Walls are created before stars here. The spawn order does not change the result,
            // because every spawn happens between the two writes to the board's scale.
            case 16:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(5, 4f, -9.3f), Quaternion.identity);
                createwall("", new Vector3(2.7f, 3.1f, -9.1f), new Vector3(1, 1, 1), Quaternion.Euler(0, 0, 91));
                createwall("", new Vector3(4.3f, 0.8f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 3));
                createwall("", new Vector3(5.2f, -1.6f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 91));
                createwall("", new Vector3(0.9f, -3.3f, -9.1f), new Vector3(1.5f, 1, 1), Quaternion.Euler(0, 0, 0));
                createwall("", new Vector3(-3.4f, -1.5f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 91));
                createwall("", new Vector3(-2.4f, 0.9f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 3));
                createwall("", new Vector3(-2.7f, 4.3f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 93));
                createwall("f", new Vector3(-0.6f, 3, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 93));
                create(type.star, new Vector3(-1.3f, 4.5f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(4, -0.5f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(-5f, -2.5f, -9.1f), Quaternion.identity);
                create(type.goal, new Vector3(-2, -0.5f, -9.5f), Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This level has two players on the right, lock 1 and no bulb. The goal and stars are
            // on the left behind walls turned 45°, 90° and 135°.
            case 17:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(6.5f, 4, -9.3f), Quaternion.identity);
                createplayer(new Vector3(7, -1.5f, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(-5.8f, -1.2f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(-3, 0, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(-5, 3.5f, -9.1f), Quaternion.identity);
                createwall("", new Vector3(-4.6f, -2.3f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 90));
                createwall("", new Vector3(-4.7f, 1.4f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0,45));
                createwall("", new Vector3(3f, 3.3f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 45));
                createwall("", new Vector3(6f, 0.3f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 45));
                createwall("", new Vector3(-2.9f, -2.7f, -9.1f), new Vector3(0.6f, 1, 1), Quaternion.Euler(0, 0, 135));
                create(type.goal, new Vector3(-6f, -3f, -9.5f), Quaternion.identity);
                // The locked wall is turned 49°, so after the stretch its angle also shifts toward
                // the board's x axis, like the 45° walls in this level.
                createredwall(1, new Vector3(-1.5f, 4.5f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 49));
                createkey(1, new Vector3(-3.5f, -4, -9.5f), Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This layout uses thirteen walls that alternate between about 45° and about 135°. The
            // player starts in the bottom right and the goal is at the bottom centre.
            case 18:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(7, -3.7f, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(-1, 2.2f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(0.7f, 0.3f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(-7.6f, -3.7f, -9.1f), Quaternion.identity);
                createwall("", new Vector3(7.2f, -1f, -9.1f), new Vector3(0.6f, 1, 1), Quaternion.Euler(0, 0, 45));
                createwall("", new Vector3(6.4f, 1.6f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0,134));
                createwall("", new Vector3(4.7f, -0.8f, -9.1f), new Vector3(0.6f, 1, 1), Quaternion.Euler(0, 0, 45));
                createwall("", new Vector3(3.9f, 1.8f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 135));
                createwall("", new Vector3(1.6f, -0.9f, -9.1f), new Vector3(0.7f, 1, 1), Quaternion.Euler(0, 0, 45));
                createwall("", new Vector3(1f, 1.9f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0,135));
                createwall("", new Vector3(2.2f, -3.7f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 135));
                createwall("", new Vector3(-0.3f, 1, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 45));
                createwall("", new Vector3(-2.7f, 2.2f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 133));
                createwall("", new Vector3(-3.3f, -3.8f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 45));
                createwall("", new Vector3(-5.5f, 2.1f, -9.1f), new Vector3(0.7f, 1, 1), Quaternion.Euler(0, 0, 41));
                createwall("", new Vector3(-4.9f, -2.2f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 45));
                createwall("", new Vector3(-7.4f, -2f, -9.1f), new Vector3(0.55f, 1, 1), Quaternion.Euler(0, 0, 136));
                create(type.goal, new Vector3(-0.6f, -4.5f, -9.5f), Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This level has two players on the left and lock 1. The locked wall sits at the top
            // left at y = 4.3, the same height as the two upper stars, and its key is at (1.2,
            // 0.3).
            case 19:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-5, -3f, -9.3f), Quaternion.identity);
                createplayer(new Vector3(-5, 4, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(-1.2f, 4.3f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(1.2f, 4.3f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(1, -4.5f, -9.1f), Quaternion.identity);
                create(type.goal, new Vector3(-1, -3.5f, -9.5f), Quaternion.identity);
                createwall("", new Vector3(0, 2.5f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 0));
                createwall("", new Vector3(2.7f, 4.2f, -9.1f), new Vector3(0.55f, 1, 1), Quaternion.Euler(0, 0, 93));
                createwall("", new Vector3(-0.05f, -1.5f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 0));
                createwall("", new Vector3(-2.9f, -3.6f, -9.1f), new Vector3(0.7f, 1, 1), Quaternion.Euler(0, 0, 91));
                createwall("", new Vector3(2.7f, -4.4f, -9.1f), new Vector3(0.4f, 1, 1), Quaternion.Euler(0, 0, 94));
                createredwall(1, new Vector3(-2.8f, 4.3f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 93));
                createkey(1, new Vector3(1.2f, 0.3f, -9.5f), Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This level has one player and walls only, with no lock and no bulb. The goal at
            // (1.3, -1) sits among the walls near the centre.
            case 20:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-5, -3f, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(-1, -1, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(7.5f, 1.5f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(7.5f, -1, -9.1f), Quaternion.identity);
                create(type.goal, new Vector3(1.3f, -1, -9.5f), Quaternion.identity);
                createwall("", new Vector3(0, 0.5f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 0));
                createwall("", new Vector3(2.7f, -1.3f, -9.1f), new Vector3(0.55f, 1, 1), Quaternion.Euler(0, 0, 93));
                createwall("", new Vector3(6.7f, 0.4f, -9.1f), new Vector3(0.7f, 1, 1), Quaternion.Euler(0, 0, 2));
                createwall("", new Vector3(-2.9f, -2.6f, -9.1f), new Vector3(1.1f, 1, 1), Quaternion.Euler(0, 0, 90));
                createwall("", new Vector3(0.8f, -2.4f, -9.1f), new Vector3(0.6f, 1, 1), Quaternion.Euler(0, 0, 2));
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This level has three walls and no lock. Two flat walls at y = 1.7 and y = -1.2
            // bracket the goal's height of 0.3 on the right.
            case 21:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(6.5f, 4, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(-3, 0, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(4, 0.3f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(5, -3, -9.1f), Quaternion.identity);
                create(type.goal, new Vector3(6.5f, 0.3f, -9.5f), Quaternion.identity);
                createwall("", new Vector3(4.6f, 1.7f, -9.1f), new Vector3(1.5f, 1, 1), Quaternion.Euler(0, 0, 0));
                createwall("", new Vector3(-0.8f, 0.2f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0,91));
                createwall("", new Vector3(4.8f, -1.2f, -9.1f), new Vector3(1.4f, 1, 1), Quaternion.Euler(0,0, 0));
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This level has two players and lock 1. Its locked wall has the smallest scale of any
            // locked wall, 0.3, turned 95° near the top at y = 4.9.
            case 22:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-3, 4f, -9.3f),Quaternion.identity);
                createplayer(new Vector3(-3.3f, -0.8f, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(-1f, 2.5f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(0, -3.5f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(1.5f, 2.5f, -9.1f), Quaternion.identity);
                create(type.goal, new Vector3(3.5f, 2.5f, -9.5f), Quaternion.identity);
                createwall("", new Vector3(-0.1f, 1.1f, -9.1f), new Vector3(1.8f, 1, 1), Quaternion.Euler(0, 0, 0));
                createwall("", new Vector3(-2.5f, -2.7f, -9.1f), new Vector3(1.05f, 1, 1), Quaternion.Euler(0, 0, 40));
                createwall("", new Vector3(3.3f, -1f, -9.1f), new Vector3(1f, 1, 1), Quaternion.Euler(0, 0, 45));
                createwall("", new Vector3(0.2f, 2.8f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 93));
                createwall("", new Vector3(4.7f, -2.6f, -9.1f), new Vector3(1f, 1, 1), Quaternion.Euler(0, 0, 45));
                createwall("", new Vector3(-5.2f, 0.8f, -9.1f), new Vector3(1.9f, 1, 1), Quaternion.Euler(0, 0, 90));
                createwall("", new Vector3(6.55f, 4f, -9.1f), new Vector3(0.77f, 1, 1), Quaternion.Euler(0, 0, 1));
                createwall("", new Vector3(7.3f, 2.4f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 93));
                createwall("", new Vector3(4.9f, 2.4f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 93));
                createredwall(1, new Vector3(0.2f, 4.9f, -9.1f), new Vector3(0.3f, 1, 1), Quaternion.Euler(0, 0, 95));
                createkey(1, new Vector3(5.95f, 2.8f, -9.5f), Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This level uses the largest wall scale in any layout, 2.15 at 90°, at x = 2.7. The
            // locked wall lies nearly flat (1°) at the far left, and its key is on the right.
            case 23:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-4.5f, -3.5f, -9.3f), Quaternion.identity);
                createplayer(new Vector3(6, 3.5f, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(-2.2f, -1, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(-1, -2.3f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(3.9f, 0.1f, -9.1f), Quaternion.identity);
                create(type.goal, new Vector3(-3, 0.2f, -9.5f), Quaternion.identity);
                createwall("", new Vector3(-2.8f, -2.2f, -9.1f), new Vector3(1.1f, 1, 1), Quaternion.Euler(0, 0, 135));
                createwall("", new Vector3(-3.2f, 1.9f, -9.1f), new Vector3(1.1f, 1, 1), Quaternion.Euler(0, 0, 45));
                createwall("", new Vector3(4.3f, -1.2f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 3));
                createwall("", new Vector3(-1, -0.05f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 93));
                createwall("", new Vector3(2.7f, 0.15f, -9.1f), new Vector3(2.15f, 1, 1), Quaternion.Euler(0, 0, 90));
                createwall("", new Vector3(5.2f, -2.8f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 92));
                createredwall(1, new Vector3(-6.5f, -1.2f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 1));
                createkey(1, new Vector3(3.9f, -2.7f, -9.5f), Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // Wall g is one of four walls turned 3°, and three of those sit on the row y = 3.3.
            case 24:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-4, -3.6f, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(2.5f, -4.7f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(3.3f, 3.7f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(0.4f, 2.8f, -9.1f), Quaternion.identity);
                create(type.goal, new Vector3(0f, 4.8f, -9.5f), Quaternion.identity);
                createwall("", new Vector3(6.2f, -3.2f, -9.1f), new Vector3(1.1f, 1, 1), Quaternion.Euler(0, 0, 45));
                createwall("", new Vector3(1.2f, -4.4f, -9.1f), new Vector3(0.45f, 1, 1), Quaternion.Euler(0, 0, 48));
                createwall("", new Vector3(-5.2f, -1.55f, -9.1f), new Vector3(1.3f, 1, 1), Quaternion.Euler(0, 0, 0));
                createwall("", new Vector3(7.2f, 1.1f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 3));
                createwall("", new Vector3(3.4f, 0.9f, -9.1f), new Vector3(1, 1, 1), Quaternion.Euler(0, 0, 135));
                createwall("", new Vector3(7.2f, 3.3f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 3));
                createwall("", new Vector3(-1.8f, 3.3f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 3));
                createwall("g", new Vector3(0.9f, 3.3f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 3));
                createwall("", new Vector3(1.6f, -1.6f, -9.1f), new Vector3(1.3f, 1, 1), Quaternion.Euler(0, 0, 1));
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This layout uses thirteen walls, mostly near 1°–3° or 91°–93°. Wall h is the
            // exception at 45° in the top left, below the star at (-7.4, 4.2).
            case 25:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-4.5f, -4.5f, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(-7.4f, 4.2f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(2.2f, 4.9f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(7.5f, -3f, -9.1f), Quaternion.identity);
                create(type.goal, new Vector3(7.4f, 4.5f, -9.5f), Quaternion.identity);
                createwall("", new Vector3(-2.3f, 4.5f, -9.1f), new Vector3(0.45f, 1, 1), Quaternion.Euler(0, 0, 93));
                createwall("", new Vector3(-0.5f, -3.4f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 91));
                createwall("", new Vector3(4.3f, 5.3f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 3));
                createwall("", new Vector3(5.9f, 3.6f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 91));
                createwall("", new Vector3(2.5f, 3.8f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 3));
                createwall("", new Vector3(-2.2f, -0.95f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 2));
                createwall("", new Vector3(4.1f, 2.1f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 91));
                createwall("", new Vector3(0.3f, 1.7f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 3));
                createwall("", new Vector3(1.9f, 0, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 91));
                createwall("", new Vector3(-6.5f, -3.1f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 1));
                createwall("", new Vector3(-3.95f, 0.7f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 93));
                createwall("", new Vector3(5.4f, -1.75f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 1));
                createwall("h", new Vector3(-7.4f, 2.2f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 45));
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // The two 160° walls here are the only walls in any layout at that turn. One of them
            // is named i.
            case 26:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-5, -3.5f, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(7.4f, 1.5f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(0, 4.7f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(-4.7f, 0.1f, -9.1f), Quaternion.identity);
                create(type.goal, new Vector3(6, -3.5f, -9.5f), Quaternion.identity);
                createwall("", new Vector3(-4.8f, -1.2f, -9.1f), new Vector3(1.5f, 1, 1), Quaternion.Euler(0, 0, 160));
                createwall("i", new Vector3(0.4f, -3.2f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 160));
                createwall("", new Vector3(-1.3f, 2.6f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 90));
                createwall("", new Vector3(2.1f, -3.65f, -9.1f), new Vector3(0.7f, 1, 1), Quaternion.Euler(0, 0, 91));
                createwall("", new Vector3(5.2f, 0, -9.1f), new Vector3(1.3f, 1, 1), Quaternion.Euler(0, 0, 0));
                createwall("", new Vector3(0.2f, 3.1f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 45));
                createwall("", new Vector3(2.1f, 1.2f, -9.1f), new Vector3(0.3f, 1, 1), Quaternion.Euler(0, 0, 95));
                createwall("", new Vector3(-3.5f, 1.5f, -9.1f), new Vector3(1, 1, 1), Quaternion.Euler(0, 0, 90));
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // This level has two players on the right, wall j and lock 1. Its key is at (1.05,
            // -2.3), below wall j.
            case 27:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(5.5f, 4, -9.3f), Quaternion.identity);
                createplayer(new Vector3(5.5f, -3, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(1.2f, 3, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(-1.8f, 2, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(1, -4.5f, -9.1f), Quaternion.identity);
                create(type.goal, new Vector3(-1.8f, -4, -9.5f), Quaternion.identity);
                createwall("", new Vector3(2.1f, -3.65f, -9.1f), new Vector3(0.7f, 1, 1), Quaternion.Euler(0, 0, 91));
                createwall("", new Vector3(2.2f, 3.1f, -9.1f), new Vector3(1, 1, 1), Quaternion.Euler(0, 0, 90));
                createwall("", new Vector3(-3.5f, -2.9f, -9.1f), new Vector3(1, 1, 1), Quaternion.Euler(0, 0, 90));
                createwall("j", new Vector3(0.8f, -0.9f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 93));
                createwall("", new Vector3(-0.1f, -2.9f, -9.1f), new Vector3(1, 1, 1), Quaternion.Euler(0, 0, 90));
                createredwall(1, new Vector3(-1.7f, -0.7f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 3));
                createkey(1, new Vector3(1.05f, -2.3f, -9.5f), Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // The two players start side by side at the top. The locked wall has scale 1, the
            // largest of any locked wall, and lies nearly flat at (6, -1.7).
            case 28:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-0.7f, 4.3f, -9.3f), Quaternion.identity);
                createplayer(new Vector3(1.4f, 4.3f, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(1.5f, -4.5f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(0, 0, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(4.2f, -3, -9.1f), Quaternion.identity);
                create(type.goal, new Vector3(7.5f, -3, -9.5f), Quaternion.identity);
                createwall("", new Vector3(3.2f, 3.6f, -9.1f), new Vector3(1, 1, 1), Quaternion.Euler(0, 0, 45));
                createwall("", new Vector3(-2.5f, 3.6f, -9.1f), new Vector3(1, 1, 1), Quaternion.Euler(0, 0, 138));
                createwall("k", new Vector3(-3.8f, 0f, -9.1f), new Vector3(0.5f, 1, 1), Quaternion.Euler(0, 0, 93));
                createwall("", new Vector3(2.9f, -3.4f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 90));
                createredwall(1, new Vector3(6f, -1.7f, -9.1f), new Vector3(1, 1, 1), Quaternion.Euler(0, 0, 1));
                createkey(1, new Vector3(3.9f, 0f, -9.5f), Quaternion.identity);
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                StartCoroutine("wait");
                break;
            // Walls and lock are absent. The board is stretched before the two rotating walls are
            // added, and the load wait starts only after they exist.
            case 29:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-5, 3, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(-5, -3, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(5, 2.5f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(5f, -3, -9.1f), Quaternion.identity);
                create(type.goal, new Vector3(6, 4.5f, -9.5f), Quaternion.identity);
                createwall("", new Vector3(0, 4.1f, -9.1f), new Vector3(0.6f, 1, 1), Quaternion.Euler(0, 0, 92));
                createwall("", new Vector3(0, -4, -9.1f), new Vector3(0.55f, 1, 1), Quaternion.Euler(0, 0, 92));
                createwall("", new Vector3(5.4f, 0, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 0));
                createwall("", new Vector3(-5.4f, 0, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 0));
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                // These are made after the board reaches size, so parenting them to the
                // already-stretched board keeps their world position and scale as given. The two
                // sit at the origin, one at 91° and one at 1°, crossing each other.
                createrotatewall(new Vector3(0f, 0f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 91));
                createrotatewall(new Vector3(0f, 0f, -9.1f), new Vector3(0.8f, 1, 1), Quaternion.Euler(0, 0, 1));
                StartCoroutine("wait");
                break;
            // This is the last layout, with two players, lock 1 and rotating walls. The locked
            // wall comes before the board's final write and is stretched, but everything after it
            // is not.
            case 30:
                father.transform.localScale = new Vector3(father.transform.localScale.x / cameracontrol._instance.size, 1, 1);
                create(type.player, new Vector3(-5, 4f, -9.3f), Quaternion.identity);
                createplayer(new Vector3(1, 4, -9.3f), Quaternion.identity);
                create(type.star, new Vector3(7.5f, -3, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(-0.5f, -1.5f, -9.1f), Quaternion.identity);
                create(type.star, new Vector3(5f, -3, -9.1f), Quaternion.identity);
                create(type.goal, new Vector3(6, 4.5f, -9.5f), Quaternion.identity);
                createwall("", new Vector3(2.7f, -2.3f, -9.1f), new Vector3(1.2f, 1, 1), Quaternion.Euler(0, 0, 90));
                createredwall(1, new Vector3(2.8f, 3.25f, -9.1f), new Vector3(0.9f, 1, 1), Quaternion.Euler(0, 0, 90));
                father.transform.localScale = new Vector3(cameracontrol._instance.size, 1, 1);
                // This key is made after the board reaches size, so unlike the keys in other
                // levels its x of 2.4 is not stretched.
                createkey(1, new Vector3(2.4f, -2.2f, -9.5f), Quaternion.identity);
                // Two rotating walls cross at (-2, 0), turned 90° and 0°, each with x scale 1.6.
                // Neither is stretched, for the same reason as the key.
                createrotatewall(new Vector3(-2f, 0, -9.1f), new Vector3(1.6f, 1, 1), Quaternion.Euler(0, 0, 90));
                createrotatewall(new Vector3(-2f, 0, -9.1f), new Vector3(1.6f, 1, 1), Quaternion.Euler(0, 0, 0));
                StartCoroutine("wait");
                break;
        }
    }
    /// <summary>
    /// WaitForSeconds counts scaled game time, so the event comes later when Time.timeScale is
    /// below 1 and not at all while it is 0. Two builds in quick succession fire the event twice.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.2f);
        GameEventManager.TriggerGameLoad();
    }
    /// <summary>
    /// This spawns one object of the given kind. Players, stars, goals and bulbs get x multiplied
    /// by size and stay at the scene root, while walls are parented to the board with their prefab
    /// scale. All five prefabs are reloaded on each call even though only one is used.
    /// </summary>
    public void create(type type,Vector3 pos,Quaternion rotation)
    {
        father = GameObject.FindGameObjectWithTag("Board");
        // Resources.Load returns null when no asset has this path under a Resources folder. The
        // cast then gives null, and Instantiate throws on a null original.
        player = Resources.Load("Player") as GameObject;
        star = Resources.Load("Star") as GameObject;
        wall = Resources.Load("Wall") as GameObject;
        goal = Resources.Load("Goal") as GameObject;
        bulb = Resources.Load("Bulb") as GameObject;
        switch (type)
        {
            case Createcustom.type.player:
                // Only x is scaled, matching a board stretched along x alone, so y and z are kept
                // as given.
                pos = new Vector3(pos.x * cameracontrol._instance.size, pos.y, pos.z);
                temporary = Instantiate(player, pos,rotation);
                // The first player is named player, while createplayer names every extra copy
                // playclone.
                temporary.name = "player";
                break;
            case Createcustom.type.wall:
                // Walls get no x scaling here. Parenting keeps the given world position, and the
                // board's later scale write moves and stretches them.
                temporary = Instantiate(wall, pos,rotation);
                temporary.transform.parent = father.transform;
                break;
            case Createcustom.type.star:
                pos = new Vector3(pos.x * cameracontrol._instance.size, pos.y, pos.z);
                temporary = Instantiate(star, pos, rotation);           
                break;
            case Createcustom.type.goal:
                pos = new Vector3(pos.x * cameracontrol._instance.size, pos.y, pos.z);
                temporary = Instantiate(goal, pos, rotation);
                break;
            case Createcustom.type.bulb:
                pos = new Vector3(pos.x * cameracontrol._instance.size, pos.y, pos.z);
                temporary = Instantiate(bulb, pos, rotation);
                break;
        }
    }
    /// <summary>
    /// The scale is set before parenting. Because Unity keeps world scale on parenting, the given
    /// scale holds while the board is at its reset value. The board's final write then stretches
    /// the wall along the board's x.
    /// </summary>
    public void createwall(string wallname, Vector3 pos, Vector3 scale, Quaternion rotation)
    {
        father = GameObject.FindGameObjectWithTag("Board");
        wall = Resources.Load("Wall") as GameObject;
        temporary = Instantiate(wall, pos, rotation);
        temporary.transform.localScale = scale;
        // The name comes from the caller. Most calls pass an empty string, and a few pass a single
        // letter.
        temporary.name = wallname;
        temporary.transform.parent = father.transform;
    }
    /// <summary>
    /// This spawns additional players with the same x scaling as create's player branch and no
    /// parent. Every copy is named playclone, so several in one level share that name.
    /// </summary>
    public void createplayer(Vector3 pos,Quaternion rotation)
    {
        pos = new Vector3(pos.x * cameracontrol._instance.size, pos.y, pos.z);
        father = GameObject.FindGameObjectWithTag("Board");
        player = Resources.Load("Player") as GameObject;
        temporary = Instantiate(player,pos, rotation);
        temporary.name = "playclone";
    }
    /// <summary>
    /// locknumber is the lock id, not the level: the locked wall is named by it, and so is its key.
    /// </summary>
    public void createredwall(int locknumber, Vector3 pos, Vector3 scale, Quaternion rotation)
    {
        father = GameObject.FindGameObjectWithTag("Board");
        // This loads the Thewall prefab instead of Wall. Scaling, naming and parenting then follow
        // the same steps as createwall.
        wall = Resources.Load("Thewall") as GameObject;
        temporary = Instantiate(wall, pos, rotation);
        temporary.transform.localScale = scale;
        // locknumber + "" turns the int into its decimal text, so lock 2 is named 2 and lock 1 is
        // named 1.
        temporary.name = locknumber + "";
        temporary.transform.parent = father.transform;
    }
    /// <summary>
    /// The key is parented to the board with no scale set, so it keeps the prefab's scale until the
    /// board's final x write stretches its position and size. Called after that write, as level 30
    /// does, it is not stretched.
    /// </summary>
    public void createkey(int locknumber, Vector3 pos, Quaternion rotation)
    {
        father = GameObject.FindGameObjectWithTag("Board");
        key = Resources.Load("Key") as GameObject;
        temporary = Instantiate(key, pos, rotation);
        // The key takes the same text name as the locked wall made with the same locknumber.
        temporary.name = locknumber + "";
        temporary.transform.parent = father.transform;
    }
    /// <summary>
    /// This loads Rotatewall and parents it to the board the same way createwall does, but sets no
    /// name. The object keeps the name Instantiate gives it, the prefab name followed by (Clone).
    /// </summary>
    public void createrotatewall(Vector3 pos, Vector3 scale, Quaternion rotation)
    {
        father = GameObject.FindGameObjectWithTag("Board");
        wall = Resources.Load("Rotatewall") as GameObject;
        temporary = Instantiate(wall, pos, rotation);
        temporary.transform.localScale = scale;
        temporary.transform.parent = father.transform;
    }
}
