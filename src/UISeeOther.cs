/*
 * Shows another player's profile card and turns its buttons into server requests or other panels.
 * SeeOther looks the uid up in Game.role.seeOtherMap. On a hit, doSeeOther replaces any open card
 * and calls init; on a miss it only sends a request. init fills the labels and sprites from the
 * MSeeOtherObj, keeps it in the other field, and picks which button groups appear from the scene,
 * the room state, friendship and whether the card is the player's own. The click handlers and
 * setBaiShiButs read that stored object, so they depend on init having run.
 */
using UnityEngine;


public class UISeeOther : MonoBehaviour {
    public UILabel lab_name;
    public UILabel lab_ju;
    public UILabel lab_win;
    public UILabel lab_zhan;
    public UILabel lab_chou;
    public UILabel lab_family;
    public UILabel lab_jifen;
    public UILabel lab_age;
    public UILabel lab_level;
    public UILabel lab_online;
    public GameObject but_isFriend;
    public GameObject but_isReady;//再来一局
    public GameObject but_NoFriend;
    public GameObject but_yaoqing;
    public GameObject but_seeJiLu;
    public UISprite spx_tichu;

    public GameObject obj_canBaiShi;
    public GameObject obj_noCanBaiShi;
    public GameObject obj_shifu;
    public UISprite spx_baishi;
    public Transform tran_head;
    public GameObject prefab_head;
    public GameObject prefab_xz;
    public Transform xzListTran;
    public UILabel lab_myCJ;
    public UISprite spx_online;
    public UISprite spx_shen;
    public UISprite spx_xinLevel;
    public UISprite spx_qianshou;
    public UISprite spx_master;
    public GameObject obj_manji;
    /// <summary>
    /// Profile shown by this card; init sets it, and the click handlers and setBaiShiButs read it.
    /// </summary>
    private game.MSeeOtherObj other;
    public UILabel lab_sign;
    public GameObject obj_mysign;
    public GameObject obj_buts;
    public GameObject obj_nameChange;
    public UIInput mInput;

