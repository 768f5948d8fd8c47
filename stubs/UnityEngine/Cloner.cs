// Stand-in for the Unity engine's prefab instantiation: a deep copy of a GameObject tree, references into the tree pointed at the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        // Copies the tree of `root` into a new live scene root; returns the copy of `want` (a component) or of the root.
        internal static Object CloneRoot(GameObject root, Component want)
        {
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<Component> pairs = new List<Component>();
            GameObject copy = CopyTree(root, map, pairs);
            copy.name = root.name + "(Clone)";
            foreach (Component src in pairs) CopyFields(src, (Component)map[src], map);
            EngineHost.roots.Add(copy);
            copy.transform.localPos = root.transform.position;
            copy.transform.localScl = root.transform.WorldScale;
            EngineHost.Wake(copy); // Awake of the copy runs inside Instantiate
            return want == null ? copy : (Object)map[want];
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map, List<Component> pairs)
        {
            GameObject dst = new GameObject(src.name, false);
            if (!src.activeSelf) dst.SetActiveRaw(false);
            map[src] = dst;
            Transform st = src.transform, dt = dst.transform;
            map[st] = dt;
            dt.localPos = st.localPos; dt.localScl = st.localScl; dt.euler = st.euler;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component d = (Component)Activator.CreateInstance(c.GetType(), true);
                d.go = dst;
                dst.components.Add(d);
                map[c] = d;
                pairs.Add(c);
            }
            foreach (Transform child in st.children)
            {
                GameObject cc = CopyTree(child.go, map, pairs);
                cc.transform.parentT = dt;
                dt.children.Add(cc.transform);
            }
            return dst;
        }

        // Instance fields of the class chain below Component (public and private).
        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            foreach (FieldInfo f in Fields(src.GetType()))
                f.SetValue(dst, CopyValue(f.GetValue(src), map));
        }

        static FieldInfo[] Fields(Type type)
        {
            lock (fieldCache)
            {
                if (fieldCache.TryGetValue(type, out FieldInfo[] cached)) return cached;
                List<FieldInfo> list = new List<FieldInfo>();
                for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
                    list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
                return fieldCache[type] = list.ToArray();
            }
        }

        // Engine objects inside the copied tree map to their copies; arrays, lists and dictionaries are
        // copied so the clone does not share them with the prefab; anything else is shared.
        static object CopyValue(object v, Dictionary<object, object> map)
        {
            if (v == null || v is string || v.GetType().IsValueType) return v;
            if (v is Object) return map.TryGetValue(v, out object mapped) ? mapped : v;
            if (v is Array arr)
            {
                Array a = (Array)arr.Clone();
                if (!arr.GetType().GetElementType().IsValueType && arr.Rank == 1)
                    for (int i = 0; i < a.Length; i++) a.SetValue(CopyValue(arr.GetValue(i), map), i);
                return a;
            }
            Type type = v.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object e in (IList)v) list.Add(CopyValue(e, map));
                return list;
            }
            if (v is IDictionary dict && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                IDictionary d = (IDictionary)Activator.CreateInstance(type);
                foreach (DictionaryEntry e in dict) d[CopyValue(e.Key, map)] = CopyValue(e.Value, map);
                return d;
            }
            return v;
        }
    }
}
