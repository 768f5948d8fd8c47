/*
 * Name-change panel. init shows the current name, plus a cost notice once changeNameNum is above
 * 0. ClickOnChangeName sends any non-empty input and then clears the field.
 */
using UnityEngine;

public class UIInfoName : MonoBehaviour
{
	public UILabel lab_name;
	public UILabel lab_newName;
	public UIInput input;
	// Use this for initialization
	void Start ()
	{
		init ();
	}

	public void init ()
	{
		if(Game.role.roleObj==null)
		{
			return;
		}
		lab_name.text = Game.role.roleObj.name;
		if(Game.role.roleObj.changeNameNum>0)
		{
			string aLabTell="（您已经免费改过一次昵称,再次修改将花费500欢乐币）";
			transform.Find("Lab_tell").GetComponent<UILabel>().text=aLabTell;
		}
	}
	
	public void ClickOnChangeName ()
	{
		if (!string.IsNullOrEmpty (input.value)) {
			HandleMessage.SendChangeName (DontDestroy.game, input.value);
			input.value = string.Empty;
			input.isSelected=false;
		} else {
			DontDestroy.ShowTips ("请输入您的新昵称,7个字符以内");
		}
	}
}
