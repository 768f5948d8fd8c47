/*
 * Avatar picker. Start fills three grids with head buttons from one prefab, giving each button
 * this panel and the role's sex, then calls init to show the current head. ChoiseHead previews a
 * head and stores it in choiseHead. setButXiuGai keeps the change button disabled while the choice
 * equals the current head, so ClickOnChangeHead only ever sends a different head.
 */
using UnityEngine;

public class UIInfoHead : MonoBehaviour
{
	public Transform tranList;
	public Transform tranVipList;
	public Transform tranVip2List;
	
	public GameObject but_xiugai;
	private int choiseHead;
	public GameObject HeadObjPrefab;
	public UILabel lab_tell;

	// Use this for initialization
	void Start ()
	{
		choiseHead = Game.role.roleObj.head;
		for (int i = 0; i <= 5; i++) {
			GameObject obj = UnityEngine.Object.Instantiate (HeadObjPrefab) as GameObject;
			obj.transform.parent = tranList;
			obj.transform.localPosition = new Vector3 (0, 0, 0);
			obj.transform.localScale = new Vector3 (1, 1, 1);
			obj.GetComponent<InfoHeadObj> ().infoHead = this;
			obj.GetComponent<InfoHeadObj> ().init (Game.role.roleObj.sex, i);
			obj.GetComponent<InfoHeadObj> ().infoHead = this;
		}
		// repositionNow makes the UIGrid arrange the new children, which were all placed at the
		// origin.
		tranList.GetComponent<UIGrid> ().repositionNow = true;

		// Jumps from 16 to 40, so this grid gets heads 10–15 and 40–51, 18 buttons in all.
		for (int i = 10; i <= 51; i++) {
			if(i==16){
				i=40;
			}
			GameObject obj = UnityEngine.Object.Instantiate (HeadObjPrefab) as GameObject;
			obj.transform.parent = tranVipList;
			obj.transform.localPosition = new Vector3 (0, 0, 0);
			obj.transform.localScale = new Vector3 (1, 1, 1);
			obj.GetComponent<InfoHeadObj> ().infoHead = this;
			obj.GetComponent<InfoHeadObj> ().init (Game.role.roleObj.sex, i);
			obj.GetComponent<InfoHeadObj> ().infoHead = this;
		}
		tranVipList.GetComponent<UIGrid> ().repositionNow = true;
		
		for (int i = 20; i <= 31; i++) {
			GameObject obj = UnityEngine.Object.Instantiate (HeadObjPrefab) as GameObject;
			obj.transform.parent = tranVip2List;
			obj.transform.localPosition = new Vector3 (0, 0, 0);
			obj.transform.localScale = new Vector3 (1, 1, 1);
			obj.GetComponent<InfoHeadObj> ().infoHead = this;
			obj.GetComponent<InfoHeadObj> ().init (Game.role.roleObj.sex, i);
			obj.GetComponent<InfoHeadObj> ().infoHead = this;
		}
		tranVip2List.GetComponent<UIGrid> ().repositionNow = true;
		
		init ();
	}
	
	public void init ()
	{
		if(Game.role.roleObj==null)
		{
			return;
		}
		setButXiuGai ();
		
		string head_left = "icon_nv";
		if (Game.role.roleObj.sex == 1) {
			head_left = "icon_nan";
		}
		// The sprite name is the sex prefix plus the head number, so sex 1 and head 12 give
		// "icon_nan12". Any sex other than 1 uses "icon_nv".
		transform.Find ("RoleheadObj/head").GetComponent<UISprite> ().spriteName = head_left + Game.role.roleObj.head;
		// The hint text is replaced only when the role has a bound phone.
		if(Game.role.roleObj.phone!=0) {
			lab_tell.text="（请您从上方的列表中寻找您喜欢的头像吧!）";
		}
	}
	
	public void ClickOnChangeHead ()
	{
		HandleMessage.SendChangeHead (DontDestroy.game, choiseHead);
	}
	
	public void ChoiseHead (int head)
	{
		string head_left = "icon_nv";
		if (Game.role.roleObj.sex == 1) {
			head_left = "icon_nan";
		}
		transform.Find ("RoleheadObj/head").GetComponent<UISprite> ().spriteName = head_left + head;
		
		// Stored locally only; nothing is sent until ClickOnChangeHead.
		choiseHead = head;
		setButXiuGai ();
	}
	
	private void setButXiuGai ()
	{
		if (choiseHead == Game.role.roleObj.head) {
			but_xiugai.GetComponent<UIButtonColor> ().SetState (UIButtonColor.State.Disabled, true);
			but_xiugai.GetComponent<BoxCollider> ().enabled = false;
		} else {
			but_xiugai.GetComponent<UIButtonColor> ().SetState (UIButtonColor.State.Normal, true);
			but_xiugai.GetComponent<BoxCollider> ().enabled = true;
		}
	}
}
