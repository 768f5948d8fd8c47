// Stand-in for the Unity engine's Application, Screen, Time and Debug: level loading, platform, URLs, screen size, frame time, log lines.
namespace UnityEngine
{
    public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public static class Application
    {
        public static string loadedLevelName { get { return EngineHost.levelName; } }
        public static RuntimePlatform platform { get { return EngineHost.Platform; } }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

        // Applied at the end of the frame: roots not kept by DontDestroyOnLoad go, then the scene's builder runs.
        public static void LoadLevel(string name) { EngineHost.RequestLoad(name); }
        public static void OpenURL(string url) { EngineHost.Output?.Invoke("OpenURL " + url); }
        public static void Quit() { EngineHost.QuitRequested = true; }
    }

    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public static class Time
    {
        public static float time { get { return (float)EngineHost.time; } }
        public static float deltaTime { get { return EngineHost.deltaTime; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Print("", message); }
        public static void LogWarning(object message) { Print("Warning: ", message); }
        public static void LogError(object message) { Print("Error: ", message); }
        static void Print(string prefix, object message) { EngineHost.Output?.Invoke(prefix + (message == null ? "Null" : message.ToString())); }
    }
}
