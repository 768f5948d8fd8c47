// Stand-in for the Unity engine's Transform: the hierarchy, local/world position and scale (no rotation maths), Find by relative path.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPos;
        internal Vector3 localScl = new Vector3(1, 1, 1);
        internal Vector3 euler;   // Rotate only records the angles

        internal Transform() { }

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Vector3 localScale { get { return localScl; } set { localScl = value; } }

        public Vector3 position
        {
            get { return parentT == null ? localPos : Vector3.Add(parentT.position, Vector3.Mul(parentT.WorldScale, localPos)); }
            set { localPos = parentT == null ? value : Vector3.Div(Vector3.Sub(value, parentT.position), parentT.WorldScale, value); }
        }

        internal Vector3 WorldScale { get { return parentT == null ? localScl : Vector3.Mul(parentT.WorldScale, localScl); } }

        // Setting the parent keeps the world position and scale, as Unity does.
        public Transform parent
        {
            get { return parentT; }
            set
            {
                Transform np = IsNull(value) ? null : value;
                if (np == parentT) return;
                for (Transform t = np; t != null; t = t.parentT)
                    if (t == this) return; // would make a cycle
                Vector3 wp = position, ws = WorldScale;
                if (parentT != null) parentT.children.Remove(this);
                else EngineHost.roots.Remove(go);
                parentT = np;
                if (np != null) np.children.Add(this);
                else EngineHost.roots.Add(go);
                localPos = np == null ? wp : Vector3.Div(Vector3.Sub(wp, np.position), np.WorldScale, wp);
                localScl = np == null ? ws : Vector3.Div(ws, np.WorldScale, ws);
                if (go.activeInHierarchy) EngineHost.Wake(go);
                else EngineHost.StopInactiveCoroutines();
            }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        // Relative path ("a/b"), inactive children included.
        public Transform Find(string name)
        {
            if (name == null) return null;
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform c in t.children)
                    if (c.go.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public Transform FindChild(string name) { return Find(name); }

        internal Transform ActiveChild(string name)
        {
            foreach (Transform c in children)
                if (c.go.activeSelf && c.go.name == name) return c;
            return null;
        }

        /// <summary>
        /// The relativeTo argument is ignored and the angles are only summed, whereas Unity turns
        /// the object about its local or world axes as relativeTo says.
        /// </summary>
        public void Rotate(Vector3 eulers, Space relativeTo) { euler = Vector3.Add(euler, eulers); }
        public void Rotate(Vector3 eulers) { euler = Vector3.Add(euler, eulers); }

        // No rotation is modelled, so the move is along the world axes.
        public void Translate(float x, float y, float z) { position = Vector3.Add(position, new Vector3(x, y, z)); }
    }
}