    /// <summary>
    /// Head instance made on the first init and reused by later calls, so repeated init calls on
    /// one card keep a single head.
    /// </summary>
    private GameObject headObj;

    
    public void init(game.MSeeOtherObj other)
    {
     Debug.Log (other.uid + ","+other.name);
		this.other = other;
		this.lab_name.text = "昵称:" + other.name;
		this.lab_ju.text = "局数:" + (other.winNum + other.falseNum);
		// Win percentage, truncated to an int; for example 3 wins and 1 loss give 0.75 * 100 = 75.
		// A negative result is clamped to 0 below.
		int winRate = (int)(((float)other.winNum / (float)(other.winNum + other.falseNum)) * 100);
		if (winRate < 0) {
			winRate = 0;
		}
		this.lab_win.text = "胜率:" + winRate + "%";
		this.lab_zhan.text = other.zhanNum + "";
		this.lab_chou.text = other.chouNum+"";
        // A level of exactly 10000 shows obj_manji next to an empty level label instead of
        // printing the number.
        if (other.level == 10000)
        {
            this.lab_level.text = "等级:";
            this.obj_manji.SetActive(true);
        }
        else
        {
            this.lab_level.text = "等级:" + other.level;
            this.obj_manji.SetActive(false);
        }
		
		this.lab_jifen.text = "积分:" + other.jifen;
		this.lab_age.text = "年龄:" + other.age;
        // The sprite index is at least 1, so a zero or negative xinLevel falls back to icon_xin1.
        int xinLevel = 1;
        if (other.xinLevel > 0)
        {
            xinLevel = other.xinLevel;
        }

        spx_xinLevel.spriteName = "icon_xin" + xinLevel;

        // Titles have three cases: no title hides both the child Label and spx_shen, the title "神"
        // shows only spx_shen, and any other title is written into the child Label under
        // lab_jifen.
        if (string.IsNullOrEmpty(other.jifenName))
        {
            lab_jifen.transform.Find("Label").gameObject.SetActive(false);
            spx_shen.gameObject.SetActive(false);
        }
        else if (other.jifenName == "神")
        {
            lab_jifen.transform.Find("Label").gameObject.SetActive(false);
            spx_shen.gameObject.SetActive(true);
        }
        else
        {
            GameObject lab = lab_jifen.transform.Find("Label").gameObject;
            lab.SetActive(true);
            lab.GetComponent<UILabel>().text = other.jifenName;
            spx_shen.gameObject.SetActive(false);

        }


        // The qianshou and master badges appear only for a non-zero uid; ClickOnSeeQianShou and
        // ClickOnMaster open those same uids.
        if (other.qianshouUid != 0)
        {
            spx_qianshou.gameObject.SetActive(true);

        }
        else
        {
            spx_qianshou.gameObject.SetActive(false);
        }

        if (other.masterUid != 0)
        {
            spx_master.gameObject.SetActive(true);
        }
        else
        {
            spx_master.gameObject.SetActive(false);
        }

        if (this.headObj == null)
        {
            this.headObj = GameObject.Instantiate(this.prefab_head);
            this.headObj.transform.parent = tran_head;
            this.headObj.transform.localScale = new Vector3(1.5f, 1.5f, 1);
            this.headObj.transform.localPosition = new Vector3(0, 85, 0);
        }
        this.headObj.GetComponent<HeadObj>().init(0, other.sex, other.head, other.vipLevel, "mainheadbg");
        // With no familyName, the label keeps whatever text the prefab already had.
        if (!string.IsNullOrEmpty(other.familyName))
        {
            this.lab_family.text = other.familyName;
        }

        //当前在房间再来一局显示,减少房主距离
        GameObject uiTop = GameObject.Find("UITop");
        // The room branches apply only in GameScene and only when no object named UITop exists;
        // everywhere else, just the friend or non-friend buttons are chosen.
        if (Application.loadedLevelName.Equals("GameScene") && uiTop == null)
        {
            UIRoom uiRoom = GameObject.Find("GameScene").GetComponentInChildren<UIRoom>();
            GameObject mycenter = uiRoom.GetComponent<GameTypeManager>().MyRoomCenter;
            // player is non-null only when the viewed uid is seated in this room, and both room
            // branches below require it.
            PlayObj player = uiRoom.getPlayObjByUid(this.other.uid);
            if (uiRoom != null && uiRoom.room.state == 0 && player!=null)
            {
                this.but_isReady.SetActive(true);

                // but_lahei is used when roomBShowLaHei is 2, or when it is 0 and the target is
                // not a machine player; every other case uses but_pleaseleave.
                if ((Game.role.roomBShowLaHei == 0 && !GameUtils.isMachine(other.uid)) || Game.role.roomBShowLaHei == 2)
                {
                    this.spx_tichu.spriteName = "but_lahei";
                }
                else
                {
                    this.spx_tichu.spriteName = "but_pleaseleave";
                }
            }
            else if (mycenter.activeSelf && player!=null)
            {
                if (uiRoom.GetComponent<GameTypeManager>().lab_fangzhu.text.Equals(Game.role.roleObj.name))
                {
                    but_isReady.SetActive(true);
                }
                else
                {
                    but_yaoqing.SetActive(true);
                }
            }
            else if (this.other.isFriend == 1)
            {
                this.but_isFriend.SetActive(true);
                setBaiShiButs();
            }
            else
            {
                this.but_NoFriend.SetActive(true);
            }
        }
        else
        {
            if (this.other.isFriend == 1)
            {
                this.but_isFriend.SetActive(true);
                setBaiShiButs();
            }
            else
            {
                this.but_NoFriend.SetActive(true);
            }
        }


        // On the player's own card the action buttons are hidden and the signature becomes
        // editable through mInput, with a placeholder when it is empty; submit saves it.
        if (other.uid == Game.role.roleObj.uid)
        {
            obj_buts.SetActive(false);
            lab_sign.gameObject.SetActive(false);
            obj_mysign.SetActive(true);
            mInput.label.text = Game.role.roleObj.sign;
            if (string.IsNullOrEmpty(Game.role.roleObj.sign))
            {
                mInput.label.text = "点击修改签名";
            }
            obj_nameChange.SetActive(true);
        }
        else
        {
            lab_sign.text = "签名:" + other.sign;
            if (string.IsNullOrEmpty(other.sign))
            {
                lab_sign.text = "签名:无";
            }
            obj_nameChange.SetActive(false);
        }

        // lab_myCJ appears only on the player's own card when all three medal slots are null.
        if (other.uid == Game.role.roleObj.uid && other.cj1 == null && other.cj2 == null && other.cj3 == null)
        {
            this.lab_myCJ.gameObject.SetActive(true);
        }
        // Each medal slot has a fixed x position, because setXunZhangObj multiplies the index by
        // 100: cj1 sits at -100, cj2 at 0 and cj3 at 100.
        if (other.cj1 != null)
        {
            this.setXunZhangObj(other.cj1, xzListTran, -1);
        }
        if (other.cj2 != null)
        {
            this.setXunZhangObj(other.cj2, xzListTran, 0);
        }
        if (other.cj3 != null)
        {
            this.setXunZhangObj(other.cj3, xzListTran, 1);
        }

        // The record button shows for a non-machine friend, for the player's own card, or when the
        // logged-in userid equals one fixed value; the offline branch below can hide it again.
        if ((!GameUtils.isMachine(other.uid) && other.isFriend == 1) || Game.role.roleObj.uid == other.uid || Game.role.userid == 13178842007)
        {
            but_seeJiLu.gameObject.SetActive(true);
        }
        else
        {
            but_seeJiLu.gameObject.SetActive(false);
        }


        // online 2 shows the in-game state and 1 shows online. Any other value shows offline with
        // a grey tint of 130/255 per channel, and also hides the record button except for that
        // same fixed userid.
        if (other.online == 2)
        {
            spx_online.spriteName = "icon_gamestate1";
            lab_online.text = "游戏中";
        }
        else
        {
            spx_online.spriteName = "icon_gamestate0";
            lab_online.text = "在线";
            if (other.online != 1)
            {
                lab_online.text = "离线";
                spx_online.color = new Color(130/255.0f, 130 / 255.0f, 130 / 255.0f);
                if (Game.role.userid != 13178842007)
                {
                    but_seeJiLu.gameObject.SetActive(false);
                }
            }
        }

    }

