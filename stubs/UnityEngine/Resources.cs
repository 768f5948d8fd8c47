// Stand-in for the Unity engine's Resources: the assets the host registered, blank textures and sounds for the art and music that are absent.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> blanks = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            if (EngineHost.resources.TryGetValue(path, out Object asset) && !Object.IsNull(asset))
                return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
            Object blank;
            if (!blanks.TryGetValue(path, out blank))
            {
                // Missing Texture/ or Music/ paths give a cached blank Texture or AudioClip here;
                // Unity returns null for any asset it cannot find.
                if (path.StartsWith("Texture/", StringComparison.Ordinal)) blank = new Texture();
                else if (path.StartsWith("Music/", StringComparison.Ordinal)) blank = new AudioClip();
                else return null;
                blank.name = path;
                blanks[path] = blank;
            }
            return systemTypeInstance.IsInstanceOfType(blank) ? blank : null;
        }

        internal static void Reset() { blanks.Clear(); }
    }
}
