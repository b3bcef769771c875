// Stand-in for the engine's object model (UnityEngine): Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform. Messages (Awake, OnEnable, Start, Update, OnDisable, OnMouseDown...,
// SendMessage names) are found by name; the frame loop that calls them is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        /// <summary>Copies the whole hierarchy; see Host.Copy.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject can be copied here; any other Object throws ArgumentException,
            // whereas Unity's Instantiate also copies components and other objects.
            var go = original as GameObject ?? throw new ArgumentException("only GameObjects are copied");
            return Host.Copy(go, position, rotation) as T;
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // Anything but a GameObject is ignored here, so destroying a component leaves it
            // attached, unlike Unity, which removes that component at the end of the frame.
            if (obj is GameObject go) Host.destroyQueue.Add(go);
        }
    }

    public class GameObject : Object
    {
        internal bool isAsset;
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            transform = new Transform { gameObject = this };
            if (!asset) Host.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool Live => !isAsset && !destroyed && activeInHierarchy;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            if (Live) Host.Wake(c);
            return c;
        }
        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!isAsset && !destroyed && was != activeInHierarchy) Host.Activate(this, value);
        }

        public void SendMessage(string methodName) => Send(methodName, null, false);
        public void SendMessage(string methodName, object value) => Send(methodName, value, true);
        internal void Send(string methodName, object value, bool hasValue)
        {
            // A message that no method takes is dropped silently here, while Unity's SendMessage
            // logs an error by default when there is no receiver.
            if (!Live) return;
            foreach (var mb in components.OfType<MonoBehaviour>().ToList())
                mb.Call(methodName, value, hasValue);
        }

        /// <summary>Active scene objects only, first made first.</summary>
        public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.Live && o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Host.objects.FirstOrDefault(o => o.Live && o.tag == tag);
        public override string ToString() => name;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        /// <summary>
        /// Read-only here; Unity's Component.tag can also be set, and writes through to the
        /// GameObject's tag.
        /// </summary>
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        internal bool isEnabled = true;
        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour mb && gameObject != null && gameObject.Live)
                {
                    if (value) Host.Enable(mb); else mb.Call("OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, startQueued;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name);
            return methods[(type, name)] = m;
        }

        internal object Call(string name, object value = null, bool hasValue = false)
        {
            var m = Find(GetType(), name);
            if (m == null) return null;
            var args = m.GetParameters().Length == 0 ? null : new[] { hasValue ? value : null };
            try { return m.Invoke(this, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
        public void StartCoroutine(string methodName) => Host.StartCoroutine(this, (IEnumerator)Call(methodName));
    }

    public class Transform : Component
    {
        Vector3 lp, ls = Vector3.one;
        Quaternion lr = Quaternion.identity;
        Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get => lp; set => lp = value; }
        public Quaternion localRotation { get => lr; set => lr = value.Normalized(); }
        public Vector3 localScale { get => ls; set => ls = value; }

        internal N.Matrix4x4 Local => N.Matrix4x4.CreateScale(ls.N) * N.Matrix4x4.CreateFromQuaternion(lr.N) * N.Matrix4x4.CreateTranslation(lp.N);
        /// <summary>Local to world, as row vectors: the parent's matrix applies after this one.</summary>
        internal N.Matrix4x4 World => parentT == null ? Local : Local * parentT.World;
        internal Vector3 ToWorld(Vector3 local) => Vector3.From(N.Vector3.Transform(local.N, World));

        public Vector3 position
        {
            get => Vector3.From(World.Translation);
            set
            {
                if (parentT == null) { lp = value; return; }
                N.Matrix4x4.Invert(parentT.World, out var inv);
                lp = Vector3.From(N.Vector3.Transform(value.N, inv));
            }
        }
        public Quaternion rotation
        {
            get => parentT == null ? lr : parentT.rotation * lr;
            set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }
        /// <summary>The lengths of the world axes.</summary>
        public Vector3 lossyScale
        {
            get
            {
                var m = World;
                return new Vector3(new N.Vector3(m.M11, m.M12, m.M13).Length(), new N.Vector3(m.M21, m.M22, m.M23).Length(), new N.Vector3(m.M31, m.M32, m.M33).Length());
            }
        }
        public Vector3 localEulerAngles { get => lr.eulerAngles; set => localRotation = Quaternion.Euler(value); }

        /// <summary>Keeps the world position, rotation and scale.</summary>
        public Transform parent
        {
            get => parentT;
            set
            {
                var p = position; var r = rotation; var s = lossyScale;
                bool was = gameObject.activeInHierarchy;
                parentT?.children.Remove(this);
                parentT = value;
                parentT?.children.Add(this);
                position = p;
                rotation = r;
                var ps = parentT == null ? Vector3.one : parentT.lossyScale;
                ls = new Vector3(s.x / ps.x, s.y / ps.y, s.z / ps.z);
                if (!gameObject.isAsset && !gameObject.destroyed && was != gameObject.activeInHierarchy)
                    Host.Activate(gameObject, !was);
            }
        }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) => position += rotation * translation;
    }
}