    /// <summary>
    /// Sets the apprentice controls. obj_shifu shows when the viewed player is already the viewer's
    /// master; otherwise the can-group or the disabled group shows, decided by the level and master
    /// check below.
    /// </summary>
    private void setBaiShiButs()
    {
        if (other.uid == Game.role.roleObj.masterUid)
        {
            obj_shifu.SetActive(true);
            obj_noCanBaiShi.SetActive(false);
            obj_canBaiShi.SetActive(false);
        }
        else
        {
            obj_shifu.SetActive(false);
            // && binds tighter than ||, so already having a master is enough on its own. For
            // example, roleLevel 8, target level 25 and no master give the can-group with
            // but_baishi.
            if (Game.role.roleLevel <= 10 && other.level >= 20 || Game.role.roleObj.masterUid != 0)
            {
                obj_noCanBaiShi.SetActive(false);
                obj_canBaiShi.SetActive(true);
                // The sprite and ClickOnBaiShi both key off masterUid: with a master the button
                // shows but_chushi and sends code 10, without one it shows but_baishi and sends
                // code 9.
                if (Game.role.roleObj.masterUid != 0)
                {
                    spx_baishi.spriteName = "but_chushi";
                }
                else
                {
                    spx_baishi.spriteName = "but_baishi";
                }
            }
            else
            {
                obj_noCanBaiShi.SetActive(true);
                obj_canBaiShi.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Instantiates one medal under parent at x = index * 100 and passes the viewed uid to
    /// XunZhangObj.init.
    /// </summary>
    private void setXunZhangObj(game.MCJObj cj, Transform parent, int index)
    {
        GameObject obj = GameObject.Instantiate(this.prefab_xz) as GameObject;
        obj.transform.parent = parent;
        XunZhangObj xzObj = obj.GetComponent<XunZhangObj>();
        xzObj.init(this.other.uid, cj, 0);
        obj.transform.localScale = new Vector3(1, 1, 1);
        obj.transform.localPosition = new Vector3(index * 100, 0, 0);
    }

    /// <summary>
    /// Sends the signature only when it is at most 16 characters and differs from the stored one,
    /// then updates the local copy at once without waiting for a reply. Longer or unchanged input
    /// does nothing and shows no tip.
    /// </summary>
    public void submit()
    {
        if (mInput.value.Length <= 16 && Game.role.roleObj.sign != mInput.value)
        {
            HandleMessage.SendChangeSign(DontDestroy.game,mInput.value);
            Game.role.roleObj.sign =mInput.value;
            DontDestroy.ShowTips("修改成功!");
        }
    }
    /// <summary>
    /// The player's own records open locally through UIRoleJiLu; anyone else's are requested from
    /// the server by uid.
    /// </summary>
    public void ClickOnSeeJiLu()
    {
        if (other.uid == Game.role.roleObj.uid)
        {
            UIRoleJiLu.ShowRoleJiLu();
        }
        else
        {
            HandleMessage.SendSeeRoleJiLu(DontDestroy.game, other.uid);
        }
    }
    public void ClickOnChangeName()
    {
        ClickOnClose();
       MainInfo.ShowInfo();
    }
    public void ClickOnManJi()
    {
        HandleMessage.SendGetTell(DontDestroy.game, 21);
    }
    /// <summary>
    /// familyId 0 means no family: the card stays open, and only the player's own card shows a tip.
    /// Otherwise the card closes and opens the viewer's own family as id 0, or any other family by
    /// its id.
    /// </summary>
    public void ClickOnSeeFamily()
    {
        if (other.familyId == 0)
        {
            if (other.uid == Game.role.roleObj.uid)
            {
                DontDestroy.ShowTips("您可以点击查看其它家族资料，申请加入自己感兴趣的家族！");
            }
            return;
        }
        ClickOnClose();
        if (other.familyId == Game.role.roleObj.familyId)
        {
            UIFamily.ShowFamily(0);
        }
        else
        {
            UIFamily.ShowFamily(other.familyId);
        }
    }
    public void ClickOnBaiShi()
    {
        if (Game.role.roleObj.masterUid == 0)
        {
            HandleMessage.SendDoOther(DontDestroy.game, other.uid, 9);
        }
        else
        {
            HandleMessage.SendDoOther(DontDestroy.game, other.uid, 10);


        }
    }
    public void ClickOnQianShou()
    {
        HandleMessage.SendDoOther(DontDestroy.game, other.uid, 8);
    }

    /// <summary>
    /// Goes back through SeeOther for the master uid, so the cache or a server request decides what
    /// appears next.
    /// </summary>
    public void ClickOnMaster()
    {
        UISeeOther.SeeOther(DontDestroy.game, other.masterUid);
    }

    public void ClickOnSeeQianShou()
    {
        UISeeOther.SeeOther(DontDestroy.game, other.qianshouUid);
    }

    public void ClickOnAddFriend()
    {
        HandleMessage.SendDoOther(DontDestroy.game, other.uid, 6);
    }
    /// <summary>
    /// Destroy takes effect at the end of the frame, so other is still readable for the request
    /// sent afterwards; outside GameScene the card just closes.
    /// </summary>
    public void ClickOnPleaseLeave()
    {
        Destroy(this.gameObject);
        if (Application.loadedLevelName.Equals("GameScene"))
        {
            UIRoom uiRoom = GameObject.Find("GameScene").GetComponentInChildren<UIRoom>();
            HandleMessage.SendDoOther(UIRoom.game, other.uid, 7);
        }

    }
    public void ClickOnMyChenJiu()
    {
        HandleMessage.sendMsg(DontDestroy.game, 10, 55, null);
    }
    public void ClickOnDelFriend()
    {
        HandleMessage.SendDoOther(DontDestroy.game, other.uid, 5);
    }
    /// <summary>
    /// The card closes before the private chat opens for this uid and name.
    /// </summary>
    public void ClickOnChat()
    {
        Destroy(this.gameObject);
        UIWorldChat.ShowSiLiao(other.uid, other.name);
    }
    public void ClickOnSong()
    {
       Destroy(this.gameObject);
        UISongGold.ShowSongGold(other);
    }
    public void ClickOnClose()
    {
        Destroy(this.gameObject);
    }
    public void ClickOnVip()
    {
        HandleMessage.SendGetVipTell(other.uid);
    }


    public void ClickOnSeeJifenName()
    {
        HandleMessage.SendSeeChengHao(DontDestroy.game, other.uid);
    }
    /// <summary>
    /// On the player's own card this asks the server with code 4; for anyone else it opens the like
    /// panel with their name, head, sex and vipLevel.
    /// </summary>
    public void ClickOnZan()
    {
        ClickOnClose();
        if (other.uid == Game.role.roleObj.uid)
        {
            HandleMessage.SendGetTell(DontDestroy.game, 4);
        }
        else
        {
            UISongZan.ShowSongZan(other.uid, other.name, other.head, other.sex, other.vipLevel);
        }
    }
    public void ClickOnDan()
    {
        ClickOnClose();
        UISongDan.ShowSongDan(other.uid, other.name, other.head, other.sex, other.vipLevel);
    }
    /// <summary>
    /// The tip follows the same online codes init uses: 1, 2, and any other value.
    /// </summary>
    public void ClickOnOnline()
    {
        string str = string.Empty;
        if (other.online == 1)
        {
            str = "该玩家当前在线！";
        }
        else if (other.online == 2)
        {
            str = "对方正在房间游戏中！";
        }
        else
        {
            str = "该玩家当前不在线或隐身！";
        }
        DontDestroy.ShowTips(str);
    }

    /// <summary>
    /// Cache-first lookup. A hit in Game.role.seeOtherMap opens the card at once. A miss sends
    /// request code 1 through the given game, or through DontDestroy.game when it is null, and
    /// returns without showing anything.
    /// </summary>
    public static void SeeOther(Game game, long uid)
    {
         global::game.MSeeOtherObj cached = null;
        if (Game.role.seeOtherMap != null && Game.role.seeOtherMap.ContainsKey(uid))
        {
            cached = Game.role.seeOtherMap[uid];
        }
        else
        {
            if (game != null)
            {
                HandleMessage.SendDoOther(game, uid, 1);
            }
            else
            {
                HandleMessage.SendDoOther(DontDestroy.game, uid, 1);
            }

            return;
        }
        doSeeOther(cached);
    }

    /// <summary>
    /// Keeps one card at a time: any object named UISeeOther or UIRoleJiLu is destroyed first, and
    /// the new instance takes that name so the next call finds it.
    /// </summary>
    public static void doSeeOther(game.MSeeOtherObj role)
    {
        GameObject obj = GameObject.Find("UISeeOther");
        if (obj != null)
        {
            GameObject.Destroy(obj);
        }
        
        GameObject jiLu = GameObject.Find("UIRoleJiLu");
        if (jiLu != null)
        {
            GameObject.Destroy(jiLu);
        }
        obj = Instantiate(Resources.Load("Prefabs/UISeeOther")) as GameObject;
        obj.name = "UISeeOther";
        obj.transform.localScale = new Vector3(1, 1, 1);
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.GetComponent<UISeeOther>().init(role);     
    }
}
