using UnityEngine;
using System.Collections.Generic;
using MiniJSON;

/// <summary>
/// LoadScene's controller: logs in once the lobby link is up, unless the player logged out
/// (bZhuXiao), and shows the update prompt of 10_0.
/// </summary>
public class UILoading : MonoBehaviour {

	public static bool bZhuXiao = false;

	public GameObject obj_update;
	public UILabel lab_update;

	private string updateUrl;
	private bool bSend = false;

	void Update () {
		if (bSend || bZhuXiao || DontDestroy.game == null || !DontDestroy.game.socket.isConnected)
			return;
		bSend = true;
		Login(DontDestroy.game);
	}

	/// <summary>
	/// A saved phone and password log in through the platform, whose token goes to SendLogin; a
	/// failed platform login goes to LoginScene. Without a phone the saved uid logs in as a guest
	/// (uid 0 makes the server create one).
	/// </summary>
	public static void Login(Game game){
		SaveObj save = Game.role.saveObj;
		if (save.phone == 0 || string.IsNullOrEmpty(save.pw)) {
			HandleMessage.SendYouKeLogin(game);
			return;
		}
		int token = PlamLogin(save.phone, save.pw);
		if (token == 0) {
			bZhuXiao = true;
			Application.LoadLevel("LoginScene");
			return;
		}
		HandleMessage.SendLogin(game, token);
	}

	/// <summary>
	/// The platform login with an MD5 password; returns the token, 0 on any refusal (shown as a
	/// tip).
	/// </summary>
	public static int PlamLogin(long phone, string md5_pw){
		string result = net.GHttp.getStrByUrl(Game.plamUrl + "&handler=login&sid=" + Game.gameId + "&username=" + phone + "&password=" + md5_pw);
		Dictionary<string,object> json = result == null ? null : Json.Deserialize(result) as Dictionary<string,object>;
		if (json == null) {
			DontDestroy.ShowTips("网络连接失败,请您稍候重试.");
			return 0;
		}
		string code = json["code"].ToString();
		if (!code.Equals("1000")) {
			DontDestroy.ShowTips("登陆失败,code:" + code);
			return 0;
		}
		Dictionary<string,object> data = json["data"] as Dictionary<string,object>;
		Game.role.userid = phone;
		Game.role.loginRand = int.Parse(data["token"].ToString());
		return Game.role.loginRand;
	}

	public void ShowUpdateApp(string url, string tell){
		updateUrl = url;
		obj_update.SetActive(true);
		lab_update.text = tell;
	}

	public void ClickOnUpdate(){
		Application.OpenURL(updateUrl);
	}
}
