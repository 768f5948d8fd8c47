// Stand-in for NGUI's NGUITools: PlaySound prints the clip's name instead of playing it.
using UnityEngine;

public static class NGUITools
{
    public static AudioSource PlaySound(AudioClip clip)
    {
        if (clip != null) EngineHost.Output?.Invoke("PlaySound " + clip.name);
        return null;
    }
}
