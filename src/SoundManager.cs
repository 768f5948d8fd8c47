/*
 * Plays voice clips from Resources under Music/GameScene, choosing a male or female folder. When
 * no name is given, it derives one from the played cards. Loaded clips are cached by name.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundManager : MonoBehaviour {
	private Dictionary<string, AudioClip> soundMap = new Dictionary<string, AudioClip>();

	public void PlaySound(string sound, List<int> cards, int isex){
		string sexFile = "nv/";
		if(isex == 1){
			sexFile = "nan/";
		}
		// An empty list is a pass with a random variant; one or two cards voice the rank of the
		// first card, such as "one_13"; more cards pick a random variant.
		if(string.IsNullOrEmpty(sound) && cards != null){
			if(cards.Count == 0){
				int random = CommonUtils.getRandom(1, 100);
				if(random < 30){
					sound = "not_1";
				}else if(random < 70){
					sound = "not_2";
				}else{
					sound = "not_3";
				}
			}else if(cards.Count == 1){
				int cardNum = GameUtils.getRealCardNum(cards[0]);
				sound = "one_" + cardNum;
			}else if(cards.Count == 2){
				int cardNum = GameUtils.getRealCardNum(cards[0]);
				sound = "double_" + cardNum;
			}else if(cards.Count > 2 && string.IsNullOrEmpty(sound)){
				int random = CommonUtils.getRandom(1, 100);
				if(random < 40){
					sound = "bigger_1";
				}else if(random < 70){
					sound = "bigger_2";
				}else{
					sound = "bigger_3";
				}
			}
		}
		// No name (none given, no cards) plays nothing.
		if(!string.IsNullOrEmpty(sound)){
			PlaySound(sexFile+sound);
		}
	}
	
	public void PlaySound(string sound) {
		// Any nonzero openVoice setting mutes all sounds.
		if(Game.role.saveObj.openVoice != 0) return ;
		AudioClip clip = null;
		if(!soundMap.ContainsKey(sound)){
			clip = Resources.Load("Music/GameScene/"+sound, typeof (AudioClip)) as AudioClip;
			// A clip that fails to load is not cached, so it is looked up again next time.
			if(clip != null ){
				soundMap.Add(sound, clip);
			}
		}else{
			clip = soundMap[sound];
		}
		NGUITools.PlaySound(clip);
	}
}
