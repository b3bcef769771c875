// Host side of the engine stand-in (not engine API): the scene, the frame loop, copies, coroutines,
// and what a host does to drive it: run frames, press, move and release the pointer, tap an object by
// name, press Escape, register prefabs and assets, clear the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        static List<MonoBehaviour> startQueue = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static int frame;

        class Routine { public MonoBehaviour owner; public IEnumerator body; public double resumeAt; public int resumeFrame; }

        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }
        /// <summary>Every active scene object, first made first.</summary>
        public static IEnumerable<GameObject> ActiveObjects => objects.Where(o => o.Live);

        /// <summary>A GameObject outside the scene, to build a prefab from: no messages, Find misses it.</summary>
        public static GameObject NewAsset(string name) => new GameObject(name, true);
        /// <summary>What Resources.Load(name) returns.</summary>
        public static void Register(string name, Object asset) => assets[name] = asset;

        /// <summary>Forgets the scene, assets, saved values, routines, touches, input and records.</summary>
        public static void Clear()
        {
            foreach (var go in objects)
            {
                go.destroyed = true;
                foreach (var c in go.components) c.destroyed = true;
            }
            objects.Clear(); destroyQueue.Clear(); startQueue.Clear(); routines.Clear(); assets.Clear();
            PlayerPrefs.Clear();
            Input.Reset();
            AndroidJavaObject.Calls.Clear();
            FingerGestures.Reset();
            Physics.Reset();
            QuitRequested = false;
            Time.time = 0;
            frame = 0;
        }

        // ---- lifecycle ----
        internal static void Wake(Component c)
        {
            if (c is not MonoBehaviour mb) return;
            if (!mb.awoken) { mb.awoken = true; mb.Call("Awake"); }
            if (mb.isEnabled && c.gameObject.Live) Enable(mb);
        }
        internal static void Enable(MonoBehaviour mb)
        {
            mb.Call("OnEnable");
            if (!mb.started && !mb.startQueued) { mb.startQueued = true; startQueue.Add(mb); }
        }
        /// <summary>Runs when an object's activeInHierarchy changes; visits it and its children.</summary>
        internal static void Activate(GameObject go, bool active)
        {
            foreach (var c in go.components.ToList())
            {
                if (active) Wake(c);
                else if (c is MonoBehaviour mb && mb.awoken && mb.isEnabled) mb.Call("OnDisable");
            }
            foreach (var child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) Activate(child.gameObject, active);
        }

        // ---- copies ----
        internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>();
            var root = CopyTree(original, null, map);
            root.transform.position = position;
            root.transform.rotation = rotation;
            foreach (var pair in map.Where(p => p.Key is Component && p.Key is not Transform).ToList())
                CopyFields(pair.Key, pair.Value, map);
            Visit(root, go => { if (go.activeInHierarchy) foreach (var c in go.components.ToList()) Wake(c); });
            return root;
        }
        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map)
        {
            var go = new GameObject(parent == null ? src.name + "(Clone)" : src.name) { tag = src.tag, layer = src.layer };
            if (!src.activeSelf) go.SetActive(false);
            map[src] = go; map[src.transform] = go.transform;
            if (parent != null) go.transform.parent = parent;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (var c in src.components)
            {
                var copy = (Component)Activator.CreateInstance(c.GetType());
                go.Attach(copy);
                map[c] = copy;
            }
            foreach (var child in src.transform.children) CopyTree(child.gameObject, go.transform, map);
            return go;
        }
        /// <summary>
        /// Public fields of the game's components; every plain field of the stand-in's own ones. A
        /// reference into the copied hierarchy is pointed at its copy.
        /// </summary>
        static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            var stubs = typeof(Host).Assembly;
            for (var t = src.GetType(); t != typeof(Component); t = t.BaseType)
            {
                var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
                if (t.Assembly == stubs) flags |= BindingFlags.NonPublic;
                foreach (var f in t.GetFields(flags))
                {
                    if (f.IsInitOnly || t == typeof(MonoBehaviour)) continue;
                    var v = f.GetValue(src);
                    if (v is Object o) f.SetValue(dst, map.TryGetValue(o, out var inside) ? inside : o);
                    else if (v == null || f.FieldType.IsValueType || v is string) f.SetValue(dst, v);
                }
            }
        }
        static void Visit(GameObject go, Action<GameObject> act)
        {
            act(go);
            foreach (var child in go.transform.children.ToList()) Visit(child.gameObject, act);
        }

        // ---- coroutines ----
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            if (Advance(r)) routines.Add(r);
        }
        /// <summary>Runs to the next yield; false when the routine has ended.</summary>
        static bool Advance(Routine r)
        {
            if (!r.body.MoveNext()) return false;
            r.resumeFrame = frame + 1;
            r.resumeAt = r.body.Current is WaitForSeconds w ? Time.time + w.seconds - 1e-4 : 0;
            return true;
        }
        static void RunRoutines()
        {
            foreach (var r in routines.ToList())
            {
                if (!routines.Contains(r)) continue;
                if (!r.owner.gameObject.Live) { routines.Remove(r); continue; }
                if (frame >= r.resumeFrame && Time.time >= r.resumeAt && !Advance(r)) routines.Remove(r);
            }
        }

        // ---- the frame ----
        /// <summary>Start, pointer messages, Update, coroutines, triggers, then destruction.</summary>
        public static void Frame()
        {
            var starting = startQueue;
            startQueue = new List<MonoBehaviour>();
            foreach (var mb in starting)
            {
                mb.startQueued = false;
                if (mb.started || !mb.gameObject.Live || !mb.isEnabled) continue;
                mb.started = true;
                mb.Call("Start");
            }
            Input.SendMouseMessages();
            foreach (var mb in objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
                if (mb.started && mb.isEnabled && mb.gameObject.Live && !mb.destroyed) mb.Call("Update");
            RunRoutines();
            Physics.Step();
            foreach (var go in destroyQueue.ToList()) DestroyNow(go);
            destroyQueue.Clear();
            Input.EndFrame();
            Time.time += Time.deltaTime;
            frame++;
        }
        public static void Run(float seconds)
        {
            for (int i = 0, n = (int)Math.Round(seconds / Time.deltaTime); i < n && !QuitRequested; i++) Frame();
        }
        internal static void DestroyNow(GameObject go)
        {
            if (go.destroyed) return;
            if (go.Live) Activate(go, false);
            Visit(go, o =>
            {
                o.destroyed = true;
                objects.Remove(o);
                foreach (var c in o.components) c.destroyed = true;
            });
            go.transform.parent?.children.Remove(go.transform);
            routines.RemoveAll(r => r.owner.gameObject.destroyed);
        }
        /// <summary>Takes a component off at once (a finished tween).</summary>
        internal static void Remove(Component c)
        {
            c.destroyed = true;
            c.gameObject.components.Remove(c);
            routines.RemoveAll(r => r.owner == c);
        }

        // ---- input ----
        public static void Press(Vector3 world) { Input.Point(world); Input.press = true; Frame(); }
        public static void Move(Vector3 world) { Input.Point(world); Frame(); }
        public static void Release() { Input.release = true; Frame(); }
        public static void Escape() { Input.escape = true; Frame(); }

        /// <summary>
        /// Puts the pointer over the n-th active object of that name (from 1) and presses and releases
        /// it there. False, and nothing pressed, when no such object has an enabled collider.
        /// </summary>
        public static bool Tap(string name, int n = 1)
        {
            var go = ActiveObjects.Where(o => o.name == name).Skip(n - 1).FirstOrDefault();
            if (go == null || !go.components.Any(c => c is Collider col && col.enabled || c is BoxCollider2D b && b.enabled))
                return false;
            Input.target = go;
            Press(go.transform.position);
            Release();
            return true;
        }
    }
}
