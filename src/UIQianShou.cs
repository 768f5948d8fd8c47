using UnityEngine;
using game;

/// <summary>
/// Partner (签手) screen: my points and likes, my couple row with the break-up button, and the
/// couple ranking (TopQianShouObj rows).
/// </summary>
public class UIQianShou : MonoBehaviour {

	public UILabel lab_jifen;
	public UILabel lab_zan;
	public Transform tran_self;
	public Transform tran_list;
	public GameObject prefab_topqianshou;
	/// <summary>Shown while the player has no partner.</summary>
	public GameObject obj_none;
	public GameObject but_fenShou;

	private long partnerUid = 0;
	private string partnerName = string.Empty;

	private void init(game.GUser.Msg_10_85_ data)
	{
		lab_jifen.text = data.myJiFen.ToString();
		lab_zan.text = data.myZan.ToString();

		for (int i = 0; i < tran_self.childCount; i++)
		{
			Destroy(tran_self.GetChild(i).gameObject);
		}
		MQianShouTopObj mine = data.qianshou;
		if (mine != null && (mine.uid1 != 0 || mine.uid2 != 0))
		{
			if (mine.uid1 == Game.role.roleObj.uid)
			{
				partnerUid = mine.uid2;
				partnerName = mine.name2;
			}
			else
			{
				partnerUid = mine.uid1;
				partnerName = mine.name1;
			}
			addRow(mine, tran_self, "self");
			obj_none.SetActive(false);
			but_fenShou.SetActive(true);
		}
		else
		{
			partnerUid = 0;
			partnerName = string.Empty;
			obj_none.SetActive(true);
			but_fenShou.SetActive(false);
		}

		for (int i = 0; i < tran_list.childCount; i++)
		{
			Destroy(tran_list.GetChild(i).gameObject);
		}
		for (int i = 0; i < data.tops.Count; i++)
		{
			addRow(data.tops[i], tran_list, "TopQianShouObj" + i);
		}
		tran_list.GetComponent<UIGrid>().repositionNow = true;
	}

	private void addRow(MQianShouTopObj obj, Transform parent, string rowName)
	{
		GameObject row = Instantiate(prefab_topqianshou) as GameObject;
		row.name = rowName;
		row.transform.parent = parent;
		row.transform.localScale = new Vector3(1, 1, 1);
		row.transform.localPosition = new Vector3(0, 0, 0);
		row.GetComponent<TopQianShouObj>().init(obj, null);
	}

	/// <summary>
	/// Opens the screen, or refreshes it when already open.
	/// </summary>
	public static void ShowQianShou(game.GUser.Msg_10_85_ data)
	{
		GameObject obj = GameObject.Find("UIQianShou");
		if (obj == null)
		{
			obj = Instantiate(Resources.Load("Prefabs/UIQianShou")) as GameObject;
		}
		obj.name = "UIQianShou";
		obj.transform.localScale = new Vector3(1, 1, 1);
		obj.transform.localPosition = new Vector3(0, 0, 0);
		obj.GetComponent<UIQianShou>().init(data);
	}

	/// <summary>
	/// Asks to confirm the break-up (TipsTwoButs type 7 calls ClickFenShouOk).
	/// </summary>
	public void ClickOnFenShou()
	{
		if (partnerUid == 0)
		{
			return;
		}
		TipsTwoButs.ShowTips(gameObject, 7, "您确定要与【" + partnerName + "】解除签手关系吗？", 0, null, null);
	}

	/// <summary>
	/// Break-up confirmed: the partner action (20_1 type 8, as UISeeOther.ClickOnQianShou sends)
	/// on the current partner.
	/// </summary>
	public void ClickFenShouOk()
	{
		if (partnerUid == 0)
		{
			return;
		}
		HandleMessage.SendDoOther(DontDestroy.game, partnerUid, 8);
	}

	public void ClickOnClose()
	{
		Destroy(gameObject);
	}
}
