// Stand-in for the Unity engine's Object: a name, "fake null" after Destroy, Destroy (end of frame), DontDestroyOnLoad, Instantiate (deep copy).
using System;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661 // == is Unity's null check; Equals/GetHashCode stay reference based
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public string name { get { return GetName(); } set { SetName(value); } }
        internal virtual string GetName() { return objectName; }
        internal virtual void SetName(string value) { objectName = value ?? ""; }

        // A destroyed object compares equal to null, as in Unity.
        internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }

        // Takes effect at the end of the frame; null (or already destroyed) is a no-op.
        public static void Destroy(Object obj) { EngineHost.RequestDestroy(obj); }

        // Keeps the whole root object (of a GameObject or of a component's object) across level loads.
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (IsNull(go)) return;
            Transform t = go.transform;
            while (t.parentT != null) t = t.parentT;
            t.gameObject.keepOnLoad = true;
        }

        public static Object Instantiate(Object original)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go) return Cloner.CloneRoot(go, null);
            if (original is Component c) return Cloner.CloneRoot(c.gameObject, c);
            Object copy = (Object)original.MemberwiseClone(); // Texture, AudioClip: a new asset object
            copy.destroyed = false;
            copy.name = original.name + "(Clone)";
            return copy;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
    }
#pragma warning restore CS0660, CS0661
}
