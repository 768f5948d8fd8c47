// Stand-in for the Unity engine's Vector3, Color, Mathf and Space: plain values, only the members the client uses.
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 back { get { return new Vector3(0, 0, -1); } }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }

        internal static Vector3 Add(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        internal static Vector3 Sub(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        internal static Vector3 Mul(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        // Component-wise a / b; where b is 0 the component of `fallback` is kept.
        internal static Vector3 Div(Vector3 a, Vector3 b, Vector3 fallback)
        {
            return new Vector3(b.x == 0 ? fallback.x : a.x / b.x, b.y == 0 ? fallback.y : a.y / b.y, b.z == 0 ? fallback.z : a.z / b.z);
        }
    }

    public struct Color
    {
        /// <summary>
        /// The channels are internal in this stub, so client code cannot read or set them. In
        /// Unity, r, g, b and a are public fields.
        /// </summary>
        internal float r, g, b, a;

        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color magenta { get { return new Color(1, 0, 1, 1); } }
    }

    public static class Mathf
    {
        public static int Abs(int value) { return System.Math.Abs(value); }
        public static float Abs(float f) { return System.Math.Abs(f); }
    }

    /// <summary>
    /// Only Self is defined in this stub, while Unity's Space also has World.
    /// </summary>
    public enum Space { Self = 1 }
}
