/*
 * Join-request tab. init lists Game.role.family.adds and shows lab_hasNo when there are none.
 * ClickOnPanel4 appends the last familyAskNoSeeNum requests and clears that count. removeObj is
 * called by a row after accept or reject; it drops that uid from adds and rebuilds every row.
 */
using game.GFamily;
using UnityEngine;

public class FamilyPanel4 : MonoBehaviour {
	public GameObject FamilyAddObjPrefab;
	public Transform listTran;
	public GameObject lab_hasNo;
	
	// Use this for initialization
	void Start () {
		// The tab's first showing lists every request, so the unread rows ClickOnPanel4 appended just before go.
		for (int i = 0; i < listTran.childCount; i++) {
			Destroy(listTran.GetChild(i).gameObject);
		}
		init();
	}
	
	void init() {
		if (Game.role.family != null && Game.role.family.adds.Count > 0) {
			lab_hasNo.SetActive(false);
			for (int i = 0; i < Game.role.family.adds.Count; i++) {
				MFamilyAddObj add = Game.role.family.adds[i];
				addAsk(add);
			}
		} else {
			lab_hasNo.SetActive(true);
		}
	}
	
	public void ClickOnPanel4() {
		if (Game.role.familyAskNoSeeNum <= Game.role.family.adds.Count) {
			// Unseen requests come from the end of adds: with 5 requests and 2 unseen, indices 3
			// and 4 are appended. If the count exceeds the list size, nothing is added.
			int idx = Game.role.family.adds.Count - Game.role.familyAskNoSeeNum;
			for (int i = idx; i < Game.role.family.adds.Count; i++) {
				MFamilyAddObj add = Game.role.family.adds[i];
				addAsk(add);
			}
		}
		if (Game.role.family.adds.Count > 0) {
			lab_hasNo.SetActive(false);
		}
		// Only the count is reset here; the icon badge keeps its number until setTipsNum runs
		// again.
		Game.role.familyAskNoSeeNum = 0;
	}
	public void removeObj(long uid) {
		for (int i = 0; i < Game.role.family.adds.Count; i++) {
			MFamilyAddObj obj = Game.role.family.adds[i];
			// Only the first request with a matching uid is removed. The loop breaks right after
			// Remove, so it never continues over the changed list.
			if (obj.uid == uid) {
				Game.role.family.adds.Remove(obj);
				break;
			}
		}
		// Old rows are destroyed at frame end, so all of them are still visited before init adds
		// the new ones.
		for (int i = 0; i < listTran.childCount; i++) {
			Destroy(listTran.GetChild(i).gameObject);
		}
		init();
	}
	
	public void addAsk(MFamilyAddObj add) {
		GameObject go = Instantiate (FamilyAddObjPrefab) as GameObject;
		go.name = "MessageObj";
		go.GetComponent<FamilyAddObj>().init(add, this);
		go.transform.parent = listTran;
		go.transform.localPosition = new Vector3(0, 0, 0);
		go.transform.localScale = new Vector3(1, 1, 1);
		listTran.GetComponent<UIGrid>().repositionNow = true;
	}
}
