// Stand-in for the Unity engine's Camera, Ray, Physics.Raycast and colliders: a screen point hits the front-most enabled BoxCollider whose world rectangle holds it.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        // The first active, enabled Camera under the root named like the loaded level, else the first active one anywhere.
        public static Camera main
        {
            get
            {
                Camera any = null;
                foreach (GameObject root in EngineHost.roots)
                    foreach (Camera c in root.GetComponentsInChildren<Camera>())
                    {
                        if (!c.enabled) continue;
                        if (root.name == Application.loadedLevelName) return c;
                        if (any == null) any = c;
                    }
                return any;
            }
        }

        // Screen point (x, y) is the world point (x - 640, y - 360).
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0) };
        }
    }

    public struct Ray
    {
        internal Vector3 origin;
    }

    public struct RaycastHit
    {
        internal Collider hitCollider;
        public Collider collider { get { return hitCollider; } }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);
    }

    public static class Physics
    {
        // Front-most = smallest world z, then the last one in hierarchy order.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            BoxCollider best = null;
            float bestZ = 0;
            List<BoxCollider> all = new List<BoxCollider>();
            foreach (GameObject root in EngineHost.roots) all.AddRange(root.GetComponentsInChildren<BoxCollider>());
            foreach (BoxCollider b in all)
            {
                if (!b.enabled) continue;
                Vector3 p = b.transform.position, s = b.transform.WorldScale, c = b.center, size = b.size;
                float cx = p.x + c.x, cy = p.y + c.y, hw = System.Math.Abs(size.x * s.x) / 2, hh = System.Math.Abs(size.y * s.y) / 2;
                if (System.Math.Abs(ray.origin.x - cx) > hw || System.Math.Abs(ray.origin.y - cy) > hh) continue;
                float z = p.z + c.z;
                if (best == null || z <= bestZ) { best = b; bestZ = z; }
            }
            if (best == null) return false;
            hitInfo.hitCollider = best;
            return true;
        }
    }
}
