/*
 * Fills one friend row, with a head icon, a name tag for the relationship, a status sprite and a
 * level. The row's type chooses what clicks do. With type 2 the row serves the room's invite
 * panel: clicking the friend sends an invite through UIYaoQing and clicking the head opens the
 * profile. Any other type opens the profile when the friend is clicked.
 */
using game;
using UnityEngine;

public class FriendObj : MonoBehaviour
{
    public UILabel lab_name;
    public UISprite spx_state;
    public UILabel lab_level;
    public GameObject prefab_head;
    public long uid;
    /// <summary>
    /// Set once in init; the click handlers below branch on it.
    /// </summary>
    private int type;

    void Start()
    {

    }

    public void init(MFriendObj friend, int type)
    {
		GameObject head = Instantiate(prefab_head) as GameObject;
        head.transform.parent = this.transform;
        head.transform.localPosition = new Vector3(-200, 10, 0);
        head.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
		head.transform.GetComponent<HeadObj>().init(friend.uid, friend.sex, friend.head, friend.vipLevel, "mainheadbg");

        this.type = type;
        lab_name.text = friend.name;
        // gxstate 1 appends "[友]" and 2 appends "[族]"; any other value leaves the plain name.
        if (friend.gxstate == 1)
        {
            lab_name.text = friend.name + "[友]";
        }
        else if (friend.gxstate == 2)
        {
            lab_name.text = friend.name + "[族]";
        }
        // The status icon is chosen by name, so state 2 needs a sprite called "icon_gamestate2" in
        // the atlas.
        spx_state.spriteName = "icon_gamestate" + friend.state;
        uid = friend.uid;

        if (type == 1)
        {
            // With type 1 the head's collider is turned off, so the head takes no clicks in that
            // list.
            head.GetComponentInChildren<BoxCollider>().enabled = false;
        }
        lab_level.text = "Lv." + friend.level;

    }

    public void ClickOnHead()
    {
        // Looked up by a fixed scene path. Outside a room this is null, and then the hide step
        // below is skipped.
        GameObject obj = GameObject.Find("GameScene/Camera/UI/MyRoomObjs/UIYaoQing");
        
        if (type == 2)
        {
            //好友列表邀请与游戏无关
            UISeeOther.SeeOther(DontDestroy.game, uid);
        }
        if (obj != null)
            obj.SetActive(false);
    }

    public void ClickOnFriend()
    {
        if (type == 2)
        {
            // Assumes the room UI exists at this path; the uid is passed on so UIYaoQing can send
            // the invite.
            UIYaoQing yaoQing = GameObject.Find("GameScene/Camera/UI/MyRoomObjs").GetComponentInChildren<UIYaoQing>();
            yaoQing.ClickOnFriend(uid);
        }
        else
        {
            UISeeOther.SeeOther(DontDestroy.game, uid);
        }
    }
}
