/*
 * One join-request row. init keeps the requester's uid and the owning FamilyPanel4. The accept and
 * reject handlers send operation 1 or 2 for that uid, then have the panel drop the request and
 * rebuild every row.
 */
using game.GFamily;
using UnityEngine;

public class FamilyAddObj : MonoBehaviour {
	public UILabel lab_time;
	public UILabel lab_name;
	
	private long uid;
	private FamilyPanel4 panel;
	
	public void init(MFamilyAddObj add, FamilyPanel4 panel) {
		this.panel = panel;
		lab_time.text = CommonUtils.getShowTime(add.time);
		lab_name.text = add.name;
		uid = add.uid;
	}
	
	public void ClickOnName() {
		UISeeOther.SeeOther(DontDestroy.game, uid);
	}
	
	public void ClickOnJuJue() {
		HandleMessage.SendDoFamilyObj(DontDestroy.game, 2, uid);
		panel.removeObj (this.uid);
	}
	
	public void ClickOnTongYi() {
		HandleMessage.SendDoFamilyObj(DontDestroy.game, 1, uid);
		panel.removeObj (uid);
	}
}
