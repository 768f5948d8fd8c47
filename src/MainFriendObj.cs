/*
 * Fills one friend row on the main screen with a head icon, name and level. The chat button is
 * shown for every type but 1. The friend opens a profile, and the state button opens a private
 * chat.
 */
using game;
using UnityEngine;

public class MainFriendObj : MonoBehaviour
{
    public UISprite spx_head;
    public UISprite spx_vip;
    public UILabel lab_name;
    public UILabel lab_level;
    public GameObject obj_chat;
    public GameObject head_prefab;
    private long uid;

    void Start()
    {

    }

    public void init(MFriendObj friend, int type)
    {
		GameObject head = Instantiate(head_prefab) as GameObject;
		head.transform.parent = transform;
		head.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
		head.transform.localPosition = new Vector3(-183f, 0f, 0f);
		head.transform.GetComponent<HeadObj>().init(friend.uid, friend.sex, friend.head, friend.vipLevel, "mainheadbg");

		if (type == 1)
		{
			obj_chat.SetActive(false);
		}
		else
		{
			obj_chat.SetActive(true);
		}
        lab_name.text = friend.name;
        uid = friend.uid;
        lab_level.text = "Lv."+friend.level ;
    }


    public void ClickOnFriend()
    {
        UISeeOther.SeeOther(DontDestroy.game, uid);
    }

	public void ClickOnFriendState()
	{
		// lab_name.text holds exactly friend.name, so the chat window gets the plain name.
		UIWorldChat.ShowSiLiao(uid, lab_name.text);
	}
}
