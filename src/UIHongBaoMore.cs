/*
 * Lists everyone who claimed a red packet, with the sender name and head taken from the cached
 * packet when the map has it. While any shares remain, a line shows how many are left. Once all
 * are claimed, the largest and smallest claims are flagged on their rows.
 */
using UnityEngine;
using game;
using GUser = game.GUser;

public class UIHongBaoMore : MonoBehaviour {

	public Transform tran_list;
	public UILabel lab_tell;
	public GameObject prefab_get;

	public UILabel lab_moreTell;
	public UISprite spx_head;

	private void init(GUser.Msg_10_36_ hb)
	{
		// The sender info is looked up by the packet's id (hb.hb.uid), the key ShowHongBao fills
		// the map by.
		long uid = hb.hb.uid;
		if(Game.role.hongbaoMap.ContainsKey(uid))
		{
			GUser.Msg_10_35_ sender = Game.role.hongbaoMap[uid];
			string icon = "icon_nv";
			if(sender.sex == 1)
			{
				icon = "icon_nan";
			}
			spx_head.spriteName = icon + sender.head;
			lab_tell.text = "【" + sender.name + "】的红包";
		}

		bool isQingGuang = false;
		if(hb.hb.num == hb.hb.gets.Count)
		{
			isQingGuang = true;
			lab_moreTell.text = "共" + hb.hb.num + "个名额已被抢光";
		}else{
			lab_moreTell.text = "（共" + hb.hb.num + "个名额还剩" +
				(hb.hb.num - hb.hb.gets.Count) + "个）";
		}
		//等待找出最大值和最小值
		long topUid  = 0;
		long bottomUid = 0;
		int topGold = 0;
		int bottomGold = 0;
		for(int j = 0; j < hb.hb.gets.Count;j ++)
		{
			// Each entry packs uid and amount as uid*10000 + amount: 1234560042 gives uid 123456
			// and 42 coins.
			long claimUid = hb.hb.gets[j]/10000;
			int claimGold = (int)(hb.hb.gets[j]% 10000);
			// The largest keeps the earliest of equal amounts (strict >), and the smallest keeps
			// the latest (<=).
			if(topUid == 0 || claimGold > topGold)
			{
				topUid = claimUid;
				topGold = claimGold;
			}
			if(bottomUid == 0 || claimGold <= bottomGold)
			{
				bottomUid = claimUid;
				bottomGold = claimGold;
			}
		}

		// A screen shown again drops the rows of the packet it showed before.
		for(int i = 0; i < tran_list.childCount; i++)
		{
			Destroy(tran_list.GetChild(i).gameObject);
		}
		// Rows come from hb.gets, while the extremes above come from the packed hb.hb.gets,
		// matched by uid.
		for(int i = 0; i < hb.gets.Count; i++)
		{
			MTopObj claimer = hb.gets[i];
			GameObject obj = (GameObject)Instantiate(prefab_get);
			obj.transform.parent = tran_list;
			bool isMax = false;
			bool isMin = false;
			if(isQingGuang)
			{	
				isMax = claimer.uid == topUid;
				isMin = claimer.uid == bottomUid;
				// A single claimer is both extremes, so only the largest flag is kept.
				if(hb.gets.Count == 1)
				{
					isMin = false;
				}
			}
			obj.GetComponent<HongBaoGetObj>().init(claimer.uid,claimer.value,claimer.name,isMax,
			                                       isMin,gameObject);
			obj.transform.localScale = new Vector3(1,1,1);
			obj.transform.localPosition = new Vector3(0,0,0);
		}
		tran_list.GetComponent<UIGrid>().repositionNow = true;
	}


	public void ClickOnClose()
	{
		Destroy(this.gameObject);
	}

	public static void ShowHongBao(GUser.Msg_10_36_ hb)
	{
		// The single-packet window is closed when the claimer list opens.
		GameObject hongBao = GameObject.Find("UIHongBao");
		if(hongBao != null)
		{
			Destroy(hongBao);
		}

		GameObject more = GameObject.Find("UIHongBaoMore");
		// An open list window is reused; init clears its old rows.
		if(more == null)
		{
			more = (GameObject)Instantiate(Resources.Load("Prefabs/UIHongBaoMore"));
		}
		more.name = "UIHongBaoMore";
		more.GetComponent<UIHongBaoMore>().init(hb);
		more.transform.localScale = new Vector3(1,1,1);
		more.transform.localPosition = new Vector3(0,0,0);
	}
}
