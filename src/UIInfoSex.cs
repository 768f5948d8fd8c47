/*
 * Sex-change panel. init(set) marks the chosen option, with -1 meaning the role's current sex.
 * ClickOnNan and ClickOnNv re-run init with 1 or 0, and ClickOnXiuGai sends the stored choice.
 */
using UnityEngine;

public class UIInfoSex : MonoBehaviour
{
	public UISprite spx_head;
	public UISprite spx_nan;
	public UISprite spx_nv;
	public UISprite spx_but;
	private int choise;

	// Use this for initialization
	void Start ()
	{
		init (-1);
	}
	public void init (int set)
	{
		choise = set;
		if (choise == -1) {
			choise = Game.role.roleObj.sex;
		}
		string head_left = "icon_nv";
		// 0 selects spx_nv; any other value selects spx_nan.
		if (choise == 0) {
			spx_nan.spriteName = "icon_xuanoff";
			spx_nv.spriteName = "icon_xuanon";
		} else {
			spx_nan.spriteName = "icon_xuanon";
			spx_nv.spriteName = "icon_xuanoff";
			head_left = "icon_nan";
		}
		
		// The change button works only when the choice differs from the current sex.
		if (choise == Game.role.roleObj.sex) {
			spx_but.GetComponent<BoxCollider> ().enabled = false;
			spx_but.GetComponent<UIButton> ().SetState (UIButtonColor.State.Disabled, true);
		} else {
			spx_but.GetComponent<BoxCollider> ().enabled = true;
			spx_but.GetComponent<UIButton> ().SetState (UIButtonColor.State.Normal, true);
		}
		
		string role_head_left = "icon_nv";
		if (Game.role.roleObj.sex == 1) {
			role_head_left = "icon_nan";
		}
		// The preview always shows the role's current head, whatever sex is chosen.
		spx_head.spriteName = role_head_left + Game.role.roleObj.head;
		
		if(Game.role.roleObj.changeSexNum>0)
		{
			string aLabTell="（您已经免费改过一次性别,再次修改将花费500欢乐币）";
			transform.Find("Lab_tell").GetComponent<UILabel>().text=aLabTell;
		}
		
	}
	
	public void ClickOnNan ()
	{
		init (1);
	}
	
	public void ClickOnNv ()
	{
		init (0);
	}
	
	public void ClickOnXiuGai ()
	{
		HandleMessage.SendChangeSex (DontDestroy.game, choise);
	}
}
