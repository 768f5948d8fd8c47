// Stand-in for the Unity engine's Texture, AudioClip, AudioSource and AudioListener: blank assets and plain audio state, nothing is drawn or played.
namespace UnityEngine
{
    public class Texture : Object
    {
        internal int w = 2, h = 2;   // a blank texture; 2 x 2 keeps aspect ratios finite
        public int width { get { return w; } }
        public int height { get { return h; } }
    }

    public sealed class AudioClip : Object { }

    public sealed class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;
        public AudioClip clip { get; set; }
    }

    public sealed class AudioListener : Behaviour { }
}
