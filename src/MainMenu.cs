/*
 * Drives the main menu. Awake fills the shared card and border colours. Start sets up the room
 * area on the same object and rejoins a pending room. The click handlers either switch which
 * central panels are visible or hand off to other screens and network messages. Badge counts on
 * the bottom bar are read from Game.role by setMenuTipsNum, which Start calls once and which is
 * public for later refreshes. setCenterShow switches the friends panel, the room area and
 * obj_meinv together, and the room views replace them until ClickOnRoomsBack brings them back.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainMenu : MonoBehaviour
{
    public MainScene mainScene;
    public Transform xuanQuGrid;
    //底部bar显示
    public GameObject obj_xiaoHuaTips;
    public GameObject obj_huoDongTips;
    public GameObject obj_xuanQuTips;
    public GameObject obj_moreGameTips;
    public GameObject obj_mainRooms;
    public GameObject obj_siren;
    //显示的界面
    public GameObject obj_friendUI;
    public GameObject obj_xuanQuUI;
    public GameObject obj_meinv;
    public RoleInfoObj roleInfo;

    /// <summary>
    /// Static, so it is shared by every MainMenu instance. Awake appends to it without clearing, so
    /// each MainMenu that wakes adds another ten entries to the same list.
    /// </summary>
    public static List<Color> colorList = new List<Color>();//金色流光的边框颜色
    public static Color color_dragCard;
    public static Color color_disableCard;
	// Use this for initialization
	void Awake () 
    {
        // Channels are written as 0–255 values divided by 255 to get Unity's 0–1 floats; for
        // example 211/255 is about 0.827.
        color_dragCard = new Color(211.0f/255, 212.0f/255, 244.0f/255);
        color_disableCard = new Color(213.0f/255, 210.0f/255, 204.0f/255);
        // Entries go in at indices 0 through 9 in the order written here, counting from the first
        // Awake.
        colorList.Add(new Color(34.0f/255, 156.0f/255, 188.0f/255));//青色
        colorList.Add(new Color(223.0f/255, 0.0f/255, 39.0f/255));//红色
        colorList.Add(new Color(255.0f/255, 0, 241.0f/255));//紫色
        colorList.Add(new Color(66.0f/255, 208.0f/255, 79.0f/255));//绿色
        colorList.Add(new Color(22.0f/255, 202.0f/255, 246.0f/255, 1));//湖蓝色
        colorList.Add(new Color(218.0f/255, 19.0f/255, 1.0434783f, 1));//玫瑰红
        colorList.Add(new Color(255.0f/255, 140.0f/255, 0, 1));//金色
        colorList.Add(new Color(0, 0, 0, 1));//黑色
        colorList.Add(new Color(100.0f/255, 62.0f/255, 255.0f/255));//紫罗兰
        colorList.Add(Color.magenta);//天丽紫
	}
	
	void Start()
    {
        // Without a loaded role object nothing below runs: the room area is not set up, no rejoin
        // happens and the badges keep their scene defaults.
        if (Game.role.roleObj == null)
        {
            return;
        }
        // Expects a XuanQuManager on this same GameObject; ClickOnClassChang reuses it the same
        // way.
        XuanQuManager xuanQu = this.GetComponent<XuanQuManager>();
        xuanQu.initXuanQu();
        // A non-zero reconnId marks a room to rejoin. It is reset to 0 after the call so that a
        // later Start does not try again.
        if (Game.role.reconnId != 0)
        {
            xuanQu.reconnRoom(Game.role.reconnId);
            Game.role.reconnId = 0;
        }

        setMenuTipsNum();
	}

    public void updateMainInfo()
    {
        // Refreshes the role panel by re-running RoleInfoObj.init.
        roleInfo.init();
    }

    //隐藏主界面中央所有的UI
    void setCenterShow(bool show)
    {
        obj_friendUI.SetActive(show);
        obj_meinv.SetActive(show);
        obj_xuanQuUI.SetActive(show);
    }
    //创建房间
    public void openCreateRoom(int roomId, int limitNum, long types)
    {
        // Swaps the central panels for the private-room panel, then hands MainSiRen the room id,
        // input length limit and room type to prefill.
        obj_siren.SetActive(true);
        setCenterShow(false);
        obj_siren.GetComponent<MainSiRen>().setRoomId(roomId, limitNum, types);
    }
    public void setMenuTipsNum()
    {
        // Every badge follows the same rule: a count above zero shows the badge with the number as
        // its label, and zero or below hides it. For example, xhTipsNum 3 shows a badge reading
        // "3".
        if (Game.role.xhTipsNum > 0)
        {
            obj_xiaoHuaTips.SetActive(true);
            obj_xiaoHuaTips.GetComponentInChildren<UILabel>().text = Game.role.xhTipsNum.ToString();
        }
        else
        {
            obj_xiaoHuaTips.SetActive(false);
        }

        if (Game.role.hdTipsNum > 0)
        {
            obj_huoDongTips.SetActive(true);
            obj_huoDongTips.GetComponentInChildren<UILabel>().text = Game.role.hdTipsNum.ToString();
        }
        else
        {
            obj_huoDongTips.SetActive(false);
        }

        // This badge is only touched while MainScene's more-games button is active. When that
        // button was hidden for an older client version, the badge keeps whatever state it already
        // had.
        if (mainScene.obj_moregame.activeSelf)
        {
            if (Game.role.gameMoreTipsNum > 0)
            {
                obj_moreGameTips.SetActive(true);
                obj_moreGameTips.GetComponentInChildren<UILabel>().text = Game.role.gameMoreTipsNum.ToString();
            }
            else
            {
                obj_moreGameTips.SetActive(false);
            }
        }

        if (Game.role.quTipsNum > 0)
        {
            obj_xuanQuTips.SetActive(true);
            obj_xuanQuTips.GetComponentInChildren<UILabel>().text = Game.role.quTipsNum.ToString();
        }
        else
        {
            obj_xuanQuTips.SetActive(false);

        }
    }
    
	/***  点击事件  **/
    public void ClickOnRoomsBack()
    {
        // Closes both room views, whichever was open, and restores the central panels.
        obj_mainRooms.SetActive(false);
        obj_siren.SetActive(false);
        setCenterShow(true);
    }
    //点击个人信息
    public void ClickOnInfo()
    {
        MainInfo.ShowInfo();
    }
    //点击开心
    public void ClickOnKaiXin()
    {
        //检测本地是否有数据，如果没有就拉取远程数据
        if (Game.role.xiaoHuaList == null || Game.role.xiaoHuaList.Count == 0)
        {
            // 0 is sent when no local list exists or it is empty; 1 is sent when a list is already
            // held in Game.role.
            HandleMessage.SendGetXiaoHuaData(0);
        }
        else
        {
            HandleMessage.SendGetXiaoHuaData(1);
        }
    }
    //点击美女
    public void ClickOnMeiNv()
    {
        HandleMessage.SendGetTell(DontDestroy.game, 19);
    }
    //点击更多游戏
    public void ClickOnMoreGame()
    {
        // A blocking HTTP request on the main thread, so the frame waits for the reply. A null or
        // empty reply shows a tip and stops here. The list comes from the platform service.
        string json = net.GHttp.getStrByUrl(Game.plamUrl + "&handler=getMoreGames&gameid=" + Game.gameId + "&plamid=" + Game.plamId + "&var=" + Game.version);
        if (string.IsNullOrEmpty(json))
        {
            DontDestroy.ShowTips("更多功能，敬请期待！");
            return;
        }

        // Wraps the reply as the value of an "array" key, so a reply like [..] becomes {"array":
        // [..]} and UIMoreGame gets a JSON object rather than a bare array.
        json = "{\"array\": " + json + "}";

        UIMoreGame.ShowMoreGame(json);
    }
    //点击签收
    public void ClickOnQianShou()
    {
        HandleMessage.SendGetQianShouData(DontDestroy.game);
    }
    //点击活动
    public void ClickOnHuoDong()
    {
        HandleMessage.sendMsg(DontDestroy.game, 10, 75, null);
    }
    //点击设置
    public void ClickOnSet()
    {
        MainSet.ShowMainSet();
    }
    //点击商店
    public void ClickOnStore()
    {
        MainStore.ShowStore(3);
    }
    //点击帮助
    public void ClickOnHelp()
    {
        MainHelp.ShowHelp();
    }
    //点击英雄榜
    public void ClickOnTop()
    {
        HandleMessage.SendSeeTop(DontDestroy.game);
    }
    //点击任务
    public void ClickOnTask()
    {
        UITask.ShowTask();
    }
    //点击家族战
    public void ClickOnFamiyZhan()
    {
        UIFamilyZhan.ShowFamilyZhan();
    }
    //快速加入
    public void ClickOnQuick()
    {
        HandleMessage.SendGoShareServer(DontDestroy.game, 10, 0, 0);
    }
    //点击玄区-茶馆
    public void ClickOnClassChang()
    {
        // Hides the central panels, opens the room list and re-runs initXuanQu, so the list is
        // rebuilt each time it is opened.
        setCenterShow(false);
        obj_mainRooms.SetActive(true);

        XuanQuManager xuanQu = this.GetComponent<XuanQuManager>();
        xuanQu.initXuanQu();
    }
	//点击私人场
	public void ClickOnSiRenChang()
	{
        HandleMessage.SendGoShareServer(DontDestroy.game, 9, 0, 0);
	}
	//点群聊场
	public void ClickOnFamilyChang()
	{
        HandleMessage.SendGoShareServer(DontDestroy.game, 6, 0, 0);
	}
    //点击加钱
    public void ClickOnAddGold()
    {
        MainStore.ShowChongZhi();
    }
    //点击加豆
    public void ClickOnAddDou()
    {
        // Reuses the store path with the same tab argument as ClickOnStore.
        ClickOnStore();
    }
}
