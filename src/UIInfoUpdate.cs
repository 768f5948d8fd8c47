/*
 * Account-transfer panel. Start sets the tip text according to plamId. ClickOnChange parses the
 * input as a long and sends it through SendUpdatePhone, showing a tip for empty or non-numeric
 * input.
 */
using UnityEngine;

public class UIInfoUpdate : MonoBehaviour
{
	public UIInput input;
	public UILabel lab_tips;


	public void ClickOnChange ()
	{
		if (!string.IsNullOrEmpty (input.value)) {
			
			long phone;
			if (!long.TryParse(input.value, out phone)) {
				DontDestroy.ShowTips("请输新的帐号！");
				return;
			}
			HandleMessage.SendUpdatePhone (DontDestroy.game, phone);
			input.value = string.Empty;
			input.isSelected=false;
		} else {
			DontDestroy.ShowTips("请输新的帐号！");
		}
	}

	// Use this for initialization
	void Start ()
	{
		if (Game.plamId < 20) {
			lab_tips.text = "帐号转移是将当前的游戏帐号下面的角色转移到新的帐号下面。(消耗500币)";
		} else {
			lab_tips.text = "帐号转移是将当前的游戏帐号下面的角色转移到新的帐号下面。";
		}
	}
	
}
