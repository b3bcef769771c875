// Plays the engine's part: builds the scene, then reads one command a line from standard input
// until `quit`, the end of input or Application.Quit.
//   tap NAME [N] | drag X1 Y1 X2 Y2 ... | swipe left|right | escape | wait SECONDS | show | quit
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        // "--prefs FILE" sends saved values to that file. A trailing "--prefs" with no file after
        // it is ignored.
        int prefs = Array.IndexOf(args, "--prefs");
        if (prefs >= 0 && prefs + 1 < args.Length) PlayerPrefs.UseFile(args[prefs + 1]);
        GameScene.Build();
        UmengController.InitUmeng("appkey");
        string line;
        // QuitRequested is tested before reading, so no line is consumed after Application.Quit.
        // "quit" still matches with spaces around it.
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            Execute(line);
        // This runs however the loop ended: quit, end of input or Application.Quit.
        UmengController.onKillProcess();
    }

    /// <summary>Runs one typed command; what it cannot do it says, and goes on.</summary>
    public static void Execute(string line)
    {
        // Only spaces separate words, and repeated spaces give no empty words.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // Invariant culture makes "1.5" parse the same on any machine locale.
        float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        switch (words[0])
        {
            case "tap":
                // N counts from 1 among active objects of that name. Tap fails when there are
                // fewer, or when the one found has no enabled collider. With no name,
                // ElementAtOrDefault gives null and the message ends empty.
                if (words.Length < 2 || !Host.Tap(words[1], words.Length > 2 ? int.Parse(words[2]) : 1))
                    Console.WriteLine($"nothing hittable named {words.ElementAtOrDefault(1)}");
                break;
            case "drag":
                // Every word after "drag" is read as a number. A lone last number has no partner,
                // and Drag skips it.
                Drag(Enumerable.Range(1, words.Length - 1).Select(Number).ToArray());
                break;
            case "swipe":
                // A swipe spans 6 units: 30 moves of 0.2 between press and release.
                if (words.Length > 1 && words[1] == "left") Drag(3, 0, -3, 0);
                else if (words.Length > 1 && words[1] == "right") Drag(-3, 0, 3, 0);
                else Console.WriteLine("swipe left or swipe right");
                break;
            case "escape":
                Host.Escape();
                break;
            case "wait":
                // The default is one second. Host.Run rounds seconds / deltaTime to a whole number
                // of frames.
                Host.Run(words.Length > 1 ? Number(1) : 1);
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine($"unknown command: {words[0]}");
                break;
        }
    }

    /// <summary>Presses at the first world point, moves along the others at most 0.2 a frame, releases.</summary>
    public static void Drag(params float[] xy)
    {
        if (xy.Length < 2) { Console.WriteLine("drag needs X Y pairs"); return; }
        var at = new Vector3(xy[0], xy[1], 0);
        Host.Press(at);
        for (int i = 2; i + 1 < xy.Length; i += 2)
        {
            var to = new Vector3(xy[i], xy[i + 1], 0);
            // At least one move per segment, so a repeated point still makes a frame. Example: the
            // 6-unit swipe gives ceil(6 / 0.2) = 30 moves.
            int steps = Math.Max(1, (int)Math.Ceiling((to - at).magnitude / 0.2f));
            var from = at;
            // from keeps the segment's start while the pointer advances. The last step has t = 1
            // and lands exactly on the point.
            for (int s = 1; s <= steps; s++) Host.Move(Vector3.Lerp(from, to, s / (float)steps));
            at = to;
        }
        Host.Release();
    }

    /// <summary>What a player would see (positions, angles, scales, sprites, texts, clips, colliders, light lines), then the music, coins and stars.</summary>
    public static void Show()
    {
        foreach (var go in Host.ActiveObjects)
        {
            var line = go.GetComponent<LineRenderer>();
            // Light-line objects with no points yet are left out of the listing.
            if (go.name.StartsWith("black") && line.positionCount == 0) continue;
            var text = $"{go.name} {go.transform.position}";
            float angle = go.transform.rotation.eulerAngles.z;
            // eulerAngles lies in [0, 360), so anything within 0.05 of zero on either side counts
            // as unrotated. For example, 359.97 prints nothing.
            if (angle > 0.05f && angle < 359.95f) text += $" angle {angle:0.#}";
            if (go.transform.lossyScale != Vector3.one) text += $" scale {go.transform.lossyScale}";
            if (go.GetComponent<tk2dSprite>() is tk2dSprite sprite) text += $" sprite {sprite.spriteId} {sprite.color}";
            if (go.GetComponent<tk2dTextMesh>() is tk2dTextMesh mesh) text += $" text \"{mesh.text}\"";
            if (go.GetComponent<tk2dSpriteAnimator>() is tk2dSpriteAnimator anim && anim.clip != null) text += $" clip {anim.clip}";
            // Both 3-D colliders and 2-D boxes are listed by type, disabled ones left out.
            var colliders = go.GetComponents<Collider>().Where(c => c.enabled).Select(c => c.GetType().Name)
                .Concat(go.GetComponents<BoxCollider2D>().Where(c => c.enabled).Select(c => "BoxCollider2D")).ToList();
            if (colliders.Count > 0) text += " [" + string.Join(", ", colliders) + "]";
            if (line != null && line.positionCount > 0)
                text += go.name.StartsWith("black") ? " line " + string.Join(" ", Enumerable.Range(0, line.positionCount).Select(line.GetPosition))
                    : $" path of {line.positionCount} points";
            Console.WriteLine(text);
        }
        var music = AudioManager.manager;
        if (music != null) Console.WriteLine($"music {music.clip?.name ?? "none"} volume {music.volume}");
        // Levels 1 to 30 are read from custom1 to custom30, with -1 meaning never saved. Example:
        // custom1 = 3 and custom2 = 0 print "stars 3 (1:3 2:0)".
        var levels = Enumerable.Range(1, 30).Select(i => PlayerPrefs.GetInt("custom" + i, -1));
        Console.WriteLine($"coins {PlayerPrefs.GetInt("Money", 0)} stars {levels.Where(s => s > 0).Sum()} ({string.Join(" ", levels.Select((s, i) => $"{i + 1}:{s}").Where(t => !t.EndsWith(":-1")))})");
    }
}
