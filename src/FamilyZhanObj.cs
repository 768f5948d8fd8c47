/*
 * Fills one row of the family-battle ranking with rank, name, score and signature, and highlights
 * the row when it belongs to the player's own family. A click opens that family's view and closes
 * the list window that created the row.
 */
using UnityEngine;

public class FamilyZhanObj : MonoBehaviour {

		//第几名
		public UILabel lab_index;
		//家族名字
		public UILabel lab_name;
		//家族积分
		public UILabel lab_jifen;
		//是的话设置自己家族高亮
		public UISprite spx_self;

		public UILabel lab_qianming;
	
		private int fid;

		private UIFamilyZhan uiZhan;

		public void init(UIFamilyZhan zhan,int top,game.GFamily.MFamilyZhanObj obj){
				lab_index.text = top.ToString();
				lab_name.text = obj.familyName;
				lab_jifen.text = obj.jifen.ToString();
				lab_qianming.text = obj.qianming;
				fid = obj.familyId;
				uiZhan = zhan;
				if (obj.familyId == Game.role.roleObj.familyId) {
						spx_self.gameObject.SetActive(true);
				} else {
						spx_self.gameObject.SetActive(false);
				}
		}

		public void ClickOnFamily(){
				// The family view is opened before the list is destroyed. If init was never
				// called, uiZhan is null and the destroy step is skipped.
				UIFamily.ShowFamily(fid);
				if (uiZhan != null) {
						Destroy(uiZhan.gameObject);
				}
		}
}
