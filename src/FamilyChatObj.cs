/*
 * One family chat entry. When hbuid is nonzero, init shows spx_hongbao with the message text.
 * Otherwise it shows a numbered sprite for text starting with "/", or else the plain text. The
 * click handlers reuse the stored uid and hbuid.
 */
using game.GFamily;
using UnityEngine;

public class FamilyChatObj : MonoBehaviour {
	public UILabel lab_time;
	public UILabel lab_name;
	public UILabel lab_tell;

	public UISprite spx_bq;

	public UISprite spx_hongbao;
	public UILabel lab_hbTell;
	
	private long hbuid;
	private long uid;
	
	public void init(MFamilyChatObj obj) {
		uid = obj.uid;
		lab_name.text = obj.name;
		hbuid = obj.hbuid;
		lab_time.text = CommonUtils.getShowTime(obj.time);
		// A nonzero hbuid takes priority, so that message text goes only to lab_hbTell.
		if (obj.hbuid != 0) {
			lab_tell.gameObject.SetActive(false);
			spx_bq.gameObject.SetActive(false);
			spx_hongbao.gameObject.SetActive(true);
			lab_hbTell.text = obj.tell;
		} else {
			spx_hongbao.gameObject.SetActive(false);
			// "/12" shows sprite "12". An empty remainder, or one that int.Parse rejects, leaves
			// bqIndex at 0 because the exception is swallowed, so "/ab" shows sprite "0".
			if (obj.tell.StartsWith("/")) {
				string endStr = obj.tell.Substring(1);
				int bqIndex = 0;
				if (!string.IsNullOrEmpty(endStr)) {
					try {
						bqIndex = int.Parse(endStr);
					} catch (System.Exception) {
					}
				}
				lab_tell.gameObject.SetActive(false);
				spx_bq.gameObject.SetActive(true);
				spx_bq.spriteName = bqIndex.ToString();
			} else {
				spx_bq.gameObject.SetActive(false);
				lab_tell.gameObject.SetActive(true);
				lab_tell.text = obj.tell;
			}
		}
	}

	public void ClickOnName() {
		UISeeOther.SeeOther(DontDestroy.game, uid);
	}

	public void ClickOnHongBao() {
		HandleMessage.SendGetHongBao(DontDestroy.game, hbuid);
	}
}
