/*
 * Shows the sum of unseen chat and join-request counts as a badge on the family icon. Clicking
 * opens the family window with 0 and hides the badge, but leaves both counts untouched.
 */
using UnityEngine;

public class FamilyIconNum : MonoBehaviour {
	public GameObject obj_num;
	
	private int tipsNum;

	public void ClickOnFamily() {	
		UIFamily.ShowFamily(0);
		obj_num.SetActive(false);
	}

	public void setTipsNum() {
		// For example, 2 unseen chats and 1 request display 3. A sum of 0 hides the badge.
		int count = Game.role.familyChatNoSeeNum + Game.role.familyAskNoSeeNum;
		if (count > 0) {
			if (!obj_num.activeSelf) {
				obj_num.SetActive(true);
			}
			this.tipsNum = count;
			obj_num.GetComponentInChildren<UILabel>().text = count.ToString();
		} else {
			obj_num.SetActive(false);
		}
	}
}
