/*
 * Shows a trophy record list: init picks one of four descriptions by the message type and fills
 * one row per entry. ShowJiangBeiJiLu opens the list only when none is open.
 */
using UnityEngine;
using game;
using GUser = game.GUser;

public class UIJiangBeiJiLu : MonoBehaviour {

	public UILabel lab_tell;
	public Transform tran_list;
	private string[] tells = new string[]{"日榜冠军纪录：每天晚上24点更新当天的积分冠军并加入纪录",
		"周榜冠军纪录：每周日晚上24点更新该周的积分冠军并加入纪录",
		"人气王纪录：每月末最后一天更新当月的人气王并加入纪录",
		"守卫纪录：每小时的第38分钟更新守卫士并加入纪录"
	};
	public GameObject prefab_BeiJu;

	public void init(GUser.Msg_10_89_ body)
	{
		// A type of 4 or more leaves the description as it was.
		if(body.type < tells.Length)
		{
			lab_tell.text = tells[body.type];
		}
		for(int i = 0; i < body.list.Count; i ++)
		{
			MTopObj obj = body.list[i];
			string rowName = "obj" + (i + 1);
			// Rows are found by the names obj1, obj2 and so on and reused, so a second init
			// updates them in place; rows past the new list's length stay.
			Transform child = tran_list.Find(rowName);
			GameObject row = null;
			if(child == null)
			{
				row = (GameObject)Instantiate(prefab_BeiJu);
			}else{
				row = child.gameObject;
			}
			row.name = rowName;
			row.transform.parent = tran_list;
			row.GetComponent<TopJiangBeiObj>().init(obj,i);
			row.transform.localPosition = new Vector3(0,0,0);
			row.transform.localScale = new Vector3(1,1,1);
		}
	}

	public void ClickOnClose()
	{
		Destroy(this.gameObject);	
	}


	public static void ShowJiangBeiJiLu(GUser.Msg_10_89_ body)
	{
		GameObject obj = GameObject.Find("UIJiangBeiJiLu");
		if(obj != null)
		{
			return;
		}
		GameObject uiJiLu = (GameObject)Instantiate(Resources.Load("Prefabs/UIJiangBeiJiLu"));
		uiJiLu.name = "UIJiangBeiJiLu";
		uiJiLu.transform.localScale = new Vector3(1,1,1);
		uiJiLu.transform.localPosition = new Vector3(0,0,0);
		uiJiLu.GetComponent<UIJiangBeiJiLu>().init(body);
	}
}
