/*
 * Shows an achievement screen: init lays every achievement from the server message out in a grid
 * and keeps the list, then ShowShowXunZhang fills the three worn slots from the ids stored on the
 * role. Both paths create badges through setXunZhangObj, which names each one CJObj so that a
 * slot's badge can be found and replaced. The delete buttons only send the slot number to the
 * server; the slots change only when ShowShowXunZhang runs again. ShowMyChengJiu is the entry
 * point and always builds a fresh screen.
 */
using UnityEngine;
using System.Collections.Generic;
using game;
using GUser = game.GUser;

public class UIChengJiu : MonoBehaviour {

	public GameObject prefab_cj;
	public Transform tran_cj1;
	public Transform tran_cj2;
	public Transform tran_cj3;
	public GameObject obj_del1;
	public GameObject obj_del2;
	public GameObject obj_del3;
	public Transform sysTran;
	/// <summary>
	/// Set by init; getCJById walks it, so ShowShowXunZhang must not run before init.
	/// </summary>
	private List<MCJObj> allList;


	public void init(GUser.Msg_10_55_ body)
	{	
		allList = body.cJList;
		for(int i = 0; i < body.cJList.Count; i++)
		{
			MCJObj obj = body.cJList[i];
			// Seven badges go in each row, 150 apart across and 140 apart down: i = 9 gives column
			// 2, row 1, so (300, -140).
			float x = (i%7) * 150;
			float y = -(i/7)*140;
			setXunZhangObj(x,y,obj,sysTran,1);
		}
		ShowShowXunZhang();
	}

	private MCJObj getCJById(int id)
	{
		foreach(MCJObj obj in allList)
		{
			if(obj.id == id)
			{
				return obj;
			}
		}
		return null;
	}

	public void ShowShowXunZhang()
	{
		// A role id that is not in the list, such as an empty slot, gives null and clears the
		// slot.
		MCJObj obj = getCJById(Game.role.roleObj.cj1);
		if(obj != null)
		{
			if(!obj_del1.activeSelf)
			{
				obj_del1.SetActive(true);
			}
			// Replaces the badge already in the slot.
			setXunZhangObj(0,20,obj,tran_cj1,0);
		}
		else{
			if(obj_del1.activeSelf)
			{
				obj_del1.SetActive(false);
			}
			Transform child1 = tran_cj1.Find("CJObj");
			if(child1 != null)
			{
				Destroy(child1.gameObject);
			}
		}

		obj = getCJById(Game.role.roleObj.cj2);
		if(obj != null)
		{
			if(!obj_del2.activeSelf)
			{
				obj_del2.SetActive(true);
			}
			setXunZhangObj(0,20,obj,tran_cj2,0);
		}else{
			if(obj_del2.activeSelf)
			{
				obj_del2.SetActive(false);
			}
			Transform child2 = tran_cj2.Find("CJObj");
			if(child2 != null)
			{
				Destroy(child2.gameObject);
			}
		}

		obj = getCJById(Game.role.roleObj.cj3);
		if(obj != null)
		{
			if(!obj_del3.activeSelf)
			{
				obj_del3.SetActive(true);
			}
			setXunZhangObj(0,20,obj,tran_cj3,0);
		}
		else{
			if(obj_del3.activeSelf)
			{
				obj_del3.SetActive(false);
			}
			Transform child3 = tran_cj3.Find("CJObj");
			if(child3 != null)
			{
				Destroy(child3.gameObject);
			}
		}
	}

	
	private void setXunZhangObj(float x,float y,MCJObj cj,Transform parent,int type)
	{
		// A worn slot (type 0) holds one badge: the one shown before goes.
		Transform old = parent.Find("CJObj");
		// Grid badges (type 1) are never replaced, so each call adds one more CJObj child.
		if(type == 0 && old != null)
		{
			Destroy(old.gameObject);
		}
		GameObject  obj = (GameObject)Instantiate(prefab_cj);
		obj.transform.parent = parent;
		obj.transform.localScale = new Vector3(1,1,1);
		obj.transform.localPosition = new Vector3(x,y,0);
		XunZhangObj script = obj.GetComponent<XunZhangObj>();
		obj.name = "CJObj";
		script.init(-1,cj,type);
	}

	public void ClickOnClose()
	{
		Destroy(this.gameObject);
	}

	public void ClickOnDel1()
	{
		HandleMessage.SendDelXunZhang(1);
	}

	public void ClickOnDel2()
	{
		HandleMessage.SendDelXunZhang(2);
	}
	
	public void ClickOnDel3()
	{
		HandleMessage.SendDelXunZhang(3);
	}

	public static void ShowMyChengJiu(GUser.Msg_10_55_ body)
	{
		// Any achievement screen and any UISeeOther screen are removed first, so only the new one
		// stays.
		GameObject old = GameObject.Find("UIMyChengJiu");
		if(old != null)
		{
			Destroy(old);
		}


		GameObject seeOther = GameObject.Find("UISeeOther");
		if(seeOther != null)
		{
			Destroy(seeOther);
		}
		
		GameObject uiChengJiu = (GameObject)Object.Instantiate(Resources.Load("Prefabs/UIMyChengJiu"));
		uiChengJiu.name = "UIMyChengJiu";
		uiChengJiu.transform.localScale = new Vector3(1,1,1);
		uiChengJiu.transform.localPosition = new Vector3(0,0,0);
		uiChengJiu.GetComponent<UIChengJiu>().init(body);
	}
}
