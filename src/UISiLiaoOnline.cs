/*
 * Popup listing friends that the world chat can address. init picks the source by type: type 4
 * uses Game.role.friends, any other type the online friends from UIWorldChat. setList trims that
 * list, sorts it through UIFriend.orderList and adds one SiLiaoOnlineObj row per friend.
 */
using UnityEngine;
using System.Collections.Generic;

public class UISiLiaoOnline : MonoBehaviour {
    public GameObject onlineObjPrefab;
    public Transform tranList;
    public UILabel lab_noonline;
    int type;
    public void init(UIWorldChat uiWorldChat,int type) {
        this.type = type;
        List<game.MFriendObj> friends = Game.role.friends;
        if (type != 4)
        {
            friends = uiWorldChat.getOnlineFriends();
        }
        setList(uiWorldChat,friends);

    }

    void setList(UIWorldChat uiWorldChat, List<game.MFriendObj> friends)
    {
        int count = friends.Count;
        int index = 0;
        // Type 4 skips the first four entries; for example 6 friends give count 2 starting at
        // index 4, while 4 or fewer show lab_noonline. Only the other types overwrite that label's
        // text.
        if (type == 4)
        {
            count = count-4;
            index = 4;
        }
        if (count <= 0)
        {
            this.lab_noonline.gameObject.SetActive(true);
            if (type != 4)
            {
                this.lab_noonline.text = "当前没有符合条件的玩家可以@";
            }
            return;
        }
        else
        {
            this.lab_noonline.gameObject.SetActive(false);
        }

        List<game.MFriendObj> newFriends = new List<game.MFriendObj>();
        for (int i = index; i < friends.Count;i++ )
        {
            newFriends.Add(friends[i]);
        }
        newFriends = UIFriend.orderList(newFriends);

        for (int i = 0; i < newFriends.Count; i++)
        {
            GameObject obj = GameObject.Instantiate(this.onlineObjPrefab);
            obj.transform.parent = this.tranList;
            // Rows are created from the end of the sorted list backwards, so the grid shows it in
            // reverse order.
            obj.GetComponent<SiLiaoOnlineObj>().init(newFriends[newFriends.Count-1-i], uiWorldChat, this);
            obj.transform.localScale = new Vector3(1, 1, 1);
        }

        this.tranList.GetComponent<UIGrid>().repositionNow = true;
    }

    public static void showOnlineList(UIWorldChat uiWorldChat, int type)
    {
        GameObject o = GameObject.Find("UISiLiaoOnline");
        if (o != null)
        {
            return;
        }
        o = Instantiate(Resources.Load("Prefabs/UISiLiaoOnline")) as GameObject;
        o.name = "UISiLiaoOnline";
        o.transform.localPosition = new Vector3(0, 0, 0);
        o.transform.localScale = new Vector3(1, 1, 1);
        o.GetComponent<UISiLiaoOnline>().init(uiWorldChat,type);
    }
    public void ClickOnClose()
    {
        Destroy(this.gameObject);
    }
}
