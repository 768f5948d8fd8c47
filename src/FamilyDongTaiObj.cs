/*
 * Fills one row of the dongtais list with its formatted time and text. FamilyPanel3 creates and
 * initialises these rows.
 */
using game.GFamily;
using UnityEngine;

public class FamilyDongTaiObj : MonoBehaviour {
	public UILabel lab_time;
	public UILabel lab_tell;

	public void init(MFamilyDongTaiObj obj) {
		lab_time.text = CommonUtils.getShowTime(obj.time);
		lab_tell.text = obj.tell;
	}
}
