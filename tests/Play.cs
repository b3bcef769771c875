// Test helper: a fresh scene from the example for each test, driven by the example's own commands.
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    /// <summary>Clears the scene and the scripts' static events and fields, saves prefs, builds the scene.</summary>
    public static void Start(params (string key, int value)[] prefs)
    {
        // Host.Clear empties the scene first, so no object from the previous test can match a Find
        // or All call in this one.
        Host.Clear();
        // Every writable static field of every MonoBehaviour subclass in the game's assembly is
        // set back to null, and value-type fields fall to their defaults. Readonly and const
        // fields are skipped. Without this, flags and counters such as a fail flag or a star count
        // would leak from one test into the next.
        foreach (var type in typeof(Player).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
            foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsInitOnly && !f.IsLiteral))
                f.SetValue(null, null);
        // The SDK call log and its paid answer are reset, so each test starts with no recorded
        // calls and an unpaid answer.
        EasySDK.Calls.Clear();
        EasySDK.AnswerPaidForTests(false);
        // Prefs are written before GameScene.Build so the scene reads them while it loads.
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        GameScene.Build();
    }

    public static void Do(params string[] commands)
    {
        // Commands run one by one, in order, through the example's own command interpreter, so
        // waits and taps act on whatever the previous command left behind.
        foreach (var c in commands) Program.Execute(c);
    }

    public static void LevelSelect(params (string, int)[] prefs)
    {
        Start(prefs);
        // After the start tap, the 1 second wait lets the level select screen finish appearing
        // before any level button is tapped.
        Do("wait 0.2", "tap start", "wait 1");
    }

    public static void Level(int n, params (string, int)[] prefs)
    {
        LevelSelect(prefs);
        // Levels above 15 need a "tap next" and a 1.5 second wait before their button can be
        // tapped.
        if (n > 15) Do("tap next", "wait 1.5");
        // The test fails here if no button named custom plus n can be tapped, for example when its
        // level is still locked.
        Assert.True(Host.Tap("custom" + n));
        Do("wait 1");
    }

    /// <summary>Every level before n cleared with three stars.</summary>
    public static (string, int)[] Cleared(int n) => Enumerable.Range(1, n - 1).Select(i => ("custom" + i, 3)).ToArray();

    public static GameObject Find(string name) => GameObject.Find(name);
    /// <summary>
    /// Unlike Find, this returns every active object with exactly this name.
    /// </summary>
    public static GameObject[] All(string name) => Host.ActiveObjects.Where(o => o.name == name).ToArray();
    public static GameObject[] ChildrenOf(GameObject parent, string name) =>
        Host.ActiveObjects.Where(o => o.transform.parent == parent.transform && o.name == name).ToArray();
    public static bool Active(string name) => Find(name) != null;
    public static string Music => AudioManager.manager.clip?.name;
    public static string HintText => PanelMannger.GetPanelManager("hint").mainPanel.GetComponent<tk2dTextMesh>().text;
}
