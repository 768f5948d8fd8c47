using UnityEngine;

/// <summary>
/// LoginScene's controller after a log-out: logs in with a phone and password through the
/// platform, registers, or enters as a guest after a confirmation (TipsTwoButs type 3).
/// </summary>
public class LoadLogin : MonoBehaviour {

	public UIInput input_phone;
	public UIInput input_pw;
	public UIInput input_name;

	public void ClickOnLogin(){
		long phone;
		if (!long.TryParse(input_phone.value, out phone) || input_phone.value.Length != 11) {
			DontDestroy.ShowTips("手机号不正确,请输入11位手机号码!");
			return;
		}
		if (string.IsNullOrEmpty(input_pw.value)) {
			DontDestroy.ShowTips("请您输入6-10位数字或字母密码.");
			return;
		}
		string md5_pw = CommonUtils.Md5(input_pw.value);
		int token = UILoading.PlamLogin(phone, md5_pw);
		if (token == 0)
			return;
		Game.role.saveObj.phone = phone;
		Game.role.saveObj.pw = md5_pw;
		PlayerPrefs.SetString("data_phone", phone + "");
		PlayerPrefs.SetString("data_pw", md5_pw);
		HandleMessage.SendLogin(DontDestroy.game, token);
	}

	public void ClickOnRegister(){
		if (string.IsNullOrEmpty(input_phone.value) || string.IsNullOrEmpty(input_pw.value) || string.IsNullOrEmpty(input_name.value)) {
			DontDestroy.ShowTips("请您填写帐号、密码和昵称.");
			return;
		}
		// The new player logs in as a guest from now on, not with the saved phone.
		Game.role.saveObj.phone = 0;
		Game.role.saveObj.pw = "";
		PlayerPrefs.SetString("data_phone", "0");
		PlayerPrefs.SetString("data_pw", "");
		HandleMessage.SendRegister(DontDestroy.game, input_phone.value, CommonUtils.Md5(input_pw.value), input_name.value, 0);
	}

	public void ClickOnYouKe(){
		TipsTwoButs.ShowTips(gameObject, 3, "游客帐号没有绑定手机,更换设备后将无法找回,确定以游客身份进入游戏吗?", 0, null, null);
	}

	/// <summary>
	/// OK of the guest prompt: logs in with the saved uid.
	/// </summary>
	public void ClickOnYiJiaoOk(){
		HandleMessage.SendYouKeLogin(DontDestroy.game);
	}
}
