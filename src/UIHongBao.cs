/*
 * Shows one red packet from a server message and offers to open it or to see who claimed it, using
 * the packet uid kept by init. ShowHongBao reuses an open window, and updateGetGold turns the open
 * button into the result after a claim.
 */
using UnityEngine;
using game;
using GUser = game.GUser;

public class UIHongBao : MonoBehaviour {

	public UILabel lab_tell;
	public GameObject obj_seeMore;
	public GameObject obj_chaikai;

	public GameObject prefab_head;
	public UILabel lab_getGold;
	public UISprite spx_head;

	private long hbuid;

	public void init(GUser.Msg_10_35_ hb)
	{
		hbuid = hb.hbuid;

		string icon = "icon_nv";
		if(hb.sex == 1)
		{
			icon = "icon_nan";
		}
		// Head sprites are named by sex and head number: sex 1 with head 3 gives icon_nan3, and
		// any other sex gives icon_nv3.
		spx_head.spriteName = icon + hb.head;
		if(hb.igetgold > 0)
		{
			obj_seeMore.SetActive(true);
			lab_getGold.gameObject.SetActive(true);
			lab_getGold.text = hb.igetgold + "币";
		}
		else{
			obj_seeMore.SetActive(false);
			lab_getGold.gameObject.SetActive(false);
		}
		// The open button shows only while the packet's state is 0 and nothing was claimed;
		// otherwise a zero claim reads as too late.
		if(hb.state == 0 && hb.igetgold == 0)
		{
			obj_chaikai.SetActive(true);
		}else{
			obj_chaikai.SetActive(false);
			obj_seeMore.SetActive(true);

			if(hb.igetgold == 0)
			{
				lab_getGold.gameObject.SetActive(true);
				lab_getGold.text = "您来晚了一步";
			}
		}

		lab_tell.text = "【" + hb.name + "】的红包";
	}

	public void updateGetGold(int gold)
	{
		lab_getGold.gameObject.SetActive(true);
		lab_getGold.text = "获得" + gold + "币";
		obj_chaikai.SetActive(false);
		obj_seeMore.SetActive(true);
	}

	public void ClickOnClose()
	{
		Destroy(this.gameObject);
	}

	public void ClickOnChaiKai()
	{
		HandleMessage.SendChaiHongBao(DontDestroy.game,hbuid);
	}

	public void ClickOnSeeMore()
	{
		HandleMessage.SendHongBaoGetMore(DontDestroy.game,hbuid);
	}

	public static void ShowHongBao(GUser.Msg_10_35_ hb)
	{
		// The first message for a packet uid stays cached; UIHongBaoMore reads sender details from
		// this map.
		if(!Game.role.hongbaoMap.ContainsKey(hb.hbuid))
		{
			Game.role.hongbaoMap.Add(hb.hbuid,hb);
		}
		GameObject hongBao = GameObject.Find("UIHongBao");
		if(hongBao == null)
		{
			hongBao = (GameObject)Instantiate(Resources.Load("Prefabs/UIHongBao"));
		}
		hongBao.name = "UIHongBao";
		hongBao.GetComponent<UIHongBao>().init(hb);
		hongBao.transform.localScale = new Vector3(1,1,1);
		hongBao.transform.localPosition = new Vector3(0,0,0);
	}
}
