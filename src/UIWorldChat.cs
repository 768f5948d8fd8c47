/*
 * The chat window has four tabs: all messages, laba, family and private. Static ShowWorldChat
 * removes any open chat or family window, builds a new one and calls initPannel with the tab to
 * show. Tabs 1 to 3 rebuild their rows from lists held in Game.role, reusing existing rows by
 * index. Tab 4 hands off to the UISiLiao component. The unread counters also live in Game.role and
 * are shown as badge labels. ClickOnSend and the other buttons route by whichever panel is active.
 */
using UnityEngine;
using System.Collections.Generic;


public class UIWorldChat : MonoBehaviour {

    public Transform listTransform;
    public GameObject messageObjPrefab;
    public Transform listLabaTransform;
    public Transform listFamilyTransform;
    public UIInput mInput;
    public UILabel lab_inputSet;

    public UIInput labaInput;
	public UILabel lab_labainput;

    public UIInput familyInput;
    public UILabel lab_familyinput;

    //喇叭张数
    public UILabel lab_labanum;
    //私聊未读消息数
    public UILabel lab_siliaoTisNum;
    //家族未读消息数
    public UILabel lab_familyTisNum;
    //全部未读
    public UILabel lab_allTisNum;
    //没有家族消息提示
    public GameObject lab_NofamilyTips;
    public GameObject lab_NoOpenLabaTips;

    public GameObject obj_title1;
    public GameObject obj_title2;
    public GameObject obj_title3;
    public GameObject obj_title4;

    public GameObject obj_pannel1;
    public GameObject obj_pannel2;
    public GameObject obj_pannel3;
    public GameObject obj_pannel4;



    // Use this for initialization
    void Start () {
        // Start runs only after ShowWorldChat has already returned, so this setting comes after
        // the first panel has been built.
        mInput.label.maxLineCount = 1;
    }

	//显示世界聊天界面
	public static void ShowWorldChat(int type)
	{
        // Any open chat and family windows are both destroyed, so the new chat replaces either of
        // them.
        GameObject oldChat = GameObject.Find("UIWorldChat"); 
		if(oldChat != null) {
			GameObject.Destroy(oldChat);
		}
        GameObject family = GameObject.Find("UIFamily");
        if (family != null)
        {
            GameObject.Destroy(family);
        }     
		GameObject chatObj = GameObject.Instantiate(Resources.Load("Prefabs/UIWorldChat")) as GameObject;
		chatObj.name = "UIWorldChat";
		UIWorldChat chat  = chatObj.transform.GetComponent<UIWorldChat>();

        // Type 4 selects private chat, 3 family, 2 laba, and any other value the all tab. The
        // badges are refreshed after this call so that counters zeroed by the panel init show as
        // hidden.
        chat.initPannel(type);

        chat.setAllTisNum();
        chat.setSiLiaoTisNum();
        chat.setFamilyTisNum();
        chatObj.transform.localPosition = new Vector3 (0, 0, 0);
		chatObj.transform.localScale = new Vector3 (1, 1, 1);
    }
	
	//显示私聊界面
	public static void ShowSiLiao(long saveuid, string savename)
	{
		// The target is stored in static fields on UISiLiao before the window is built, so it is
		// already set when initPannel runs UISiLiao.init.
		UISiLiao.saveuid = saveuid;
		UISiLiao.savename = savename;
		ShowWorldChat(4);
		GameObject chatObj = GameObject.Find("UIWorldChat");
		UIWorldChat chat  = chatObj.transform.GetComponent<UIWorldChat>();
		
		
		// The private counter is zeroed again here and all three badges are refreshed once more
		// after the window exists.
		Game.role.siLiaoNoSeeNum = 0;
		chat.setAllTisNum();
		chat.setSiLiaoTisNum();
        chat.setFamilyTisNum();
	}

