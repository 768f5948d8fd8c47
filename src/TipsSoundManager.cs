/*
 * Plays named notice sounds and is kept across scene loads; "msgtips" is registered in Start.
 * Sound plays only when the saved openVoice setting is 0. Unknown names, and calls made before
 * Start, play nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class TipsSoundManager : MonoBehaviour {
	
	public AudioClip msgtips;
	
	private Dictionary<string, AudioClip> soundMap = new Dictionary<string, AudioClip>();
	
	void Awake(){
		DontDestroyOnLoad(this);
	}
	
	void Start () {
		soundMap.Add("msgtips",msgtips);
	}
	
	public void PlaySound(string sound)
	{
		if(Game.role.saveObj.openVoice != 0)
			return ;
		
		if (soundMap.ContainsKey(sound))
		{
			NGUITools.PlaySound(soundMap[sound]);
		}
	}

}
