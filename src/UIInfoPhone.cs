/*
 * Phone-binding panel opened from MainInfo. ClickOnHas and ClickOnHasNO hide or show the register
 * section, choosing between binding an existing account and registering a new one. ClickOnOK
 * validates the phone and password, hashes the password and calls the platform URL with the
 * register or login handler. On code 1000 it stores the phone and hash in Game.role and
 * PlayerPrefs, sends SendBindPhone with the returned token and returns through the parent
 * MainInfo.ClickOnBack. ClickOnGetRand requests a verification code and greys its button after a
 * success, until init restores it.
 */
using UnityEngine;
using game;
using System.Collections.Generic;
using MiniJSON;
public class UIInfoPhone : MonoBehaviour
{
	public GameObject register;
	public UIInput phoneInput;
	public UIInput pwInput;
	public UIInput randInput;
	public UILabel lab_butRand;
	public UILabel lab_butOK;
	public UISprite spx_has;
	public UISprite spx_hasno;
	
	public GameObject but_getRand;
	
	private int choise;

	// Use this for initialization
	void Start ()
	{ 
	}

	public void init ()
	{
		// Undoes the greying and locking that ClickOnGetRand applies after a successful request,
		// so each opening of the panel allows a new code request.
		but_getRand.GetComponent<UISprite>().color=Color.white;
		but_getRand.GetComponent<BoxCollider>().enabled=true;
	}
	
	public void submit ()
	{ 
	}
	
	public void ClickOnHas ()
	{
		register.SetActive (false);
		lab_butOK.text = "绑定";
		spx_has.spriteName = "icon_xuanon";
		spx_hasno.spriteName = "icon_xuanoff";
	}
	
	public void ClickOnHasNO ()
	{
		register.SetActive (true);
		lab_butOK.text = "注册并绑定";
		spx_has.spriteName = "icon_xuanoff";
		spx_hasno.spriteName = "icon_xuanon";
	}
	
	public void ClickOnOK ()
	{
		// Nothing is sent once a phone is saved.
		if (Game.role.saveObj.phone != 0) {
			DontDestroy.ShowTips ("你已经绑定了手机了.");
			return;
		}
		
		string phone = phoneInput.value;
		// Newlines are stripped first. The number must be non-empty, parse as a long and be
		// exactly 11 characters long, so a 10-digit entry is rejected.
		phone = phone.Replace ("\n", string.Empty);
		long phone_number = 0;
		if(!string.IsNullOrEmpty(phone)){
			try {
				phone_number = long.Parse (phone);
			} catch (System.Exception) {
				DontDestroy.ShowTips ("请您输入正确的11位手机号码.");
				return;
			}
			if (phone.Length != 11) {
				DontDestroy.ShowTips ("请您输入正确的11位手机号码.");
				return;
			}
		}else{
			DontDestroy.ShowTips ("请您输入正确的11位手机号码.");
			return;
		}
		
		string pw = pwInput.value;
		pw = pw.Replace ("\n", string.Empty);
		if(!string.IsNullOrEmpty(pw)){
			// After stripping newlines the password must be 6 to 10 characters. Only the value
			// from CommonUtils.Md5 is sent and stored.
			if (pw.Length > 10 || pw.Length < 6) {
				DontDestroy.ShowTips ("请您输入6-10位数字或字母密码.");
				return;
			}
		}else{
			DontDestroy.ShowTips ("请您输入6-10位数字或字母密码.");
			return;
		}

			string md5_pw = CommonUtils.Md5 (pw);
			
			// Which call is made depends on the register section's visibility, set by ClickOnHas
			// and ClickOnHasNO. Registering also needs the code typed into randInput.
			if (register.activeSelf) {
				if (string.IsNullOrEmpty (randInput.value)) {
					DontDestroy.ShowTips ("请您输入您手机短信收到验证码,如果没有收到验证短信,请您点击获取验证码按钮获取.");
					return;
				}
				string result = net.GHttp.getStrByUrl (Game.plamUrl + "&handler=register&sid="+Game.gameId+"&username=" + phone + "&password=" + md5_pw + "&randcode=" + randInput.value);
				if(result!=null)
				{
					Dictionary<string,object> json =  Json.Deserialize(result) as Dictionary<string,object>;
					
					string code = json["code"].ToString();
					if (code.Equals ("1001")) {
						DontDestroy.ShowTips ("您输入手机号码或密码不合法.");
					} else if (code.Equals ("1002")) {
						DontDestroy.ShowTips ("该手机号已经注册过了,您可以直接用该帐号登陆游戏?如果您忘记密码请去游戏官网找回.");
					} else if (code.Equals ("1003")) {
						DontDestroy.ShowTips ("验证码错了.");
					} else if (code.Equals ("1000")) {
						DontDestroy.ShowTips ("恭喜您,注册成功,请妥善保管您的帐号密码,祝您游戏愉快.");

						// On success the server's username and token are used. The token is parsed
						// as an int and becomes Game.role.loginRand before SendBindPhone sends it
						// with the phone.
						Dictionary<string,object> data =  json["data"] as Dictionary<string,object>;
						string phones = data["username"].ToString();
						string token = data["token"].ToString();
						int newToken = int.Parse(token);
						Game.role.saveObj.phone = long.Parse(phones);
						Game.role.roleObj.phone=Game.role.saveObj.phone;
						Game.role.saveObj.pw = md5_pw;
						
						PlayerPrefs.SetString ("data_phone", phones);
						PlayerPrefs.SetString ("data_pw", md5_pw);
						
						Game.role.loginRand = newToken;
						HandleMessage.SendBindPhone (DontDestroy.game, Game.role.saveObj.phone,newToken);
						// ClickOnBack finds the main panel hidden, so it re-runs init and shows
						// the main panel with the newly bound phone.
						transform.parent.GetComponent<MainInfo> ().ClickOnBack ();
						
					} else {
						DontDestroy.ShowTips ("系统出错,请您稍候重试.");
					}
					Debug.Log("_______________"+code);
				}
			} else {
					// The login call sends the parsed number rather than the typed text.
					string result = net.GHttp.getStrByUrl (Game.plamUrl + "&handler=login&sid=" + Game.gameId + "&username=" + phone_number + "&password=" + md5_pw);
					if(result!=null)
					{
						Dictionary<string,object> json =  Json.Deserialize(result) as Dictionary<string,object>;
						
						string code = json["code"].ToString();
						if (code.Equals ("1000")) {
							DontDestroy.ShowTips ("帐号绑定成功,您可以用该帐号在任何设备上登陆您该角色!");
							// PlayerPrefs is written only for values that differ from what saveObj
							// holds. After that, saveObj and the role both take the new phone and
							// hash.
							if(Game.role.saveObj.phone!=phone_number)
							{
								PlayerPrefs.SetString ("data_phone", phone_number + "");
							}
							if(Game.role.saveObj.pw!=md5_pw)
							{
								PlayerPrefs.SetString ("data_pw", md5_pw);
							}
							Game.role.saveObj.phone = phone_number;
							Game.role.roleObj.phone=Game.role.saveObj.phone;
							Game.role.saveObj.pw = md5_pw;
							
							Dictionary<string,object> data =  json["data"] as Dictionary<string,object>;
							string token = data["token"].ToString();
							int newToken = int.Parse(token);
							Game.role.loginRand = newToken;
							HandleMessage.SendBindPhone (DontDestroy.game, Game.role.saveObj.phone,newToken);

							transform.parent.GetComponent<MainInfo> ().ClickOnBack ();
							return;
						} else if (code.Equals ("1008")) {
							DontDestroy.ShowTips ("密码错误!");
						} else if (code.Equals ("1006")) {
							DontDestroy.ShowTips ("该手机号还未注册,请您选择手机注册!");
						} else if (code.Equals ("1007")) {
							DontDestroy.ShowTips ("该用户帐号锁定中,请联系游戏管理员!");
						} else if (code.Equals ("1003")) {
							DontDestroy.ShowTips ("手机号不正确,请输入11位手机号码!");
						} else {
							DontDestroy.ShowTips ("抱歉,系统出错,code:" + code);
						}
						Debug.Log("_______________"+code);
					}
			}

	}
	
