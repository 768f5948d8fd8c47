/*
 * Notice-board tab. Start shows the stored gonggao, or a placeholder when it is empty, and lists
 * dongtais with the last entry at the top. submit posts a new notice for ranks 1 to 3 only.
 */
using game.GFamily;
using UnityEngine;

public class FamilyPanel3 : MonoBehaviour {
	public UIInput input;

	public GameObject FamilyDongTaiObjPrefab;
	public Transform listTran;
	public UILabel lab_gonggao;

	// Use this for initialization
	void Start () {
		if (!string.IsNullOrEmpty(Game.role.family.gonggao)) {
			lab_gonggao.text = Game.role.family.gonggao;
		} else {
			lab_gonggao.text = "暂时还没有公告";
		}
		for (int i = 0; i < Game.role.family.dongtais.Count; i++) {
			// The loop reads the list backwards: with 4 entries, i = 0 reads index 3.
			MFamilyDongTaiObj obj = Game.role.family.dongtais[Game.role.family.dongtais.Count - 1 - i];
			GameObject go = Instantiate (FamilyDongTaiObjPrefab) as GameObject;
			go.transform.parent = listTran.transform;
			go.transform.localScale = new Vector3(1, 1, 1);
			go.transform.localPosition = new Vector3(0, 0, 0);
			go.GetComponent<FamilyDongTaiObj>().init(obj);
		}
		listTran.GetComponent<UIGrid>().repositionNow = true;
	}
	
	public void submit() {
		MFamilyObj obj = FamilyUtils.getFamilyObjByUid(Game.role.family, Game.role.roleObj.uid);
		// A null result means the player was not found; it returns the same as a rank above 3,
		// with no message.
		if (obj == null || obj.zhiwei > 3) {
			return;
		}
		if (!string.IsNullOrEmpty(input.value)) {
			HandleMessage.SendFamilyGongGao(DontDestroy.game, input.value);
			// The label and the stored gonggao are updated right after sending, without waiting
			// for any reply.
			lab_gonggao.text = input.value;
			Game.role.family.gonggao = input.value;
		} else {
			DontDestroy.ShowTips("请输公告内容");
		}
	}
}
