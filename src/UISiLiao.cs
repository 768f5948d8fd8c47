/*
 * Private chat panel: it lists the stored messages from Game.role.chatData as reused MessageObj
 * rows and sends new text to the selected uid. init asks the server for chat data when it is
 * missing and returns; otherwise it resets the unseen count and rebuilds the list. The static
 * saveuid and savename carry a target chosen before the panel opened, which init applies and then
 * clears. curSiLiaoUid stays 0 until a target is set, and until then sending and emoticons are
 * refused with a tip.
 */
using UnityEngine;
using System.Collections.Generic;

public class UISiLiao : MonoBehaviour {
    public Transform listTransform;
    public GameObject messageObjPrefab;
    public UIInput mInput;
    public UILabel lab_curName;
    public UILabel lab_inputSet;
    public GameObject obj_clear;
    private long curSiLiaoUid;
    public static long saveuid;
    public static string savename;
    // Use this for initialization
    void Start() {
        mInput.label.maxLineCount = 1;
    }

    public void setCurSiLiaoObj(long uid, string name)
    {
        this.curSiLiaoUid = uid;
        lab_curName.text = name;
    }
    public void init()
    {
        if (Game.role.chatData == null)
        {
            HandleMessage.sendMsg(DontDestroy.game,20, 8, null);
            return;
        }
        if (Game.role.chatData.chats.Count == 0)
        {
            obj_clear.SetActive(false);
        }
        else
        {
            obj_clear.SetActive(true);
        }
        lab_inputSet.text ="输入您的悄悄话";
        Game.role.siLiaoNoSeeNum = 0;
        List<game.GFriend.Msg_20_7_> chats = Game.role.chatData.chats;
        int chatCount = 0;
        if (chats != null)
        {
            chatCount = chats.Count;
        }
        // Surplus rows are destroyed from the end; the remaining rows are reused by index in
        // addMessage. Destroy is deferred, so childCount does not shrink during the loop.
        if (this.listTransform.childCount > chatCount)
        {
            for (int i = 0; i < listTransform.childCount - chatCount; i++)
            {
                Transform trans = listTransform.GetChild(chatCount + i);
                Destroy(trans.gameObject);
            }
        }
        if (chats != null && chats.Count>0)
            {
                for (int i = 0; i < chats.Count; i++)
                {
                    game.GFriend.Msg_20_7_ chat = chats[i];
                    // Each chat with a uid above 10 overwrites the target, so the last such chat
                    // wins. This is skipped while saveuid is set, because that target is applied
                    // after the list is built.
                    if (chat.uid > 10 && saveuid == 0)
                    {
                        this.setCurSiLiaoObj(chat.uid, chat.name);
                    }
                }
            }
            if (chats != null)
            {
                for (int i = 0; i < chats.Count; i++)
                {
                    game.GFriend.Msg_20_7_ chat = chats[i];
                    this.addMessage(chat, i);
                }
            }
            this.listTransform.GetComponent<UIGrid>().repositionNow = true;
            if (saveuid != 0)
            {
                setCurSiLiaoObj(saveuid, savename);
                saveuid = 0;
            }
    }

    /// <summary>
    /// An index of -1 or past the last row creates a new row, and any other index reinitialises the
    /// existing row there. Once there are more than 50 rows, the first one is removed.
    /// </summary>
    public void addMessage(game.GFriend.Msg_20_7_ body, int index)
    {
        GameObject obj = null;
        if (index ==-1 ||  index >= listTransform.childCount)
        {
            obj = GameObject.Instantiate(this.messageObjPrefab);
        }
        else
        {
            Transform trans = listTransform.GetChild(index);
            if (trans != null)
            {
                obj = trans.gameObject;
            }
        }
        obj.GetComponent<MessageObj>().init(this,body);
        obj.transform.parent = listTransform;
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.localScale = new Vector3(1, 1, 1);
        if (listTransform.childCount > 50)
        {
            GameObject.Destroy(listTransform.GetChild(0).gameObject);
        }
    }

    public void OnSubmit()
    {
        ClickOnSend();
    }

    public void ClickOnCurPlay()
    {
        if (curSiLiaoUid != 0)
        {
            UISeeOther.SeeOther(DontDestroy.game,curSiLiaoUid);
        }
    }
    public void ClickOnBiaoQing()
    {
        if (curSiLiaoUid == 0)
        {
            string str = "没有选择要私聊的玩家,请您在聊天框内点击要回复玩家后面的回复选项,再输入聊天内容发送.";
            DontDestroy.ShowTips(str);
            return;
        }
        UIBiaoQing.ShowBiaoQing(1,curSiLiaoUid);
    }

    public void ClickOnOnlines()
    {
        HandleMessage.sendMsg(DontDestroy.game, 10, 56, null);
    }

    public void ClickOnClear()
    {
        // Clears the local chats, destroys every row, hides the clear button and then notifies the
        // server.
        Game.role.chatData.chats.Clear();
        if (this.listTransform.childCount > 0)
        {
            for (int i = 0; i < this.listTransform.childCount; i++)
            {
                GameObject obj = this.listTransform.GetChild(i).gameObject;
                Destroy(obj);
            }
        }
        obj_clear.SetActive(false);
        DontDestroy.ShowTips("成功清除了您的聊天纪录");
        HandleMessage.sendMsg(DontDestroy.game, 10, 65, null);
    }

    /// <summary>
    /// Empty input is ignored; after a send the input is emptied and deselected.
    /// </summary>
    public void ClickOnSend()
    {
        if (!string.IsNullOrEmpty(mInput.value))
        {
            if (curSiLiaoUid == 0)
            {
                string str = "没有选择要私聊的玩家,请您在聊天框内点击要回复玩家后面的回复选项,再输入聊天内容发送.";
                DontDestroy.ShowTips(str);
                return;
            }
            HandleMessage.SendChat(DontDestroy.game, curSiLiaoUid,mInput.value, 0);
            mInput.value = string.Empty;
            mInput.isSelected = false;
        }
    }
}
