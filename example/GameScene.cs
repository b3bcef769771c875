// The scene and prefabs that the game's scripts expect, laid out as the engine's scene file would:
// objects, components, tags, layers, field wiring and first active states. Art is blank: sprites
// are ids and colours, sound clips are empty.
using System;
using UnityEngine;

public static class GameScene
{
    public const int WallLayer = 9;

    /// <summary>
    /// Makes a scene object, or with asset a prefab object outside the scene. The position is set
    /// after parenting, so x, y and z are world coordinates, not offsets from the parent.
    /// </summary>
    static GameObject Obj(string name, float x, float y, float z, GameObject parent = null, bool asset = false)
    {
        var go = asset ? Host.NewAsset(name) : new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// Attaches the component, then lets wire fill its fields. On a prefab these wired public
    /// fields are copied into each instance. Host.CopyFields points a reference inside the prefab's
    /// own hierarchy at the copy, and leaves any other reference on the same object.
    /// </summary>
    static T Add<T>(GameObject go, Action<T> wire = null) where T : Component, new()
    {
        var c = go.AddComponent<T>();
        wire?.Invoke(c);
        return c;
    }

    /// <summary>A tappable button: a sprite, a 2-D collider and a click sound.</summary>
    static GameObject Button(string name, float x, float y, GameObject parent, bool asset = false, int sprite = 0)
    {
        // The button sits 0.1 nearer the camera (at z = -10) than its parent, so it draws in front
        // of it. For example, start on startbg at z = -9 ends at z = -9.1.
        var go = Obj(name, x, y, parent.transform.position.z - 0.1f, parent, asset);
        Add<tk2dSprite>(go, s => s.spriteId = sprite);
        Add<BoxCollider2D>(go);
        Add<AudioSource>(go);
        return go;
    }

    static GameObject Sprite(string name, GameObject parent = null, bool asset = true)
    {
        var go = Obj(name, 0, 0, 0, parent, asset);
        Add<tk2dSprite>(go);
        return go;
    }

    /// <summary>
    /// Both collider helpers make triggers, so the game's objects meet through trigger contacts
    /// rather than solid collisions.
    /// </summary>
    static SphereCollider Sphere(GameObject go, float radius) => Add<SphereCollider>(go, c => { c.radius = radius; c.isTrigger = true; });
    static BoxCollider Box(GameObject go, Vector3 size, Vector3 center = default) => Add<BoxCollider>(go, c => { c.size = size; c.center = center; c.isTrigger = true; });

    /// <summary>Registers the prefabs and clips, then builds the scene.</summary>
    public static void Build()
    {
        // Each clip is registered under its own name, which is what Resources.Load(name) then
        // returns.
        foreach (var clip in new[] { "menu", "startplay", "win", "fail", "chalky1", "chalky2" })
            Host.Register(clip, new AudioClip(clip));

        // ---- prefabs ----
        var digit = Sprite("number");
        var littlestar = Sprite("littlestar");
        // The level-button prefab is not registered. It reaches the game only through the custom
        // fields of SecondCustombg and CustomBackGround below.
        var levelButton = Host.NewAsset("custom");
        Add<Custom>(levelButton, c => { c.leftnumber = digit; c.rightnumber = digit; c.littlestar = littlestar; });
        Add<tk2dSprite>(levelButton);
        Add<BoxCollider2D>(levelButton);
        Add<AudioSource>(levelButton);

        var win = ResultPanel("win");
        var fail = ResultPanel("fail");
        var staranimation = Sprite("staranimation");
        staranimation.GetComponent<tk2dSprite>().spriteId = 28;
        Add<tk2dSpriteAnimator>(staranimation);
        // This is the prefab for the light line. Program.Show prints its points and skips such
        // objects while the line is empty.
        var black = Host.NewAsset("black");
        Add<LineRenderer>(black);

        var player = Host.NewAsset("Player");
        player.tag = "Player";
        Sphere(player, 0.4f);
        Add<LineRenderer>(player);
        Add<AudioSource>(player);
        var charactor = Sprite("charactor", player);
        var thelight = Sprite("light", player);
        Add<tk2dSpriteAnimator>(thelight);
        // charactor and thelight are children of player, so a copy of the Player prefab gets its
        // own children here. win, fail, staranimation and black lie outside its hierarchy, so
        // copies keep the shared prefabs.
        Add<Player>(player, p => { p.player = player; p.charactor = charactor; p.thelight = thelight; p.win = win; p.fail = fail; p.staranimation = staranimation; p.black = black; });
        // Four children tagged circle1 to circle4 get trigger spheres growing by 0.3: radii 0.6,
        // 0.9, 1.2 and 1.5.
        for (int i = 1; i <= 4; i++)
        {
            var circle = Obj("circle" + i, 0, 0, 0, player, true);
            circle.tag = "circle" + i;
            Add<CircleControl>(circle);
            Sphere(circle, 0.3f + 0.3f * i);
        }
        Host.Register("Player", player);

        var star = Sprite("Star");
        Sphere(star, 0.4f);
        Add<AudioSource>(star);
        var bigger = Add<iTweenEvent>(star);
        Add<Star>(star, s => { s.star = star; s.littlestar = littlestar; s.itweenbigger = bigger; });
        Host.Register("Star", star);

        var goal = Host.NewAsset("Goal");
        goal.tag = "Goal";
        Add<Goal>(goal, g => g.goal = goal);
        Sphere(goal, 0.5f);
        Host.Register("Goal", goal);

        var bulb = Sprite("Bulb");
        bulb.tag = "Bulb";
        Add<Bulb>(bulb, b => b.bulb = bulb);
        Box(bulb, new Vector3(0.8f, 0.8f, 1));
        Host.Register("Bulb", bulb);

        var key = Sprite("Key");
        Add<Key>(key, k => k.key = key);
        Box(key, new Vector3(0.8f, 0.8f, 1));
        Host.Register("Key", key);

        // The three wall kinds share one shape and tag and differ only in their script. Each
        // script's wall field is its own GameObject.
        Host.Register("Wall", Wall<Wall>(w => w.wall = w.gameObject));
        Host.Register("Thewall", Wall<thewall>(w => w.wall = w.gameObject));
        Host.Register("Rotatewall", Wall<Rotatewall>(w => w.wall = w.gameObject));

        // ---- the scene ----
        var camera = Obj("Main Camera", 0, 0, -10);
        camera.tag = "MainCamera";
        Add<Camera>(camera);
        Add<tk2dCamera>(camera);
        var up = Sprite("up", asset: false);
        var down = Sprite("down", asset: false);
        Add<cameracontrol>(camera, c => { c.up = up; c.down = down; });

        var audio = Obj("AudioManager", 0, 0, 0);
        Add<AudioSource>(audio);
        Add<AudioManager>(audio);
        Add<Createcustom>(Obj("Createcustom", 0, 0, 0));
        Add<FingerGestures>(Obj("FingerGestures", 0, 0, 0));

        // PanelMannger sits on hint, which stays active, rather than on hintpanel, which starts
        // hidden. Its Awake therefore runs and registers it under "hint" for GetPanelManager.
        var hint = Obj("hint", 0, 0, 0);
        var hintpanel = Obj("hintpanel", 0, 3, -9.8f, hint);
        Add<tk2dTextMesh>(hintpanel);
        hintpanel.SetActive(false);
        Add<PanelMannger>(hint, p => p.mainPanel = hintpanel);

        // Each screen has its own x (start at 0, help at 20, second level page at 40). Higher
        // screens sit nearer the camera: helpbg at -9.5 covers startbg at -9.
        var startbg = Sprite("startbg", asset: false);
        startbg.transform.position = new Vector3(0, 0, -9);
        var helpbg = Sprite("helpbg", asset: false);
        helpbg.transform.position = new Vector3(20, 0, -9.5f);
        var custombg = Sprite("custombg", asset: false);
        custombg.transform.position = new Vector3(-0.3f, 0, -9);
        var secondcustombg = Sprite("secondcustombg", asset: false);
        secondcustombg.transform.position = new Vector3(40, 0, -9);
        var board = Obj("board", 0, 0, -9.1f);
        board.tag = "Board";
        // The frame just outside the play area, about 16 by 10.
        Box(board, new Vector3(1, 12.4f, 2), new Vector3(-8.7f, 0, 0));
        // The side bars are centred at x = ±8.7 and are 1 wide, so their inner edges are at ±8.2.
        // The top and bottom bars are centred at y = ±5.7, giving inner edges at ±5.2 and a 16.4
        // by 10.4 field. Lengths of 12.4 and 18.4 reach the outer edges (6.2 and 9.2), so the
        // corners close.
        Box(board, new Vector3(1, 12.4f, 2), new Vector3(8.7f, 0, 0));
        Box(board, new Vector3(18.4f, 1, 2), new Vector3(0, 5.7f, 0));
        Box(board, new Vector3(18.4f, 1, 2), new Vector3(0, -5.7f, 0));

        // ButtonStart and ButtonBack get the same four screens, so between them they can switch
        // from the start screen to the level pages and back.
        Add<ButtonStart>(Button("start", 0, -1, startbg), b => { b.startbg = startbg; b.custombg = custombg; b.secondcustombg = secondcustombg; b.board = board; });
        Add<ButtonHelp>(Button("help", -3, -3, startbg), b => { b.helpbg = helpbg; b.startbg = startbg; });
        Add<ButtonMusic>(Button("music", 6.5f, 4, startbg, sprite: 9), b => b.music = b.gameObject);
        Add<ButtonVoice>(Button("voice", 5, 4, startbg, sprite: 6), b => b.voice = b.gameObject);
        Add<ButtonShare>(Button("share", 3, -3, startbg));
        Add<ButtonReturn>(Button("feedback", -6.5f, 4, startbg));
        Add<ButtonClear>(Button("clear", 0, -4, startbg));

        Add<Nextbg>(Button("next", 6.5f, -4.3f, custombg), b => b.next = b.gameObject);
        Add<ButtonBack>(Button("back", -6.5f, -4.3f, custombg), b => { b.startbg = startbg; b.custombg = custombg; b.secondcustombg = secondcustombg; b.board = board; });
        // 40 - 6.5 puts pre at the same place on its page at x = 40 as next and back hold on the
        // first page.
        Add<Prebg>(Button("pre", 40 - 6.5f, -4.3f, secondcustombg), b => b.pre = b.gameObject);
        Add<SecondCustombg>(secondcustombg, s => s.custom = levelButton);

        Add<ButtonNext>(Button("NextCustom", 7, 4.6f, board), b => b.next = b.gameObject);
        var warning = Obj("warning", -7, 4.6f, -9.2f, board);
        // This clip is made here and never registered, so Resources.Load does not find it.
        Add<AudioSource>(warning, a => a.clip = new AudioClip("warn"));
        var warn = Sprite("warn", warning, false);
        // Obj put the child at the world origin, so it is moved onto its parent at (-7, 4.6).
        warn.transform.position = warning.transform.position;
        Add<Warning>(warning, w => w.warn = warn);
        var buttonmenu = Button("buttonmenu", -7, -4.6f, board);
        Add<ButtonList>(buttonmenu, b => b.list = buttonmenu);
        var buttonfresh = Button("buttonfresh", -5.5f, -4.6f, board);
        Add<ButtonFresh>(buttonfresh, b => b.fresh = buttonfresh);
        var buttonlight = Button("buttonlight", 5, -4.6f, board);
        Add<ButtonLight>(buttonlight, b => b.buttonlight = buttonlight);
        var moneytext = Obj("moneytext", 7, -4.6f, -9.2f, board);
        Add<tk2dTextMesh>(moneytext);
        Add<ButtonMoney>(Button("money", 6.2f, -4.6f, board));
        // These in-level controls start hidden. CustomBackGround gets references to them because
        // Find misses inactive objects.
        foreach (var hidden in new[] { buttonmenu, buttonfresh, buttonlight, moneytext }) hidden.SetActive(false);
        Add<CustomBackGround>(custombg, c => { c.custom = levelButton; c.buttonmenu = buttonmenu; c.buttonfresh = buttonfresh; c.buttonlight = buttonlight; c.moneytext = moneytext; });

        var buyprompt = Sprite("buyprompt", asset: false);
        buyprompt.transform.position = new Vector3(0, 0, -9.9f);
        // ButtonYes closes the prompt by deactivating its parent, so yes and no must be children
        // of buyprompt.
        Add<ButtonYes>(Button("yes", -2, -1, buyprompt));
        Add<ButtonNo>(Button("no", 2, -1, buyprompt), b => b.text = buyprompt);

        // Only the start screen shows at first. Deactivating these three also hides every button
        // built under them.
        custombg.SetActive(false);
        secondcustombg.SetActive(false);
        board.SetActive(false);
    }

    /// <summary>The win or fail panel, with its own restart and menu buttons.</summary>
    static GameObject ResultPanel(string name)
    {
        // The panel is a prefab, so its buttons are built as assets too. They land at z = -9.7, in
        // front of the panel.
        var panel = Obj(name, 0, 0.5f, -9.6f, asset: true);
        Add<tk2dSprite>(panel);
        Add<ButtonFresh>(Button("restart", -2, -2, panel, true), b => b.fresh = b.gameObject);
        Add<ButtonList>(Button("menu", 2, -2, panel, true), b => b.list = b.gameObject);
        return panel;
    }

    /// <summary>A long thin bar; the levels' scales of 0.3 to 1.7 make walls 1.8 to 10 long.</summary>
    static GameObject Wall<T>(Action<T> wire) where T : MonoBehaviour, new()
    {
        // Each prefab takes its script's name (Wall, thewall, Rotatewall). All share the "Wall"
        // tag and WallLayer, so a test on either one matches every kind.
        var wall = Sprite(typeof(T).Name);
        wall.tag = "Wall";
        wall.layer = WallLayer;
        Box(wall, new Vector3(6, 0.2f, 1));
        Add(wall, wire);
        return wall;
    }
}
