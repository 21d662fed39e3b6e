// Stands in for the Unity engine core (UnityEngine): objects, components, the hierarchy, the script
// lifecycle, invokes, coroutines, and the host side (PlayerLoop) that runs frames without a renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal bool destroyed;
        [NonSerialized] internal int id = ++PlayerLoop.ids;
        [NonSerialized] string _name;

        public virtual string name { get { return _name; } set { _name = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }
        public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && destroyed; }
        public override int GetHashCode() { return id; }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject clone = PlayerLoop.Clone(src, map);
            clone.name = src.name + "(Clone)";
            if (parent != null)
                clone.transform.Attach(parent);
            else
                clone.transform.localPosition = src.transform.position;
            if (!SceneManager.building && clone.activeInHierarchy)
                PlayerLoop.Wake(clone.transform.Tree());
            return (T)map[original];
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            // Outside a frame, a zero-delay Destroy removes the object at once in this stub; Unity
            // always waits until the end of the current frame.
            if (!PlayerLoop.inFrame && t <= 0) PlayerLoop.DestroyNow(obj);
            else PlayerLoop.doomed.Add((obj, PlayerLoop.now + t));
        }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // Here any object marks its whole root hierarchy as kept, whereas Unity applies
            // DontDestroyOnLoad only to root GameObjects and warns for others.
            go.transform.Root.gameObject.keep = true;
        }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var r = new List<T>();
            foreach (Component c in PlayerLoop.comps.ToArray())
                if (c is T t && !c.destroyed && c.gameObject.activeInHierarchy && !c.gameObject.IsAsset) r.Add(t);
            return r.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal List<Component> comps = new List<Component>();
        [NonSerialized] internal bool active = true, keep, asset;
        [NonSerialized] string _goName;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            _goName = name;
            // Every new GameObject gets a RectTransform in this stub, whereas Unity gives a plain
            // Transform unless a UI component requires one.
            var t = new RectTransform();
            PlayerLoop.Attach(this, t);
            PlayerLoop.gos.Add(this);
        }

        public override string name { get { return _goName; } set { _goName = value; } }
        public Transform transform { get { return (Transform)comps[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (!t.gameObject.active) return false;
                return true;
            }
        }
        internal bool IsAsset { get { return transform.Root.gameObject.asset; } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            PlayerLoop.ActiveChanged(this, was);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in comps)
                if (c is T t && !c.destroyed) return t;
            return default(T);
        }
        public T[] GetComponents<T>() { return comps.FindAll(c => c is T && !c.destroyed).ConvertAll(c => (T)(object)c).ToArray(); }
        public T AddComponent<T>() where T : Component
        {
            var c = (T)Activator.CreateInstance(typeof(T), true);
            PlayerLoop.Attach(this, c);
            if (c is MonoBehaviour mb && !SceneManager.building && activeInHierarchy && !IsAsset)
                PlayerLoop.Wake(new List<Transform> { transform }, mb);
            return c;
        }

        public static GameObject Find(string name)
        {
            // Leading slashes are trimmed, so "/A/B" here also matches below a non-root A; in
            // Unity a leading slash makes the path start at a root.
            string[] path = name.Trim('/').Split('/');
            foreach (GameObject go in PlayerLoop.gos)
            {
                if (go.destroyed || go._goName != path[path.Length - 1] || !go.activeInHierarchy || go.IsAsset) continue;
                Transform t = go.transform.parent;
                int i = path.Length - 2;
                for (; i >= 0 && t != null && t.name == path[i]; i--) t = t.parent;
                if (i < 0) return go;
            }
            return null;
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (this is MonoBehaviour mb && mb.awoken && go.activeInHierarchy)
                    mb.Enable(value);
            }
        }
        public bool isActiveAndEnabled { get { return _enabled && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started, onEnabled;

        internal void Enable(bool on)
        {
            if (onEnabled == on) return;
            onEnabled = on;
            PlayerLoop.Send(this, on ? "OnEnable" : "OnDisable");
        }

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            // A rate of zero or below gives a one-shot call here, whereas Unity's InvokeRepeating
            // rejects such a rate with an exception.
            PlayerLoop.invokes.Add(new PlayerLoop.Call { b = this, method = methodName, at = PlayerLoop.now + time, rate = repeatRate, seq = ++PlayerLoop.ids });
        }
        public void CancelInvoke() { PlayerLoop.invokes.RemoveAll(c => c.b == this); }
        public void CancelInvoke(string methodName) { PlayerLoop.invokes.RemoveAll(c => c.b == this && c.method == methodName); }
        public bool IsInvoking(string methodName) { return PlayerLoop.invokes.Exists(c => c.b == this && c.method == methodName); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = this };
            co.stack.Push(routine);
            PlayerLoop.routines.Add(co);
            co.Advance();
            return co;
        }
        public void StopAllCoroutines() { foreach (Coroutine c in PlayerLoop.routines.ToArray()) if (c.owner == this) c.Stop(); }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal int frame;
        internal Coroutine waitFor;
        internal bool done;

        internal void Stop() { done = true; PlayerLoop.routines.Remove(this); }

        internal bool Due { get { return (waitFor == null || waitFor.done) && PlayerLoop.frame >= frame; } }

        internal void Advance()
        {
            while (!done)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { PlayerLoop.Log(e); Stop(); return; }
                if (done) return;
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) { Stop(); return; }
                    continue;
                }
                object y = top.Current;
                waitFor = null;
                frame = 0;
                if (y is IEnumerator inner) { stack.Push(inner); continue; }
                if (y is Coroutine c) waitFor = c;
                else frame = PlayerLoop.frame + 1;
                return;
            }
        }
    }

    public class Transform : Component
    {
        [NonSerialized] internal Transform _parent;
        [NonSerialized] internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        Vector3 euler;

        public Transform parent { get { return _parent; } set { SetParent(value); } }
        internal Transform Root { get { Transform t = this; while (t._parent != null) t = t._parent; return t; } }
        public Transform GetChild(int index) { return children[index]; }

        public Vector3 lossyScale { get { return _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale); } }
        public Vector3 position
        {
            // Position combines only the parent's position and scale and ignores the parent's
            // rotation, which Unity applies.
            get { return _parent == null ? localPosition : _parent.position + Vector3.Scale(_parent.lossyScale, localPosition); }
            set
            {
                if (_parent == null) { localPosition = value; return; }
                Vector3 s = _parent.lossyScale, d = value - _parent.position;
                localPosition = new Vector3(s.x != 0 ? d.x / s.x : 0, s.y != 0 ? d.y / s.y : 0, s.z != 0 ? d.z / s.z : 0);
            }
        }
        /// <summary>Angles read back within [0, 360), as Unity gives them from its rotation.</summary>
        public Vector3 eulerAngles
        {
            // Angles are added axis by axis here, while Unity composes rotations, so the results
            // match only for rotation about a single axis.
            get { return Norm(_parent == null ? euler : _parent.eulerAngles + euler); }
            set { euler = _parent == null ? value : value - _parent.eulerAngles; }
        }
        static Vector3 Norm(Vector3 e) { return new Vector3(Mathf.Repeat(e.x, 360), Mathf.Repeat(e.y, 360), Mathf.Repeat(e.z, 360)); }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            Attach(p);
            if (worldPositionStays) position = world;
        }

        internal void Attach(Transform p)
        {
            bool was = go.activeInHierarchy;
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
            PlayerLoop.ActiveChanged(go, was);
        }

        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                t = t.children.Find(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        /// <summary>This transform and all below it, depth first.</summary>
        internal List<Transform> Tree(List<Transform> into = null)
        {
            into = into ?? new List<Transform>();
            into.Add(this);
            foreach (Transform c in children) c.Tree(into);
            return into;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 30);
        public Vector3 anchoredPosition3D { get { return localPosition; } set { localPosition = value; } }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    /// <summary>
    /// Not Unity: the host side of the stand-in. Runs frames at a fixed game-time step, calls the
    /// scripts' messages, invokes and coroutines, finds 2D trigger contacts and pointer hovers.
    /// </summary>
    public static class PlayerLoop
    {
        public static float Step = 1f / 30f;
        internal const double Eps = 1e-4;
        internal static int ids, frame;
        internal static double now;
        internal static bool inFrame;
        internal static List<GameObject> gos = new List<GameObject>();
        internal static List<Component> comps = new List<Component>();
        internal static List<Call> invokes = new List<Call>();
        internal static List<Coroutine> routines = new List<Coroutine>();
        internal static List<(Object obj, double at)> doomed = new List<(Object, double)>();
        static HashSet<(int, int)> touching = new HashSet<(int, int)>();
        static GameObject hovered;
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal sealed class Call { public MonoBehaviour b; public string method; public double at; public float rate; public int seq; }

        /// <summary>One frame: input edges, Starts, Updates, invokes, coroutines, triggers, pointer, destroys, scene load.</summary>
        public static void Frame()
        {
            inFrame = true;
            frame++;
            now += Step;
            Input.NextFrame();
            Component[] all = comps.ToArray();
            foreach (Component c in all)
                if (c is MonoBehaviour b && Live(b) && b.awoken && !b.started && b.isActiveAndEnabled)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            foreach (Component c in all)
                if (c is MonoBehaviour b && Live(b) && b.started && b.isActiveAndEnabled)
                    Send(b, "Update");
            RunInvokes();
            foreach (Coroutine co in routines.ToArray())
                if (!co.done && co.Due) co.Advance();
            Physics2D.Contacts(touching);
            Hover();
            for (int i = 0; i < doomed.Count; i++)
                if (doomed[i].at <= now + Eps)
                {
                    Object o = doomed[i].obj;
                    doomed.RemoveAt(i--);
                    DestroyNow(o);
                }
            comps.RemoveAll(c => c.destroyed);
            gos.RemoveAll(g => g.destroyed);
            Input.EndFrame();
            inFrame = false;
            SceneManager.LoadPending();
        }

        public static bool RunUntil(Func<bool> cond, float maxGameSeconds, int sleepMsPerFrame = 0)
        {
            double end = now + maxGameSeconds;
            while (!cond() && now < end - Eps)
            {
                Frame();
                if (sleepMsPerFrame > 0) System.Threading.Thread.Sleep(sleepMsPerFrame);
            }
            return cond();
        }

        public static void Reset()
        {
            foreach (GameObject go in gos.ToArray())
                if (!go.destroyed && go.transform._parent == null) DestroyNow(go);
            gos.Clear(); comps.Clear(); invokes.Clear(); routines.Clear(); doomed.Clear(); touching.Clear();
            hovered = null;
            now = 0; frame = 0;
            Input.Clear();
            PlayerPrefs.DeleteAll();
            SceneManager.Clear();
        }

        public static void Asset(GameObject go) { go.asset = true; }

        static bool Live(Component c) { return !c.destroyed && !c.gameObject.IsAsset; }

        internal static void Attach(GameObject go, Component c)
        {
            c.go = go;
            go.comps.Add(c);
            comps.Add(c);
        }

        internal static void Log(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            Debug.LogError(e.ToString());
        }

        internal static MethodInfo Method(Type type, string name, Type[] args)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
            return methods[(type, name)] = m;
        }

        /// <summary>Calls a message method (private and inherited ones too), logging what it throws.</summary>
        internal static void Send(MonoBehaviour b, string name, Collider2D arg = null)
        {
            MethodInfo m = Method(b.GetType(), name, arg == null ? Type.EmptyTypes : new[] { typeof(Collider2D) });
            if (m == null) return;
            try
            {
                object r = m.Invoke(b, arg == null ? null : new[] { arg });
                if (r is IEnumerator e) b.StartCoroutine(e);
            }
            catch (Exception e) { Log(e); }
        }

        static void RunInvokes()
        {
            while (true)
            {
                Call next = null;
                foreach (Call c in invokes)
                    if (c.at <= now + Eps && (next == null || c.at < next.at || (c.at == next.at && c.seq < next.seq))) next = c;
                if (next == null) return;
                if (next.b.destroyed) { invokes.Remove(next); continue; }
                if (next.rate > 0) next.at += next.rate; else invokes.Remove(next);
                MethodInfo m = Method(next.b.GetType(), next.method, Type.EmptyTypes);
                if (m == null) { Debug.LogError("Trying to Invoke method: " + next.b.GetType().Name + "." + next.method + " couldn't be called."); continue; }
                try { m.Invoke(next.b, null); }
                catch (Exception e) { Log(e); }
            }
        }

        /// <summary>Awake for every behaviour below these transforms not yet awake, then OnEnable.</summary>
        internal static void Wake(List<Transform> tree, MonoBehaviour only = null)
        {
            var list = new List<MonoBehaviour>();
            foreach (Transform t in tree)
                foreach (Component c in t.gameObject.comps)
                    if (c is MonoBehaviour b && (only == null || b == only)) list.Add(b);
            WakeAll(list);
        }

        internal static void WakeAll(List<MonoBehaviour> list)
        {
            foreach (MonoBehaviour b in list)
                if (!b.destroyed && !b.awoken && b.gameObject.activeInHierarchy)
                {
                    b.awoken = true;
                    Send(b, "Awake");
                }
            foreach (MonoBehaviour b in list)
                if (!b.destroyed && b.awoken && b.isActiveAndEnabled) b.Enable(true);
        }

        internal static void ActiveChanged(GameObject go, bool was)
        {
            bool now = go.activeInHierarchy;
            if (was == now || go.IsAsset) return;
            List<Transform> tree = go.transform.Tree();
            if (now)
            {
                if (!SceneManager.building) Wake(tree);
                return;
            }
            foreach (Transform t in tree)
                foreach (Component c in t.gameObject.comps)
                    if (c is MonoBehaviour b)
                    {
                        b.Enable(false);
                        b.StopAllCoroutines();
                    }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                List<Transform> tree = go.transform.Tree();
                foreach (Transform t in tree)
                    foreach (Component c in t.gameObject.comps)
                        if (c is MonoBehaviour b) b.Enable(false);
                foreach (Transform t in tree)
                    foreach (Component c in t.gameObject.comps)
                        if (c is MonoBehaviour b && b.awoken) Send(b, "OnDestroy");
                go.transform._parent?.children.Remove(go.transform);
                go.transform._parent = null;
                foreach (Transform t in tree)
                {
                    foreach (Component c in t.gameObject.comps) Gone(c);
                    t.gameObject.destroyed = true;
                }
            }
            else if (obj is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour b)
                {
                    b.Enable(false);
                    if (b.awoken) Send(b, "OnDestroy");
                }
                Gone(c);
                c.go.comps.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void Gone(Component c)
        {
            c.destroyed = true;
            invokes.RemoveAll(x => x.b == c);
            routines.RemoveAll(x => x.owner == c);
        }

        /// <summary>Deep copy of a hierarchy: every component's fields, references inside it re-pointed.</summary>
        internal static GameObject Clone(GameObject src, Dictionary<Object, Object> map)
        {
            var pairs = new List<(Component from, Component to)>();
            GameObject root = CloneObjects(src, null, map, pairs);
            foreach ((Component from, Component to) in pairs)
                for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                        if (!f.IsDefined(typeof(NonSerializedAttribute), false) && !typeof(Delegate).IsAssignableFrom(f.FieldType))
                            f.SetValue(to, Remap(f.GetValue(from), map));
            return root;
        }

        static GameObject CloneObjects(GameObject src, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var go = new GameObject(src.name) { tag = src.tag, active = src.active };
            map[src] = go;
            foreach (Component c in src.comps)
            {
                if (c.destroyed) continue;
                Component n = c is Transform ? go.transform : (Component)Activator.CreateInstance(c.GetType(), true);
                if (!(c is Transform)) Attach(go, n);
                map[c] = n;
                pairs.Add((c, n));
            }
            go.transform._parent = parent;
            parent?.children.Add(go.transform);
            foreach (Transform child in src.transform.children)
                if (!child.destroyed) CloneObjects(child.gameObject, go.transform, map, pairs);
            return go;
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out Object c) ? c : v;
            if (v is Events.UnityEventBase e) return e.Clone(map);
            if (v is Array a)
            {
                var r = (Array)a.Clone();
                for (int i = 0; i < r.Length; i++) r.SetValue(Remap(r.GetValue(i), map), i);
                return r;
            }
            if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var r = (IList)Activator.CreateInstance(v.GetType());
                foreach (object x in l) r.Add(Remap(x, map));
                return r;
            }
            return v;
        }

        /// <summary>Pointer enter/exit on the topmost UI object under the mouse (or its nearest handling parent).</summary>
        static void Hover()
        {
            GameObject top = null;
            Vector3 m = Input.mousePosition;
            foreach (GameObject go in gos)
                if (!go.destroyed && go.activeInHierarchy && !go.IsAsset && (top == null || go.id > top.id)
                    && go.comps.Exists(c => c is UI.Graphic || c is UI.Selectable || c is IPointerEnterHandler || c is IPointerExitHandler))
                {
                    var rt = (RectTransform)go.transform;
                    Vector3 p = rt.position, s = rt.lossyScale;
                    if (Math.Abs(m.x - p.x) <= Math.Abs(rt.sizeDelta.x * s.x) / 2 && Math.Abs(m.y - p.y) <= Math.Abs(rt.sizeDelta.y * s.y) / 2) top = go;
                }
            while (top != null && !top.comps.Exists(c => c is IPointerEnterHandler || c is IPointerExitHandler))
                top = top.transform.parent?.gameObject;
            if (top == hovered) return;
            GameObject old = hovered;
            hovered = top;
            var data = new PointerEventData(null);
            if (old != null && !old.destroyed)
                foreach (Component c in old.comps.ToArray())
                    if (c is IPointerExitHandler h) Catch(() => h.OnPointerExit(data));
            if (top != null)
                foreach (Component c in top.comps.ToArray())
                    if (c is IPointerEnterHandler h) Catch(() => h.OnPointerEnter(data));
        }

        internal static void Catch(Action a)
        {
            try { a(); }
            catch (Exception e) { Log(e); }
        }
    }
}
