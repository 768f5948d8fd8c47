/*
 * Ranking tab. If Game.role.familyTop is already set when the panel starts, Start builds the rows
 * from it. The player's own entry goes under tran_myTop, and lab_none shows when there is none. In
 * the main list, an entry whose uid equals the player's familyId also gets the icon_topself
 * sprite.
 */
using game;
using game.GFamily;
using UnityEngine;

public class FamilyTopPanel : MonoBehaviour {
	public GameObject top_prefab;
	public Transform tran_myTop;
	public Transform tran_list;

	public UILabel lab_none;

	// Use this for initialization
	void Start () {
		MFamilyTopObj mfTops = Game.role.familyTop;
		if (mfTops != null) {
			init(mfTops);
		}
	}

	public void init(MFamilyTopObj top) {
		if (top.myTop != null) {
			setTopObj(top.myTop, tran_myTop, "icon_topself");
			lab_none.gameObject.SetActive(false);
		} else {
			lab_none.gameObject.SetActive(true);
		}
		// Rows are appended in the order of top.tops, with no sorting here.
		foreach (MTopObj mtop in top.tops) {
			string spname = null;
			if (mtop.uid == Game.role.roleObj.familyId) {
				spname = "icon_topself";
			}
			setTopObj(mtop, tran_list ,spname);
		}
	}
	
	private void setTopObj(MTopObj mobj, Transform parent, string spname) {
		GameObject go = Instantiate(top_prefab) as GameObject;
		go.transform.parent = parent;
		// Every row gets 5 and false. Only the sprite name differs between the rows.
		go.transform.GetComponent<TopObj>().init(5, mobj, spname, false);
		go.transform.localScale = new Vector3(1, 1, 1);
		go.transform.localPosition = new Vector3(0, 0, 0);
	}
}
