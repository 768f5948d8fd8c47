using UnityEngine;
using game;
using GUser = game.GUser;

/// <summary>
/// Detail list of who claimed a packet, marking the largest and smallest share.
/// </summary>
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
			GUser.Msg_10_35_ hb1 = Game.role.hongbaoMap[uid];
			string flag = "icon_nv";
			if(hb1.sex == 1)
			{
				flag = "icon_nan";
			}
			spx_head.spriteName = flag + hb1.head;
			lab_tell.text = "【" + hb1.name + "】的红包";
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
			// Each entry packs uid*10000 + coins, so coins must stay under 10000; e.g. 12345670123
			// is uid 1234567, 123 coins.
			long uid111 = hb.hb.gets[j]/10000;
			int gold321 = (int)(hb.hb.gets[j]% 10000);
			if(topUid == 0 || gold321 > topGold)
			{
				topUid = uid111;
				topGold = gold321;
			}
			// <= lets a later equal amount take the lowest mark; > for the top keeps the first.
			if(bottomUid == 0 || gold321 <= bottomGold)
			{
				bottomUid = uid111;
				bottomGold = gold321;
			}
		}

		// A screen shown again drops the rows of the packet it showed before.
		for(int i = 0; i < tran_list.childCount; i++)
		{
			Destroy(tran_list.GetChild(i).gameObject);
		}
		for(int i = 0; i < hb.gets.Count; i++)
		{
			MTopObj gets = hb.gets[i];
			GameObject obj = (GameObject)Instantiate(prefab_get);
			obj.transform.parent = tran_list;
			bool isMax = false;
			bool isMin = false;
			// Top and bottom marks are shown only after the packet is fully claimed.
			if(isQingGuang)
			{	
				isMax = gets.uid == topUid;
				isMin = gets.uid == bottomUid;
				// With one claimer they would be both, so only top is kept.
				if(hb.gets.Count == 1)
				{
					isMin = false;
				}
			}
			obj.GetComponent<HongBaoGetObj>().init(gets.uid,gets.value,gets.name,isMax,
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
		GameObject o1 = GameObject.Find("UIHongBao");
		if(o1 != null)
		{
			Destroy(o1);
		}

		GameObject shop = GameObject.Find("UIHongBaoMore");
		if(shop == null)
		{
			shop = (GameObject)Instantiate(Resources.Load("Prefabs/UIHongBaoMore"));
		}
		shop.name = "UIHongBaoMore";
		shop.GetComponent<UIHongBaoMore>().init(hb);
		shop.transform.localScale = new Vector3(1,1,1);
		shop.transform.localPosition = new Vector3(0,0,0);
	}
}
