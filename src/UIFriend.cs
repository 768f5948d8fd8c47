/*
 * Shows Game.role.friends in two tabs: the first four entries form the recommended tab (type 1)
 * and the rest form the my-friends tab (type 0). Start picks the recommended tab when there are
 * four friends or fewer. Each tab button rebuilds the list through buildList, which also sets the
 * count label. orderList sorts a tab by level and is shared with UIDelFriend.
 */
using UnityEngine;
using System.Collections.Generic;
using game;

public class UIFriend : MonoBehaviour {

	public GameObject obj_my;
	public GameObject obj_tui;
	public UILabel lab_onlineNum;
	public Transform listTransfrom;
	public UIInput mInput;
	public GameObject FriendObjPrefab;
	/// <summary>
	/// This is -1 until a tab is built. The tab buttons skip the rebuild when their tab is already
	/// shown, which is why Start can call them while this is still -1.
	/// </summary>
	private int type = -1;

	void Start () {
		mInput.label.maxLineCount = 1;
		if(Game.role.friends == null)
		{
			return;
		}
		if(Game.role.friends.Count <= 4)
		{
			ClickOnTuiFriend();
			type = 1;
		}
		else{
			ClickOnMyFriend();
			type = 0;
		}
	}

	void buildList(int type)
	{
		this.type = type;
		if(Game.role.friends == null)
		{
			return;
		}
		int index = 0;
		List<MFriendObj> tabFriends = new List<MFriendObj>();
		int len = listTransfrom.childCount;
		if(type == 1)
		{
			for(int i = 0; i < 4; i ++)
			{
				if(i >= Game.role.friends.Count)
				{
					break;
				}
				tabFriends.Add(Game.role.friends[i]);
			}
		}
		else if(Game.role.friends.Count > 4)
		{
			for(int i = 4; i < Game.role.friends.Count;i ++)
			{
				tabFriends.Add(Game.role.friends[i]);
			}
		}

		//删除旧的给我刷新
		for(int i = 0; i < listTransfrom.childCount; i ++)
		{
			Destroy(listTransfrom.GetChild(i).gameObject);
		}
		//刷新总的在线人数
		if(Game.role.friends.Count >= 8)
		{
			lab_onlineNum.gameObject.SetActive(true);
			lab_onlineNum.text = (Game.role.friends.Count - 4).ToString();
		}else{
			lab_onlineNum.gameObject.SetActive(false);
		}

		tabFriends = orderList(tabFriends);
		for(int i = 0 ; i < tabFriends.Count;i++)
		{
			MFriendObj friendObj = tabFriends[i];
			string name = "FriendObj" + i;
			GameObject row = (GameObject)Instantiate(FriendObjPrefab);
			row.name = name;
			row.transform.parent = listTransfrom;
			row.transform.localScale = new Vector3(1,1,1);
			row.GetComponent<MainFriendObj>().init(friendObj,type);
			index ++;
		}
		listTransfrom.GetComponent<UIGrid>().repositionNow = true;
	}

	/// <summary>
	/// Sorts by level, highest first: each friend goes after every placed friend of higher level
	/// and before those of equal level, so ties come out in reverse order. Levels 3, 5, 3 give 5,
	/// then the second 3, then the first.
	/// </summary>
	public static List<MFriendObj> orderList(List<MFriendObj> list)
	{
		List<MFriendObj> sorted = new List<MFriendObj>();
		foreach(MFriendObj obj in list)
		{
			int inserIndex = 0;
			for(int i  = 0; i < sorted.Count; i ++)
			{
				MFriendObj placed = sorted[i];
				if(placed.level > obj.level)
				{
					inserIndex ++;
				}
			}
			sorted.Insert(inserIndex,obj);
		}
		return sorted;
	}

	public void ClickOnMyFriend()
	{
		if(type == 0)
		{
			return;
		}
		obj_my.SetActive(true);
		obj_tui.SetActive(false);
		buildList(0);
	}

	public void ClickOnTuiFriend()
	{
		if(type == 1)
		{
			return;
		}
		obj_my.SetActive(false);
		obj_tui.SetActive(true);
		buildList(1);
	}

	/// <summary>
	/// Rebuilds the tab now shown (the one Start picks when none is shown yet).
	/// </summary>
	public void updateUIFriend()
	{
		if(type == -1)
		{
			Start();
		}
		else{
			buildList(type);
		}
	}

	public void ClickOnEddFriend()
	{
		// Without the full friend list, message 10/57 is sent instead of opening the window.
		if(Game.role.allFriends != null)
		{
			UIDelFriend.showDelFriend();
		}
		else{
			HandleMessage.sendMsg(DontDestroy.game,10,57,null);
		}
	}

	public void ClickOnAddFriendTips()
	{
		DontDestroy.ShowTips("您可以在游戏任何地方点其它玩家头像或昵称查看对方资料添加好友，也可以在推荐好友栏下面搜索在线玩家昵称查找玩家！");
	}

	public void OnSubmit()
	{
		ClickOnAddFriend();
	}

	public void ClickOnAddFriend()
	{	
		if(!string.IsNullOrEmpty(mInput.value))
		{
			HandleMessage.SendAskAddFriendByName(DontDestroy.game,mInput.value);
			mInput.value = string.Empty;	
			mInput.isSelected = false;
		}
		else{	
			DontDestroy.ShowTips("请输入想查找玩家的昵称");
		}
	}
}