	public void ClickOnGetRand ()
	{
		if (Game.role.saveObj.phone != 0) {
			DontDestroy.ShowTips ("你已经绑定了手机了.");
			return;
		}
		// Applies the same phone checks as ClickOnOK.
		string phone = phoneInput.value;
		phone = phone.Replace ("\n", string.Empty);
		if(!string.IsNullOrEmpty(phone)){
			try {
				long phone_number = long.Parse (phone);
			} catch (System.Exception) {
				DontDestroy.ShowTips ("请您输入正确的11位手机号码.");
				return;
			}
			if (phone.Length != 11) {
				DontDestroy.ShowTips ("请您输入正确的11位手机号码.");
				return;
			}
		}else{
			DontDestroy.ShowTips ("请您输入正确的11位手机号码.");
			return;
		}
		
		
		// The collider is off during the request so the button cannot be pressed twice. Any reply
		// turns it back on, and only code 1000 locks and greys it again.
		but_getRand.GetComponent<BoxCollider>().enabled=false;
		string result = net.GHttp.getStrByUrl (Game.plamUrl + "&handler=requestCode&username=" + phone);
		if(result!=null)
		{
			Dictionary<string,object> json =  Json.Deserialize(result) as Dictionary<string,object>;
			
			string code = json["code"].ToString();
			but_getRand.GetComponent<BoxCollider>().enabled=true;
			if (code.Equals ("1001")) {
				DontDestroy.ShowTips ("请您输入正确的11位手机号码.");
			} else if (code.Equals ("1002")) {
				DontDestroy.ShowTips ("抱歉,系统出错,请您稍候重试.");
			} else if (code.Equals ("1000")) {
				DontDestroy.ShowTips ("验证码已通过手机短信发送至您手机,请您打开手机短信箱获取,注册码在20分钟内有效.");
				but_getRand.GetComponent<UISprite>().color=but_getRand.GetComponent<UIButton>().disabledColor;
				but_getRand.GetComponent<BoxCollider>().enabled=false;
			} else if (code.Equals ("1003")) {
				DontDestroy.ShowTips ("抱歉,封测帐号已被全部领取,请您继续关注我们官网消息,获取内测资格");
			}else {
				DontDestroy.ShowTips ("系统出错,请您稍候再试.");
			}
			Debug.Log("_______________"+code);
		} else {
			// No answer: the button comes back so the code can be asked for again.
			but_getRand.GetComponent<BoxCollider>().enabled=true;
			DontDestroy.ShowTips ("系统出错,请您稍候再试.");
		}
		
		
	}
}
