// Stand-in for the Unity engine's player loop and scene manager: the host's API (scenes, prefabs, frames, input) and the engine's internal bookkeeping.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();   // scene roots, in order
        static readonly List<GameObject> assets = new List<GameObject>();           // prefab roots
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        static readonly List<Object> pendingDestroys = new List<Object>();
        static string pendingLevel;
        static int building;
        static readonly List<CoroutineRun> coroutines = new List<CoroutineRun>();
        static readonly List<InvokeRun> invokes = new List<InvokeRun>();
        static readonly Dictionary<Type, MethodInfo[]> lifecycle = new Dictionary<Type, MethodInfo[]>();
        internal static double time;
        internal static float deltaTime;
        internal static int frameCount;
        internal static string levelName = "";
        static string prefsPath = "playerprefs.json";

        public static System.Action<string> Output { get; set; } = Console.WriteLine;
        public static bool QuitRequested { get; internal set; }
        public static RuntimePlatform Platform { get; set; } = RuntimePlatform.WindowsPlayer;
        public static string PrefsPath { get { return prefsPath; } set { prefsPath = value; PlayerPrefs.Forget(); } }

        // Live scene roots (a snapshot).
        public static IList<GameObject> Roots
        {
            get { List<GameObject> l = new List<GameObject>(); foreach (GameObject g in roots) if (!g.destroyed) l.Add(g); return l; }
        }

        public static void Reset()
        {
            foreach (GameObject g in roots) MarkDestroyed(g);
            foreach (GameObject g in assets) MarkDestroyed(g);
            roots.Clear(); assets.Clear(); scenes.Clear(); resources.Clear(); pendingDestroys.Clear();
            coroutines.Clear(); invokes.Clear();
            pendingLevel = null; building = 0;
            time = 0; deltaTime = 0; frameCount = 0; levelName = "";
            QuitRequested = false;
            Platform = RuntimePlatform.WindowsPlayer;
            Input.Reset();
            Resources.Reset();
            PlayerPrefs.Forget();
        }

        public static void RegisterScene(string name, System.Action build) { scenes[name] = build; }
        public static void RegisterResource(string path, Object asset) { resources[path] = asset; }

        public static GameObject CreatePrefab(string name)
        {
            GameObject g = new GameObject(name, false);
            g.assetRoot = true;
            assets.Add(g);
            return g;
        }

        public static void LoadSceneNow(string name)
        {
            pendingLevel = null;
            ApplyLoad(name);
        }

        public static void Frame(float deltaTime)
        {
            frameCount++;
            EngineHost.deltaTime = deltaTime;
            time += deltaTime;
            Input.Advance();

            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject r in roots.ToArray()) CollectLive(r, live);
            foreach (MonoBehaviour b in live)
            {
                if (b.started || !Runnable(b)) continue;
                b.started = true;
                MethodInfo start = Lifecycle(b.GetType())[1];
                if (start == null) continue;
                object r = SafeCall(b, start, null);
                if (r is IEnumerator e) StartCoroutine(b, e);
            }
            foreach (MonoBehaviour b in live)
            {
                MethodInfo update = Lifecycle(b.GetType())[2];
                if (update != null && b.started && Runnable(b)) SafeCall(b, update, null);
            }

            foreach (CoroutineRun c in coroutines.ToArray())
            {
                if (!coroutines.Contains(c)) continue;
                if (!c.OwnerAlive) { Finish(c); continue; }
                if (c.Due) { c.Step(); if (c.handle.done) coroutines.Remove(c); }
            }
            foreach (InvokeRun inv in invokes.ToArray())
            {
                if (Object.IsNull(inv.target)) { invokes.Remove(inv); continue; }
                if (frameCount <= inv.frame || time + 1e-6 < inv.at) continue;
                invokes.Remove(inv);
                MethodInfo m = FindMethod(inv.target.GetType(), inv.method, mi => mi.GetParameters().Length == 0);
                if (m != null) SafeCall(inv.target, m, null);
                else Output?.Invoke("Trying to Invoke method: " + inv.target.GetType().Name + "." + inv.method + " couldn't be called.");
            }

            FlushDestroys();
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                ApplyLoad(level);
            }
        }

        // Mouse state for the next frame: screen pixels (0,0 bottom-left), button 0 held.
        public static void SetMouse(float x, float y, bool leftDown) { Input.SetPending(x, y, leftDown); }
        public static void SetMouseRight(bool down) { Input.SetPendingRight(down); }

        // ---- engine internals ----

        internal static void RequestLoad(string name) { pendingLevel = name; }

        static void ApplyLoad(string name)
        {
            FlushDestroys();
            foreach (GameObject r in roots.ToArray())
                if (!r.keepOnLoad) { MarkDestroyed(r); roots.Remove(r); }
            levelName = name;
            if (scenes.TryGetValue(name, out Action build))
            {
                building++;
                try { build(); }
                finally { building--; }
            }
            else Output?.Invoke("LoadLevel: no scene registered as '" + name + "'");
            foreach (GameObject r in roots.ToArray()) Wake(r);
        }

        internal static bool IsAsset(GameObject g)
        {
            Transform t = g.transform;
            while (t.parentT != null) t = t.parentT;
            return t.go.assetRoot;
        }

        internal static void RequestDestroy(Object obj)
        {
            if (Object.IsNull(obj)) return;
            GameObject g = obj as GameObject ?? (obj as Component)?.gameObject;
            if (!ReferenceEquals(g, null) && IsAsset(g)) { Output?.Invoke("Destroying assets is not permitted: " + obj.name); return; }
            pendingDestroys.Add(obj);
        }

        static void FlushDestroys()
        {
            while (pendingDestroys.Count > 0)
            {
                Object[] list = pendingDestroys.ToArray();
                pendingDestroys.Clear();
                foreach (Object o in list) DestroyNow(o);
            }
        }

        static void DestroyNow(Object o)
        {
            // Unlike Unity, destroying here calls no OnDestroy on the scripts; it only unlinks the
            // object and sets the destroyed flags.
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                Transform t = g.transform;
                if (t.parentT != null) { t.parentT.children.Remove(t); t.parentT = null; }
                else roots.Remove(g);
                MarkDestroyed(g);
            }
            else if (o is Transform) Output?.Invoke("Can't destroy Transform component of '" + o.name + "'.");
            else if (o is Component c)
            {
                c.gameObject?.components.Remove(c);
                c.destroyed = true;
            }
            else o.destroyed = true;
        }

        static void MarkDestroyed(GameObject g)
        {
            g.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
            foreach (Transform child in g.transform.children) MarkDestroyed(child.go);
        }

        // Awake of every not yet awoken MonoBehaviour under g, if g is a live, active scene object.
        internal static void Wake(GameObject g)
        {
            if (building > 0 || Object.IsNull(g) || IsAsset(g) || !g.activeInHierarchy) return;
            WakeTree(g);
        }

        static void WakeTree(GameObject g)
        {
            if (g.destroyed || !g.activeInHierarchy) return;
            foreach (Component c in g.components.ToArray())
            {
                if (!(c is MonoBehaviour b) || b.awoken || b.destroyed || !g.activeInHierarchy) continue;
                b.awoken = true;
                MethodInfo awake = Lifecycle(b.GetType())[0];
                if (awake != null) SafeCall(b, awake, null);
            }
            foreach (Transform child in g.transform.children.ToArray()) WakeTree(child.go);
        }

        static void CollectLive(GameObject g, List<MonoBehaviour> live)
        {
            if (g.destroyed || !g.activeSelf) return;
            foreach (Component c in g.components.ToArray())
            {
                if (!(c is MonoBehaviour b) || b.destroyed) continue;
                if (!b.awoken) { b.awoken = true; MethodInfo awake = Lifecycle(b.GetType())[0]; if (awake != null) SafeCall(b, awake, null); }
                live.Add(b);
            }
            foreach (Transform child in g.transform.children.ToArray()) CollectLive(child.go, live);
        }

        static bool Runnable(MonoBehaviour b)
        {
            return !b.destroyed && b.enabled && b.gameObject != null && b.gameObject.activeInHierarchy;
        }

        // [Awake, Start, Update] of a script class: private or public, found through its class chain.
        static MethodInfo[] Lifecycle(Type t)
        {
            if (lifecycle.TryGetValue(t, out MethodInfo[] ms)) return ms;
            Func<MethodInfo, bool> noArgs = m => m.GetParameters().Length == 0;
            // Only these three are looked up for the frame loop, so unlike Unity's player loop it
            // calls no LateUpdate, FixedUpdate or OnEnable.
            ms = new[] { FindMethod(t, "Awake", noArgs), FindMethod(t, "Start", noArgs), FindMethod(t, "Update", noArgs) };
            lifecycle[t] = ms;
            return ms;
        }

        internal static MethodInfo FindMethod(Type type, string name, Func<MethodInfo, bool> accept)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsGenericMethodDefinition && accept(m)) return m;
            return null;
        }

        // SendMessage target: with an argument prefer a one-parameter method that takes it, else a parameterless one.
        internal static MethodInfo FindMessageMethod(Type type, string name, object value)
        {
            Func<MethodInfo, bool> one = m =>
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length != 1) return false;
                Type pt = ps[0].ParameterType;
                return value == null ? !pt.IsValueType || Nullable.GetUnderlyingType(pt) != null : pt.IsInstanceOfType(value);
            };
            Func<MethodInfo, bool> none = m => m.GetParameters().Length == 0;
            return value != null
                ? FindMethod(type, name, one) ?? FindMethod(type, name, none)
                : FindMethod(type, name, none) ?? FindMethod(type, name, one);
        }

        // Script code runs as in Unity: an exception is printed and the frame goes on.
        internal static object SafeCall(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null); }
            catch (Exception e) { Output?.Invoke("Exception in " + m.DeclaringType?.Name + "." + m.Name + ": " + e); return null; }
        }

        // ---- coroutines and Invoke ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (owner.gameObject != null && !owner.gameObject.activeInHierarchy)
            {
                Output?.Invoke("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            CoroutineRun c = new CoroutineRun(owner, routine);
            c.Step();
            if (!c.handle.done)
            {
                if (c.OwnerAlive) coroutines.Add(c);
                else c.handle.done = true;
            }
            return c.handle;
        }

        static void Finish(CoroutineRun c) { c.handle.done = true; coroutines.Remove(c); }

        // Coroutines die with their object, and when their object becomes inactive.
        internal static void StopInactiveCoroutines()
        {
            foreach (CoroutineRun c in coroutines.ToArray())
                if (!c.OwnerAlive) Finish(c);
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float seconds)
        {
            invokes.Add(new InvokeRun { target = target, method = method, at = time + seconds, frame = frameCount });
        }

        sealed class InvokeRun
        {
            public MonoBehaviour target;
            public string method;
            public double at;
            public int frame;
        }

        sealed class CoroutineRun
        {
            readonly MonoBehaviour owner;
            readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public readonly Coroutine handle = new Coroutine();
            double resumeAt;
            int frame;
            Coroutine waitFor;

            public CoroutineRun(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

            public bool OwnerAlive
            {
                get { return !owner.destroyed && (owner.gameObject == null || owner.gameObject.activeInHierarchy); }
            }

            public bool Due
            {
                get { return frameCount > frame && time + 1e-6 >= resumeAt && (waitFor == null || waitFor.done); }
            }

            // Runs to the next yield: WaitForSeconds waits, a nested IEnumerator runs inside, null (or anything else) waits a frame.
            public void Step()
            {
                waitFor = null;
                while (stack.Count > 0)
                {
                    IEnumerator top = stack.Peek();
                    bool more;
                    try { more = top.MoveNext(); }
                    catch (Exception e) { Output?.Invoke("Exception in coroutine of " + owner.GetType().Name + ": " + e); break; }
                    if (!more) { stack.Pop(); continue; }
                    object y = top.Current;
                    if (y is IEnumerator nested) { stack.Push(nested); continue; }
                    frame = frameCount;
                    resumeAt = y is WaitForSeconds w ? time + w.seconds : 0;
                    waitFor = y as Coroutine;
                    return;
                }
                handle.done = true;
            }
        }
    }
}
