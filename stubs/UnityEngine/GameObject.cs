// Stand-in for the Unity engine's GameObject: name, active state, components, SendMessage and GameObject.Find.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        readonly Transform tr;
        bool active = true;
        internal bool assetRoot;   // root of a prefab asset (EngineHost.CreatePrefab)
        internal bool keepOnLoad;  // DontDestroyOnLoad

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool sceneRoot)
        {
            SetName(name);
            tr = new Transform();
            tr.go = this;
            components.Add(tr);
            if (sceneRoot) EngineHost.roots.Add(this);
        }

        public Transform transform { get { return tr; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = tr; t != null; t = t.parentT)
                    if (!t.go.active) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value) EngineHost.Wake(this);
            else EngineHost.StopInactiveCoroutines();
        }

        internal void SetActiveRaw(bool value) { active = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) return tr;
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
                throw new ArgumentException("AddComponent: not a component type: " + componentType);
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.go = this;
            components.Add(c);
            EngineHost.Wake(this);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components)
                if (c is T t) list.Add(t);
            return list.ToArray();
        }

        // Self first, then children depth first; objects inactive in the hierarchy are skipped.
        public T GetComponentInChildren<T>()
        {
            T[] all = Collect<T>(false, true);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Collect<T>(includeInactive, false); }

        T[] Collect<T>(bool includeInactive, bool firstOnly)
        {
            List<T> list = new List<T>();
            Walk(this, includeInactive || activeInHierarchy, includeInactive, list, firstOnly);
            return list.ToArray();
        }

        static void Walk<T>(GameObject g, bool parentActive, bool includeInactive, List<T> list, bool firstOnly)
        {
            bool act = parentActive && g.active;
            if (!includeInactive && !act) return;
            foreach (Component c in g.components)
                if (c is T t) { list.Add(t); if (firstOnly) return; }
            foreach (Transform child in g.tr.children)
            {
                Walk(child.go, act, includeInactive, list, firstOnly);
                if (firstOnly && list.Count > 0) return;
            }
        }

        // Calls the method of that name (any access) on every MonoBehaviour of the object.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
            {
                if (!(c is MonoBehaviour) || c.destroyed) continue;
                MethodInfo m = EngineHost.FindMessageMethod(c.GetType(), methodName, value);
                // When no MonoBehaviour has the method, the call is skipped silently in this stub.
                // Unity's default SendMessage uses RequireReceiver and logs an error when nothing
                // receives the message.
                if (m == null) continue;
                EngineHost.SafeCall(c, m, m.GetParameters().Length == 0 ? null : new object[] { value });
            }
        }

        // Active scene objects only: "A/B/C" is a path from a root object, a bare name matches anywhere.
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.IndexOf('/') >= 0)
            {
                string[] parts = name.Trim('/').Split('/');
                foreach (GameObject root in EngineHost.roots)
                {
                    if (root.destroyed || !root.active || root.name != parts[0]) continue;
                    Transform t = root.tr;
                    for (int i = 1; i < parts.Length && t != null; i++)
                        t = t.ActiveChild(parts[i]);
                    if (t != null) return t.go;
                }
                return null;
            }
            foreach (GameObject root in EngineHost.roots)
            {
                GameObject found = FindActive(root, name);
                if (found != null) return found;
            }
            return null;
        }

        static GameObject FindActive(GameObject g, string name)
        {
            if (g.destroyed || !g.active) return null;
            if (g.name == name) return g;
            foreach (Transform child in g.tr.children)
            {
                GameObject found = FindActive(child.go, name);
                if (!ReferenceEquals(found, null)) return found;
            }
            return null;
        }
    }
}
