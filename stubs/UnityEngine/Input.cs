// Stand-in for the Unity engine's Input: the mouse as the host sets it (EngineHost.SetMouse); no keyboard.
namespace UnityEngine
{
    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        static Vector3 position, pendingPosition;
        static readonly bool[] held = new bool[2], wasHeld = new bool[2], pending = new bool[2];

        public static Vector3 mousePosition { get { return position; } }
        public static bool GetMouseButton(int button) { return Valid(button) && held[button]; }
        public static bool GetMouseButtonDown(int button) { return Valid(button) && held[button] && !wasHeld[button]; }
        public static bool GetMouseButtonUp(int button) { return Valid(button) && !held[button] && wasHeld[button]; }
        public static bool GetKeyDown(KeyCode key) { return false; }

        static bool Valid(int button) { return button == 0 || button == 1; }

        internal static void SetPending(float x, float y, bool leftDown) { pendingPosition = new Vector3(x, y, 0); pending[0] = leftDown; }
        internal static void SetPendingRight(bool down) { pending[1] = down; }

        // Start of a frame: the pending state becomes current; Down/Up hold for the first frame after a change.
        internal static void Advance()
        {
            position = pendingPosition;
            for (int i = 0; i < 2; i++) { wasHeld[i] = held[i]; held[i] = pending[i]; }
        }

        internal static void Reset()
        {
            position = pendingPosition = new Vector3(0, 0, 0);
            for (int i = 0; i < 2; i++) held[i] = wasHeld[i] = pending[i] = false;
        }
    }
}
