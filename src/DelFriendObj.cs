/*
 * Fills one row of the delete-friends list from an MFriendObj. The row shows the list index,
 * level, a head icon, how long ago the friend was seen, and an optional remark. The remark is
 * looked up first in UIDelFriend's static beizhuMap and then in the saved friend data. Delete and
 * remark clicks are handed to the owning UIDelFriend together with the stored uid and name.
 */
using game;
using UnityEngine;

public class DelFriendObj : MonoBehaviour
{
    public GameObject prefab_head;
    public Transform tran_head;
    public UILabel lab_name;
    public UILabel lab_date;
    public UILabel lab_level;
    public UILabel lab_index;
	public UILabel lab_beizhu;

	private long uid;
	private string friendName;
    private UIDelFriend uiFriend;

	/// <summary>
	/// index is shown as given; nothing here numbers the rows.
	/// </summary>
	public void init(MFriendObj obj ,UIDelFriend uiFriend,int index)
    {
        this.uiFriend = uiFriend;
		friendName = obj.name;
		uid = obj.uid;
        lab_name.text = obj.name;
        lab_level.text = "lv."+obj.level;
        string date = "今天";
        lab_index.text = index+"";

		// state is read as days since last seen: 0 or any negative value stays "today", 1 becomes
		// "yesterday", and 3 becomes "3天前".
		if (obj.state == 1)
		{
            date = "昨天";	
		}
		else if (obj.state > 1)
		{
            date = ( obj.state +"天前");
		}

		string beizhu = null;
		// The static map is checked first, so a remark held there wins over the saved one. A key
		// whose value is null still falls through to the saved list.
		if (UIDelFriend.beizhuMap != null && UIDelFriend.beizhuMap.ContainsKey(obj.uid))
		{
			beizhu = UIDelFriend.beizhuMap[obj.uid];
		}
		if (beizhu == null && Game.role.roleFriendData != null)
		{
			foreach (MFriendSaveObj item in Game.role.roleFriendData.friends)
			{
				if (item.uid == obj.uid) 
				{
					beizhu = item.beizhu;
					break;
				}
			}
		}
        // With no remark found the label is hidden; otherwise a remark "abc" is shown as "(abc)".
        if (beizhu == null)
        {
            lab_beizhu.gameObject.SetActive(false);
        }
        else
        {
            lab_beizhu.gameObject.SetActive(true);
            lab_beizhu.text = "(" + beizhu + ")";
        }
        GameObject head = Instantiate(prefab_head) as GameObject; 
        head.transform.parent = tran_head;
        head.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
        head.transform.localPosition = new Vector3(0f, 0f, 0f);
		head.transform.GetComponent<HeadObj>().init(obj.uid, obj.sex, obj.head, obj.vipLevel, "mainheadbg");

        lab_date.text = date;

		// On the player's own entry, the delete and remark buttons are hidden. They are found by
		// the child names "but_del" and "but_beizhu", so renaming those children in the prefab
		// breaks this.
		if (obj.uid == Game.role.roleObj.uid) 
		{
			this.transform.Find("but_del").gameObject.SetActive(false);
			this.transform.Find("but_beizhu").gameObject.SetActive(false);
		}
    }

    public void ClickOnHead()
    {
		UISeeOther.SeeOther(DontDestroy.game, uid);
    }

	public void ClickOnDel()
	{
		uiFriend.showTips("您是否要真的删除好友【"+friendName+"】，删除后双方将会在好友列表中删除对方！",uid);
	}
	public void ClickOnBeiZhu()
	{
		uiFriend.showBeiZhuTips(friendName,uid);
	}
}
