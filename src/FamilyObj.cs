/*
 * Builds one member row for Family.updateFamilyRoles. The row shows name, points, rank title,
 * position, jfLevel plus one, a head icon scaled to 0.7, and an online marker. Which management
 * buttons appear depends on the viewer's zhiwei compared with the member's, where a smaller number
 * means a higher rank. The YiJiao and TiChu handlers only open a confirmation prompt, and their Ok
 * handlers send operations 6 and 3. TiSheng and TiShengCancel send 4 and 5 at once.
 */
using game.GFamily;
using UnityEngine;

public class FamilyObj : MonoBehaviour {
	public Transform butsTran;

	public Transform tran_head;
	public GameObject prefab_head;

	public UILabel lab_name;
	public UILabel lab_gx;
	public UILabel lab_zw;

	public UISprite spx_online;
	public UILabel lab_index;
	public UILabel lab_xj;

	private MFamilyObj obj;
	private Family family;
	/// <summary>
	/// Kept for the confirmation texts of ClickOnYiJiao and ClickOnTiChu.
	/// </summary>
	private string memberName;

	public void init(int index, MFamilyObj obj, MFamilyObj myObj, Family family) {
		this.obj = obj;
		this.family = family;
		memberName = obj.name;
		
		lab_name.text = obj.name;
		lab_gx.text = obj.jifen.ToString();
		lab_zw.text = FamilyUtils.getZhiWeiByLevel(obj.zhiwei);
		
		lab_index.text = index.ToString();
		lab_xj.text = (obj.jfLevel + 1).ToString();
		
		GameObject head = Instantiate(prefab_head) as GameObject;
		head.transform.parent = tran_head;
		head.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
		head.transform.localPosition = new Vector3(0, 0, 0);
		head.transform.GetComponent<HeadObj>().init(obj.uid, obj.sex, obj.head, 0, "mainheadbg");
		// Buttons appear only when the viewer strictly outranks the member. An elder (3) sees
		// nothing on another elder or on the leader. The leader (1) sees type1 on elders and type0
		// on lower ranks. Any other higher-ranked viewer sees type2.
		if (myObj == null || myObj.zhiwei >= obj.zhiwei) {
			butsTran.gameObject.SetActive(false);
		} else if (myObj.zhiwei == 1) {
			if (obj.zhiwei == 3) {
				butsTran.Find("type1").gameObject.SetActive(true);
			} else {
				butsTran.Find("type0").gameObject.SetActive(true);
			}
		} else {
			butsTran.Find("type2").gameObject.SetActive(true);
		}
		// fOnlines holds uid*10 plus a state digit, and only digits 0 and 1 are checked. For uid
		// 42, the value 420 selects icon_gamestate0 and 421 selects icon_gamestate1. When both are
		// present, state 0 wins.
		if (Game.role.fOnlines != null && (Game.role.fOnlines.Contains(obj.uid * 10) 
			|| Game.role.fOnlines.Contains(obj.uid * 10 + 1))) {
			spx_online.gameObject.SetActive(true);
			if (Game.role.fOnlines.Contains(obj.uid * 10)) {
				spx_online.spriteName = "icon_gamestate0";
			} else {
				spx_online.spriteName = "icon_gamestate1";
			}
		} else {
			spx_online.gameObject.SetActive(false);
		}
	}

	public void ClickOnHead() {
		UISeeOther.SeeOther(DontDestroy.game, obj.uid);
	}

	public void ClickOnYiJiao() {
		// The prompt is parented to this row and opened with type 2. ClickOnTiChu uses type 1.
		TipsTwoButs.ShowTips(gameObject, 2, "您是否真的要花1000币移交族长位置给【" + memberName + "】？", 0, null, null);
	}

	public void ClickOnTiChu() {
		TipsTwoButs.ShowTips(gameObject, 1, "您是否真的要踢除家族成员【" + memberName + "】？", 0, null, null);
	}

	public void ClickOnYiJiaoOk() {
		HandleMessage.SendDoFamilyObj(DontDestroy.game, 6, obj.uid);
	}

	public void ClickOnTiChuOk() {
		HandleMessage.SendDoFamilyObj(DontDestroy.game, 3, obj.uid);
	}

	public void ClickOnTiSheng() {
		HandleMessage.SendDoFamilyObj(DontDestroy.game, 4, obj.uid);
	}

	public void ClickOnTiShengCancel() {
		HandleMessage.SendDoFamilyObj(DontDestroy.game, 5, obj.uid);
	}
}
