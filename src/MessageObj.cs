/*
 * Shows one private-chat message row for UISiLiao. init fills in the sender's name and head and
 * shows the body as a red packet, an emoticon or plain text. It sets up to two buttons from the
 * message type or from a custom '&'-separated label string. The click handlers send the matching
 * action, using the label text to decide what button 1 does.
 */
using UnityEngine;
using game;
using GFriend = game.GFriend;
using System;

public class MessageObj : MonoBehaviour
{
    public UILabel lab_me;
    public UILabel lab_type;
    public UILabel lab_other;
    public UILabel lab_message;
    public UISprite spx_biaoqing;
    public UISprite spx_bg;
    public UISprite spx_head;
    public UISprite spx_hongbao;
    public UILabel lab_hbTell;
    public UILabel but_but1;
    public UILabel but_but2;
    private GFriend.Msg_20_7_ body;
    private UISiLiao uiSiaoLiao;

    void Awake()
    {
        // Shows the current time until init replaces it with the message's own time.
        DateTime dateTime = DateTime.Now;
        string m = dateTime.Minute.ToString();
        if (dateTime.Minute < 10)
        {
            // Adding an int to a string gives "0" + m, so 5 minutes becomes "05".
            m = 0 + m;
        }
        lab_me.text = dateTime.Hour + ":" + m;
    }
    public void init(UISiLiao siliao,GFriend.Msg_20_7_ body)
    {
        uiSiaoLiao = siliao;
        this.body = body;
        lab_other.text = body.name;
        lab_other.color = MainMenu.colorList[0];
        lab_message.text = body.tell;
        string head = "icon_nv";
        // The hundreds digit picks the sprite prefix and the rest is the number, e.g. 103 gives
        // icon_nan3 and 205 gives icon_nv5.
        if (body.head / 100 == 1)
        {
            head = "icon_nan";
        }
        spx_head.spriteName = head + body.head % 100;
        // A nonzero hbuid makes this a red-packet message, whose text goes on the packet label
        // instead of the message label.
        if (body.hbuid != 0)
        {
            lab_message.gameObject.SetActive(false);
            spx_biaoqing.gameObject.SetActive(false);
            spx_hongbao.gameObject.SetActive(true);
            lab_hbTell.text = body.tell;
        }
        else
        {
            spx_hongbao.gameObject.SetActive(false);
            // A body starting with "/" is an emoticon code; a non-numeric or empty code leaves
            // codeNum at 0, so sprite "0" is used.
            if (body.tell.StartsWith("/"))
            {
                string codeStr = body.tell.Substring(1);
                int codeNum = 0;
                if (!string.IsNullOrEmpty(codeStr))
                {
                    try
                    {
                        codeNum = int.Parse(codeStr);
                    }
                    catch (System.Exception)
                    {

                    }
                }
                lab_message.gameObject.SetActive(false);
                spx_biaoqing.gameObject.SetActive(true);
                spx_biaoqing.spriteName = codeNum.ToString();
            }
            else
            {
                spx_biaoqing.gameObject.SetActive(false);
                lab_message.gameObject.SetActive(true);
                lab_message.text = body.tell;
            }
        }
        but_but1.gameObject.SetActive(false);
        but_but2.gameObject.SetActive(false);
        int type = body.type;
        // Types 1 and 2 get reply and agree buttons, and type 10 gets reply alone.
        if (type == 1 || type == 2)
        {
            but_but1.gameObject.SetActive(true);
            but_but1.text = "回复";
            but_but2.gameObject.SetActive(true);
            but_but2.text = "同意";
        }
        else if (type == 10)
        {
            but_but1.gameObject.SetActive(true);
            but_but1.text = "回复";

        }
        lab_me.text = CommonUtils.getShowTime(body.time);
        if (type == 200)
        {
            lab_type.text = "发送给";
            spx_bg.color = Color.white;
        }
        // A non-empty buts string relabels the buttons, e.g. "A&B&C" labels button 1 "A" and
        // button 2 "B", and later parts are ignored.
        if (!string.IsNullOrEmpty(body.buts))
        {
            string[] buts = body.buts.Split('&');
            but_but1.gameObject.SetActive(true);
            but_but1.text = buts[0];
            if (buts.Length > 1)
            {
                but_but2.gameObject.SetActive(true);
                but_but2.text = buts[1];
            }
        }

    }

    public void ClickOnHongBao()
    {
        HandleMessage.SendGetHongBao(DontDestroy.game, body.hbuid);
    }

    private void ClickSeeOther()
    {
        if (body.uid != 0)
        {
            HandleMessage.SendDoOther(DontDestroy.game, body.uid, 1);
        }
    }
    private void ClickOnBut1()
    {
        // Button 1 acts on its current label, so a custom label equal to the reply or recharge
        // text runs those actions; other labels are sent back only when buts is set.
        if (but_but1.text.Equals("回复"))
        {
            uiSiaoLiao.GetComponent<UISiLiao>().setCurSiLiaoObj(body.uid, body.name);
        }
        else if (but_but1.text.Equals("充值"))
        {
            MainStore.ClickOnPayUrl();
        }
        else if (!string.IsNullOrEmpty(body.buts))
        {
            HandleMessage.SendChatBut(DontDestroy.game, body.uid, body.type, but_but1.text);
        }
    }
    private void ClickOnBut2()
    {
        // The type is checked before the custom labels, so types 1 and 2 keep their fixed action
        // even if buts relabels the button.
        if (body.type == 2)
        {
            addToRoom(body.uid, body.tid);
        }
        else if (body.type == 1)
        {
            HandleMessage.SendDoOther(DontDestroy.game, body.uid, 4);
        }
        else if (!string.IsNullOrEmpty(body.buts))
        {
            HandleMessage.SendChatBut(DontDestroy.game, body.uid, body.type, but_but2.text);
        }
    }

    private void addToRoom(long uid, int roomId)
    {
        // In GameScene, switching is refused while the current room's state is 1 or more;
        // MainScene goes through the login flow with the room id, and other scenes ask for the
        // sender's server.
        if (Application.loadedLevelName.Equals("GameScene"))
        {

            UIRoom uiRoom = GameObject.Find("GameScene/Camera/UI").GetComponent<UIRoom>();
            if (uiRoom.room != null &&
                uiRoom.room.state >= 1)
            {
                DontDestroy.ShowTips("您还在游戏中,不能切换房间");
                return;
            }
            HandleMessage.SendAddRoomById(UIRoom.game, roomId);
        }
        else if (Application.loadedLevelName.Equals("MainScene"))
        {
            string temUrl = Game.role.shareUrl;
            GameObject.Find("MainScene").GetComponent<LoginLogicObj>().LoginLogic(0, 0, temUrl, roomId, 0, "正在为您寻找目标房间..");
        }
        else
        {
            HandleMessage.SendGetUidServer(DontDestroy.game, uid);
        }
    }
}
