using UnityEngine;
using System.Collections;

/// <summary>
/// The start object, kept across scenes: it loads the saved settings into Game.role.saveObj,
/// opens the lobby link (DontDestroy.game), shows the global tips and plays the background music.
/// The same object carries Game, HandleMessage, AudioSource, AudioListener and TipsSoundManager.
/// </summary>
public class DontDestroy : MonoBehaviour {

	public static Game game;
	public Tips tips;

	private static DontDestroy instance;

	void Awake () {
		instance = this;
		DontDestroyOnLoad(gameObject);
		// The keys are the ones the other screens write; a missing key keeps the default.
		SaveObj save = Game.role.saveObj;
		long.TryParse(PlayerPrefs.GetString("data_uid", "0"), out save.uid);
		long.TryParse(PlayerPrefs.GetString("data_phone", "0"), out save.phone);
		save.pw = PlayerPrefs.GetString("data_pw", "");
		save.sreverId = PlayerPrefs.GetInt("set_serverid", 0);
		save.bYinShen = PlayerPrefs.GetInt("set_yinshen", 0);
		save.openMusic = PlayerPrefs.GetInt("set_music", 0);
		save.openVoice = PlayerPrefs.GetInt("set_yinxiao", 0);
		save.beforqu = PlayerPrefs.GetInt("set_beforqu", 0);
		GetComponent<AudioSource>().volume = PlayerPrefs.GetInt("set_soundvalue", 100) / 100f;
		if (save.openMusic == 0) {
			PlayBGMusic();
		} else {
			CloseBGMusic();
		}

		game = GetComponent<Game>();
		game.setPlamUrl();
		game.initLoginSocket(game.host, Game.ServerPort);
	}

	/// <summary>
	/// Queues the text in the global tip window.
	/// </summary>
	public static void ShowTips(string text){
		instance.tips.gameObject.SetActive(true);
		instance.tips.ShowWordTips(text);
	}

	/// <summary>
	/// Reopens the lobby link after Game.reConnection closed it and logs in again once it is up.
	/// Before any role has logged in, the loading screen logs in instead.
	/// </summary>
	public void ReLogin(){
		game.initLoginSocket(game.host, Game.ServerPort);
		if (Game.role.roleObj != null) {
			StartCoroutine(SendReLogin());
		}
	}

	IEnumerator SendReLogin(){
		while (!game.socket.isConnected) {
			yield return new WaitForSeconds(0.2f);
		}
		HandleMessage.SendReLogin(game);
	}

	public void PlayBGMusic(){
		GetComponent<AudioSource>().enabled = true;
	}

	public void CloseBGMusic(){
		GetComponent<AudioSource>().enabled = false;
	}
}
