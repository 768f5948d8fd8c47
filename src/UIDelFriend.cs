/*
 * Manages the friend list: init builds one row per friend, sorted by level, with a count against
 * the friend cap, and each row calls back into showTips or showBeiZhuTips. Those store the chosen
 * uid in delUid and swap the list for a dialog. The OK handlers then act on that uid, send the
 * change to the server and rebuild the rows through updateSite.
 */
using UnityEngine;
using System.Collections.Generic;
using game;

public class UIDelFriend : MonoBehaviour {

	public GameObject delObjPrefab;
	public UILabel lab_tips;
	public GameObject list;
	public GameObject ojb_tips;
	/// <summary>
	/// Shared by the delete and note dialogs; only the last dialog opened decides which friend an
	/// OK acts on.
	/// </summary>
	private long delUid;
	/// <summary>
	/// Static, so notes survive closing the window; keyed by friend uid.
	/// </summary>
	public static Dictionary<long,string> beizhuMap = null;
	public GameObject obj_bzTips;
	public UILabel lab_friendName;
	public UIInput mInput;
	
	public Transform tranList;
	public UILabel lab_num;
	public GameObject lab_none;

	void init()
	{
		if(ojb_tips.activeSelf)
		{
			ojb_tips.SetActive(false);
		}
		List<MFriendObj> allFriend = Game.role.allFriends;
		if(allFriend == null || allFriend.Count == 0)
		{	
			lab_num.text = "0/30";
			lab_none.SetActive(true);
			return;
		}
		lab_none.SetActive(false);
		int maxNum = 30;
		// The cap is 30, plus 20 per VIP level while VIP time remains: level 3 gives 90.
		if(Game.role.roleObj.vipLenTime > 0)
		{
			maxNum += (Game.role.roleObj.vipLev * 20);
		}
		lab_num.text = allFriend.Count + "/" + maxNum;
		allFriend = UIFriend.orderList(allFriend);
		int index = 1;
		foreach(MFriendObj obj in allFriend)
		{
			GameObject newObj  = (GameObject)Instantiate(delObjPrefab);
			newObj.transform.parent = tranList;
			newObj.GetComponent<DelFriendObj>().init(obj,this,index);
			newObj.transform.localScale = new Vector3(1,1,1);
			newObj.transform.localPosition = new Vector3(0,0,0);
			index ++;
		}
		tranList.GetComponent<UIGrid>().repositionNow = true;
	}
	
	public void updateSite()
	{	
		for(int i = 0; i < tranList.childCount; i ++)
		{
			Transform child = tranList.GetChild(i);
			Destroy(child.gameObject);
		}
		init();	
	}

	public void ClickOnClose()
	{
		Destroy(this.gameObject);
	}

	public void ClickOnTipsOk()
	{
		ojb_tips.SetActive(false);
		list.SetActive(true);
		HandleMessage.SendDoOther(DontDestroy.game,delUid,5);
		// The local list loses the friend at once, so the rebuild below no longer shows that row.
		foreach( MFriendObj obj in Game.role.allFriends)
		{
			if(obj.uid == delUid)
			{
				Game.role.allFriends.Remove(obj);
				// Leaving the loop right after Remove keeps the enumerator from throwing on the
				// changed list.
				break;
			}
		}
		updateSite();
	}

	public void ClickOnTips_bzOk()
	{
		obj_bzTips.SetActive(false);
		list.SetActive(true);
		// Notes of 1 to 10 characters are kept; any other length closes the dialog without saving
		// or sending.
		if(mInput.value.Length <= 10 && mInput.value.Length > 0)
		{
			if(beizhuMap == null)
			{
				beizhuMap = new Dictionary<long,string>();
			}
			if(!beizhuMap.ContainsKey(delUid))
			{
				beizhuMap.Add(delUid,mInput.value);
			}
			else{
				beizhuMap[delUid] = mInput.value;
			}
			HandleMessage.SendChangeFriendBeiZhu(DontDestroy.game,delUid,mInput.value);
			updateSite();
		}
	}

	public void ClickOnNumTell()
	{
		HandleMessage.SendGetTell(DontDestroy.game,2);
	}
	
	public void ClickOnTipsCancel()
	{
		ojb_tips.SetActive(false);
		list.SetActive(true);
	}

	public void ClickOnTips_bzCancel()
	{
		obj_bzTips.SetActive(false);
		list.SetActive(true);
	}

	public void showTips(string tips,long uid)
	{
		ojb_tips.SetActive(true);
		lab_tips.text = tips;
		delUid = uid;
		list.SetActive(false);
		Debug.Log("_________showTips____________" + uid);
	}

	public void showBeiZhuTips(string name,long uid)
	{
		obj_bzTips.SetActive(true);
		lab_friendName.text = "好友：" + name;
		delUid = uid;
		list.SetActive(false);
	}

	public static void showDelFriend()
	{
		GameObject old = GameObject.Find("UIDelFriend");
		if(old != null)
		{
			// Only one window is open at a time; a second call leaves the open one as it is.
			return;
		}
		GameObject obj = (GameObject)Object.Instantiate(Resources.Load("Prefabs/UIDelFriend"));
		obj.name = "UIDelFriend";
		obj.GetComponent<UIDelFriend>().init();
		obj.transform.localPosition = new Vector3(0,0,0);
		obj.transform.localScale = new Vector3(1,1,1);
	}
}
