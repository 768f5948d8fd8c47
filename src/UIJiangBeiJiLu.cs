using UnityEngine;
using game;
using GUser = game.GUser;

/// <summary>
/// Trophy history list; body.type picks the explanation text.
/// </summary>
public class UIJiangBeiJiLu : MonoBehaviour {

	public UILabel lab_tell;
	public Transform tran_list;
	/// <summary>
	/// Index matches body.type: 0 daily, 1 weekly, 2 popularity, 3 guard.
	/// </summary>
	private string[] tmp = new string[]{"日榜冠军纪录：每天晚上24点更新当天的积分冠军并加入纪录",
		"周榜冠军纪录：每周日晚上24点更新该周的积分冠军并加入纪录",
		"人气王纪录：每月末最后一天更新当月的人气王并加入纪录",
		"守卫纪录：每小时的第38分钟更新守卫士并加入纪录"
	};
	public GameObject prefab_BeiJu;

	public void init(GUser.Msg_10_89_ body)
	{
		// An out-of-range type leaves the text unchanged instead of throwing.
		if(body.type < tmp.Length)
		{
			lab_tell.text = tmp[body.type];
		}
		for(int i = 0; i < body.list.Count; i ++)
		{
			MTopObj obj = body.list[i];
			string lab = "obj" + (i + 1);
			// Rows named obj1, obj2 and so on are reused when present; extra old rows are never
			// removed.
			Transform child = tran_list.Find(lab);
			GameObject theObj = null;
			if(child == null)
			{
				theObj = (GameObject)Instantiate(prefab_BeiJu);
			}else{
				theObj = child.gameObject;
			}
			theObj.name = lab;
			theObj.transform.parent = tran_list;
			theObj.GetComponent<TopJiangBeiObj>().init(obj,i);
			theObj.transform.localPosition = new Vector3(0,0,0);
			theObj.transform.localScale = new Vector3(1,1,1);
		}
	}

	public void ClickOnClose()
	{
		Destroy(this.gameObject);	
	}


	/// <summary>
	/// Does nothing when already open, so new data does not replace what is shown.
	/// </summary>
	public static void ShowJiangBeiJiLu(GUser.Msg_10_89_ body)
	{
		GameObject obj = GameObject.Find("UIJiangBeiJiLu");
		if(obj != null)
		{
			return;
		}
		GameObject UIOnline = (GameObject)Instantiate(Resources.Load("Prefabs/UIJiangBeiJiLu"));
		UIOnline.name = "UIJiangBeiJiLu";
		UIOnline.transform.localScale = new Vector3(1,1,1);
		UIOnline.transform.localPosition = new Vector3(0,0,0);
		UIOnline.GetComponent<UIJiangBeiJiLu>().init(body);
	}
}
