/*
 * A row in an online-friend picker. When clicked, it hands the friend's name to whichever
 * UIWorldChat panel is open and then closes the picker.
 */
using UnityEngine;

public class SiLiaoOnlineObj : MonoBehaviour {

	private game.MFriendObj fobj;
	public UILabel lab_name;

	private UIWorldChat uiWorldChat;
	private UISiLiaoOnline uiOnline;

	public void init(game.MFriendObj fobj, UIWorldChat uiWorldChat, UISiLiaoOnline uiOnline)
	{
		this.fobj = fobj;
		lab_name.text = " @ " + fobj.name;
		this.uiWorldChat = uiWorldChat;
		this.uiOnline = uiOnline;

	}

	public void ClickOnFriend()
	{
		// Panels are checked in the order 4, 3, 2. The private panel takes the friend as its chat
		// target, and the others get "@name " appended to their input. If none is active, only the
		// picker closes.
		if (uiWorldChat.obj_pannel4.activeSelf) {
			uiWorldChat.obj_pannel4.GetComponent<UISiLiao>().setCurSiLiaoObj(fobj.uid,fobj.name);
		}else if(uiWorldChat.obj_pannel3.activeSelf){
			uiWorldChat.familyInput.value = uiWorldChat.familyInput.value+ "@"+fobj.name+" ";
		}else if(uiWorldChat.obj_pannel2.activeSelf){
			uiWorldChat.labaInput.value = uiWorldChat.labaInput.value+ "@"+fobj.name+" ";
		}
		Destroy(uiOnline.gameObject);
	}
}