	//切换界面
	void initPannel(int type)
	{
		
		// Every tab is first reset to normal and clickable. Then only the chosen tab's panel is
		// made active, and its title is disabled so it shows as selected and cannot be clicked
		// again.
		obj_title1.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal,true);
		obj_title2.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal,true);
        obj_title3.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
        obj_title4.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true);
        obj_title1.GetComponent<BoxCollider>().enabled = true;
		obj_title2.GetComponent<BoxCollider>().enabled = true;
        obj_title3.GetComponent<BoxCollider>().enabled = true;
        obj_title4.GetComponent<BoxCollider>().enabled = true;

        if (type == 4) {
            obj_pannel4.SetActive(true);
            obj_pannel1.SetActive(false);
            obj_pannel2.SetActive(false);
            obj_pannel3.SetActive(false);
            obj_title4.GetComponent<BoxCollider>().enabled = false;
            obj_title4.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
            //显示私聊的内容
            UISiLiao siLiao = obj_pannel4.GetComponent<UISiLiao>();
            siLiao.init();
            
			//消除私聊红点标志
			Game.role.siLiaoNoSeeNum = 0;
			setSiLiaoTisNum();
		}else{
            // This is the same component as this, so the calls below run on the current window.
            UIWorldChat chat = gameObject.GetComponent<UIWorldChat>();
            if (type == 3) {
                obj_pannel3.SetActive(true);
                obj_pannel1.SetActive(false);
                obj_pannel2.SetActive(false);
                obj_pannel4.SetActive(false);
                obj_title3.GetComponent<BoxCollider>().enabled = false;
                obj_title3.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled, true);
                chat.initFamilyPannel();
            }
            else if (type == 2) {
				obj_pannel2.SetActive(true);
				obj_pannel1.SetActive(false);
                obj_pannel4.SetActive(false);
                obj_pannel3.SetActive(false);
                obj_title2.GetComponent<BoxCollider>().enabled = false;
				obj_title2.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled,true);
                chat.initLabaPannel();
			}else{
                obj_pannel1.SetActive(true);
				obj_pannel2.SetActive(false);
                obj_pannel3.SetActive(false);
                obj_pannel4.SetActive(false);
                obj_title1.GetComponent<BoxCollider>().enabled = false;
				obj_title1.GetComponent<UIButton>().SetState(UIButtonColor.State.Disabled,true);
                chat.initAllPannel();
			}
		}

    }

    //家族聊天
	void initFamilyPannel()
	{
		// The family unread count is cleared before rebuilding, so the setFamilyTisNum call at the
		// end hides the family badge.
		List<game.GFriend.Msg_20_7_> lists = Game.role.familyLiaoList;

		Game.role.familyChatNoSeeNum = 0;
		if (lists!=null)
		{
			// Extra rows are removed from the end so the rows kept from the last build can be reused
			// in place by index.
			if(listFamilyTransform.childCount>lists.Count ){
				// Destroy takes effect at frame end, so childCount does not change while this loop
				// runs and GetChild stays valid.
				for(int i=0;i<listFamilyTransform.childCount-lists.Count;i++){
					Transform tran = listFamilyTransform.GetChild(lists.Count+i);
					Destroy(tran.gameObject);
				}
			}
			for (int i=0;i<lists.Count;i++)
			{
                game.GFriend.Msg_20_7_ body = lists[i];
				// Passing true as bInit lets addFamilyMessage reuse row i if it exists and skips
				// the per-row reposition; the grid repositions once after the loop instead.
				addFamilyMessage(body,i,true);
			}
			listFamilyTransform.GetComponent<UIGrid>().repositionNow = true;
		}
		setFamilyTisNum();
        // The no-family tip appears only when there are no rows and the player's familyId is 0. A
        // family member with no messages sees an empty list with no tip.
        if (listFamilyTransform.childCount == 0 && Game.role.roleObj.familyId == 0)
        {
            lab_NofamilyTips.SetActive(true);
        }
        else
        {
            lab_NofamilyTips.SetActive(false);
        }
    }

	void initLabaPannel()
	{
		// The laba tab draws from the same worldLiaoList as the all tab but shows only some of its
		// entries. Unlike the other tabs, it does not reset any unread counter.
		List<game.GFriend.Msg_20_7_> lists = Game.role.worldLiaoList;

		if (lists!=null)
		{
			if(listLabaTransform.childCount>lists.Count ){
				for(int i=0;i<listLabaTransform.childCount-lists.Count;i++){
					Transform tran = listLabaTransform.GetChild(lists.Count+i);
					Destroy(tran.gameObject);
				}
			}
            // num counts the messages kept so far and is also the index of the next row to fill,
            // so the rows stay packed from 0 even when entries are skipped.
            int num = 0;
			for (int i=0;i<lists.Count;i++)
			{
                game.GFriend.Msg_20_7_ body = lists[i];
                // Only messages with a uid above 1000000 whose tell does not end with the closing
                // bracket "】" are shown here.
                if (body.uid>1000000 && !body.tell.EndsWith("】"))
                {
                    addLabaMessage(body, num, true);
                    num++;
                }
			}
            // Rows past the kept ones (and not already going above) held filtered-out lines.
            for (int i = num; i < listLabaTransform.childCount && i < lists.Count; i++)
            {
                Destroy(listLabaTransform.GetChild(i).gameObject);
            }
            listLabaTransform.GetComponent<UIGrid>().repositionNow = true;
		}
        // The tip is shown when the list has no rows and the role's setWorldChat value is nonzero.
        if (listLabaTransform.childCount == 0 && Game.role.roleObj.setWorldChat != 0)
        {
            lab_NoOpenLabaTips.SetActive(true);
        }
        else {
            lab_NoOpenLabaTips.SetActive(false);
        }

    }



	//初始化全部界面
	void initAllPannel()
	{
		// The all tab shows every entry of worldLiaoList with no filtering. It clears labaNoSeeNum
		// so that the setAllTisNum call below hides the all badge.
		List<game.GFriend.Msg_20_7_> lists = Game.role.worldLiaoList;

		Game.role.labaNoSeeNum = 0;
		// Same trimming as the other tabs: rows past the list length are destroyed, and the rest
		// are overwritten in place by addAllMessage.
		if(lists!=null && listTransform.childCount>lists.Count ){
			for(int i=0;i<listTransform.childCount-lists.Count;i++){
				Transform tran = listTransform.GetChild(lists.Count+i);
				Destroy(tran.gameObject);
			}
		}
		if (lists!=null)
		{
			for (int i=0;i<lists.Count;i++)
			{
                game.GFriend.Msg_20_7_ body = lists[i];
				addAllMessage(body,i,true);
			}
		}
		setLabaNum();
		setAllTisNum();
		listTransform.GetComponent<UIGrid>().repositionNow = true;
	}
	
	//设置喇叭张数
	public void setLabaNum()
	{
		lab_labanum.text = Game.role.roleObj.labaNum.ToString();
    }
	
	//设置全部提示
	public void setAllTisNum()
	{
        // Counts at or below 0 hide the badge, and counts above 99 are shown as 99. For example,
        // 150 unread shows "99".
        if(Game.role.labaNoSeeNum <= 0){
			lab_allTisNum.gameObject.SetActive(false);
		}else{
			lab_allTisNum.gameObject.SetActive(true);
			int tisNum = Game.role.labaNoSeeNum;
			if(tisNum > 99){
				tisNum = 99;
			}
			lab_allTisNum.text = tisNum.ToString();
		}
    }
	
	//设置私聊信息未读数量
	public void setSiLiaoTisNum()
	{
		if(Game.role.siLiaoNoSeeNum <= 0){
			lab_siliaoTisNum.gameObject.SetActive(false);
		}else{
			lab_siliaoTisNum.gameObject.SetActive(true);
			int tisNum = Game.role.siLiaoNoSeeNum;
			if(tisNum > 99){
				tisNum = 99;
			}
			lab_siliaoTisNum.text = tisNum.ToString();
		}
    }     

    //设置家族信息未读数量
    public void setFamilyTisNum()
    {
        // Unlike the other two badges, this count is not capped at 99.
        if (Game.role.familyChatNoSeeNum <= 0)
        {
            lab_familyTisNum.gameObject.SetActive(false);
        }
        else
        {
            lab_familyTisNum.gameObject.SetActive(true);
            lab_familyTisNum.text = Game.role.familyChatNoSeeNum.ToString();
        }

        // In MainScene the main screen's icon counter is also refreshed, so that badge follows the
        // family count.
        if (Application.loadedLevelName.Equals("MainScene"))
        {
            MainScene main = GameObject.Find("MainScene").GetComponentInChildren<MainScene>();
            if (main != null)
            {
                main.fIconNum.setTipsNum();
            }
        }
    }

    //消息喇叭的
    public void addLabaMessage(game.GFriend.Msg_20_7_ body,int index,bool bInit)
	{
		GameObject obj = null;
		
		// During a rebuild (bInit true), an existing row at this index is reused. Otherwise,
		// including for every live message, a new row is created from messageObjPrefab.
		if(bInit == true && index < listLabaTransform.childCount){
			Transform tran = listLabaTransform.GetChild(index);
			if(tran != null){
				obj = tran.gameObject;
			}
		}else{
			obj = GameObject.Instantiate(messageObjPrefab) as GameObject;
		}
		// The row name carries the index, so a reused row takes the name of its new position.
		obj.name = "MessageObj" + index;
		obj.GetComponent<WorldMessageObj>().init(body,index);
		obj.transform.parent = listLabaTransform;
		obj.transform.localPosition = new Vector3 (0, 0, 0);
		obj.transform.localScale = new Vector3 (1, 1, 1);
		
		// Once the list holds more than 100 rows, the first (oldest) row is destroyed to keep the
		// count near 100.
		if (listLabaTransform.childCount>100){
			Destroy(listLabaTransform.GetChild(0).gameObject);
		}
		// A single live message repositions the grid at once, while a rebuild leaves one
		// reposition to the caller after its loop.
		if(bInit == false){
			listLabaTransform.GetComponent<UIGrid>().repositionNow = true;
		}
    }


    //给家族调用的
    public void addFamilyMessage(game.GFriend.Msg_20_7_ body, int index, bool bInit)
    {
        GameObject obj = null;

        // Same reuse, trimming and reposition rules as addLabaMessage, applied to the family list.
        if (bInit == true && index < listFamilyTransform.childCount)
        {
            Transform tran = listFamilyTransform.GetChild(index);
            if (tran != null)
            {
                obj = tran.gameObject;
            }
        }
        else {
            obj = GameObject.Instantiate(messageObjPrefab) as GameObject;
        }
        obj.name = "MessageObj" + index;
        obj.GetComponent<WorldMessageObj>().init(body, index);
        obj.transform.parent = listFamilyTransform;
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.localScale = new Vector3(1, 1, 1);

        if (listFamilyTransform.childCount > 100)
        {
            Destroy(listFamilyTransform.GetChild(0).gameObject);
        }
        if (bInit == false)
        {
            listFamilyTransform.GetComponent<UIGrid>().repositionNow = true;
        }
    }

    //给全部调用的
    public void addAllMessage(game.GFriend.Msg_20_7_ body, int index, bool bInit)
    {
        GameObject obj = null;

        // Same reuse, trimming and reposition rules as addLabaMessage, applied to the all list.
        if (bInit == true && index < listTransform.childCount)
        {
            Transform tran = listTransform.GetChild(index);
            if (tran != null)
            {
                obj = tran.gameObject;
            }
        }
        else {
            obj = GameObject.Instantiate(messageObjPrefab) as GameObject;
        }
        obj.name = "MessageObj" + index;
        obj.GetComponent<WorldMessageObj>().init(body, index);
        obj.transform.parent = listTransform;
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.localScale = new Vector3(1, 1, 1);

        if (listTransform.childCount > 100)
        {
            Destroy(listTransform.GetChild(0).gameObject);
        }
        if (bInit == false)
        {
            listTransform.GetComponent<UIGrid>().repositionNow = true;
        }
    }

    //私聊信息
    public void addSiLiaoMessage(game.GFriend.Msg_20_7_ body)
	{
		UISiLiao siLiao = obj_pannel4.GetComponent<UISiLiao>();
		// The row is handed to UISiLiao.addMessage with -1 as the index, and its grid is
		// repositioned right away.
		siLiao.addMessage(body,-1);
		siLiao.listTransform.GetComponent<UIGrid>().repositionNow = true;
	}


	//获取在线好友列表
	public List<game.MFriendObj> getOnlineFriends()
	{
		// The sources are recent senders in the active list, which is the family list when the
		// family panel is active and the world list otherwise.
		List<game.MFriendObj> list = new List<game.MFriendObj>();
		
		List<game.GFriend.Msg_20_7_> lists = Game.role.worldLiaoList;
		if(obj_pannel3.activeSelf){
			lists = Game.role.familyLiaoList;
		}
		
		List<long> seenUids = new List<long>();
		for (int i=0;i<lists.Count;i++)
		{
            // The list is walked from its newest end, so the first time a uid is met is its latest
            // message. Insert at 0 then puts the senders back in order of that latest message. For
            // example, messages from A, B, A give [B, A].
            game.GFriend.Msg_20_7_ body = lists[lists.Count-1-i];
			// Senders with a uid at or below 1000000, repeated uids and the player's own uid are
			// all skipped.
			if(body.uid>1000000 && !seenUids.Contains(body.uid) && body.uid != Game.role.roleObj.uid){
				game.MFriendObj obj = new game.MFriendObj();
				obj.uid = body.uid;
				obj.name = body.name;
				list.Insert(0,obj);
				seenUids.Add(body.uid);
			}
		}
		return list;
	}

	  
	public void OnSubmit(){
        ClickOnSend();
    }
	

	//在线列表
	public void ClickOnOnlines()
	{
		// The online list is opened with 2 when the laba panel is active and with 3 for any other
		// panel.
		if(obj_pannel2.activeSelf){
			UISiLiaoOnline.showOnlineList(this,2);
		}else{
			UISiLiaoOnline.showOnlineList(this,3);
		}
	}

	public void ClickOnBiaoQing()
	{
		// The private panel uses its own emoticon handler. Otherwise the family panel opens
		// ShowBiaoQing with 4, and any other panel opens it with 2.
		if(obj_pannel4.activeSelf){
			obj_pannel4.GetComponent<UISiLiao>().ClickOnBiaoQing();
		}else{
			if(obj_pannel3.activeSelf){
				UIBiaoQing.ShowBiaoQing(4,0);
			}else{
				UIBiaoQing.ShowBiaoQing(2,0);
			}
		}
	}

	//关闭
	public void ClickOnClose()
	{
		// An open online list window is closed together with the chat window.
		GameObject online = GameObject.Find("UISiLiaoOnline");
        if (online != null)
        {
            GameObject.Destroy(online);
        }
        GameObject.Destroy(gameObject);
    }

	//获取喇叭
	public void ClickOnLaba(){
		
        HandleMessage.SendGetTell(DontDestroy.game,1);
	}
	
	//发送1
	public void ClickOnSend()
	{
		// Sending goes to the first active panel in this order: private, family, laba, then all.
		// Empty input sends nothing. After a send the field is cleared and deselected.
		if (obj_pannel4.activeSelf) {
			obj_pannel4.GetComponent<UISiLiao>().ClickOnSend();
		}else{
			if(obj_pannel3.activeSelf){
				if(!string.IsNullOrEmpty(familyInput.value)){
					HandleMessage.SendFamilyChat(DontDestroy.game,familyInput.value,0); 
					familyInput.value = string.Empty;
					familyInput.isSelected = false;
				}
			}else if(obj_pannel2.activeSelf){
				if(!string.IsNullOrEmpty(labaInput.value)){
					// The laba and all tabs send with the same SendChat arguments and differ only
					// in which input field they read.
					HandleMessage.SendChat(DontDestroy.game,0,labaInput.value,0); 
					labaInput.value = string.Empty;
					labaInput.isSelected = false;
				}
			}else{
				if(!string.IsNullOrEmpty(mInput.value)){
					HandleMessage.SendChat(DontDestroy.game,0,mInput.value,0); 
					mInput.value = string.Empty;
					mInput.isSelected = false;
				}
			}
		}
	}



    //全部
    public void ClickOnTitle1()
    {
        // Each title click reruns initPannel, which rebuilds that tab's rows from the current
        // lists.
        initPannel(1);
    }

    //喇叭
    public void ClickOnTitle2()
    {
        initPannel(2);
    }

    //家族
    public void ClickOnTitle3()
    {
        initPannel(3);
    }

    //私聊
    public void ClickOnTitle4()
    {
        initPannel(4);
    }

}
