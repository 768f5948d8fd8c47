/*
 * Family-battle list window. ShowFamilyZhan asks the server for data using the cached version,
 * initData opens or reuses the window and calls init, and init rebuilds the rows from
 * Game.role.fZhan. The btoday flag, set by the two tab handlers, chooses which list, column
 * caption and prize value are shown. The remaining buttons only send fixed requests to the server.
 */
using UnityEngine;
using game.GFamily;

public class UIFamilyZhan : MonoBehaviour {

		//报名费用
		public UILabel lab_tell;

		public Transform tranList;

		public GameObject fobj_prefab;

		//今日
		public UILabel lab_today;
		//明日
		public UILabel lab_tommorrow;

		public UILabel lab_jiangjin;

		private System.Collections.Generic.List<MFamilyZhanObj> todays;

		private System.Collections.Generic.List<MFamilyZhanObj> tomrrows;

		/// <summary>
		/// Starts on today's tab and keeps its value between init calls, including those from
		/// initData.
		/// </summary>
		private bool btoday = true;

		public UILabel lab_tell1;

		public UILabel lab_none;

    public UILabel lab_tips;

		/// <summary>
		/// Rebuilds the list for the chosen day. The grey label marks the selected tab and the blue
		/// label marks the other one. Without fZhan loaded the list is empty.
		/// </summary>
		public void init(){

				System.Collections.Generic.List<MFamilyZhanObj> list = null;
				string noneText = string.Empty;
				if (btoday) {
						list = Game.role.fZhan == null ? null : Game.role.fZhan.todays;
						this.lab_today.color = new Color(0.47058824f ,0.4392157f ,0.4392157f);
						this.lab_tommorrow.color = new Color(0f ,0.70980394f ,0.94509804f);
						this.lab_tell1.text = "排名";
						noneText = "今天没有参战家族！";
				}else{
						this.lab_tommorrow.color = new Color(0.47058824f ,0.4392157f ,0.4392157f);
						this.lab_today.color = new Color(0f ,0.70980394f ,0.94509804f);
						list = Game.role.fZhan == null ? null : Game.role.fZhan.tomrrows;
						this.lab_tell1.text = "报名顺序";
						noneText = "目前还没有家族报名！";
				}
				// Fee, prize and tips are rewritten only when fZhan exists; when tips is empty,
				// lab_tips keeps its earlier text.
				if (Game.role.fZhan != null) {
						this.lab_tell.text = "(报名费用："+Game.role.fZhan.baoMingDou+"豆,由家族仓库扣除)";
						if(btoday){
								this.lab_jiangjin.text = Game.role.fZhan.jiangjin.ToString();
						}else{
								this.lab_jiangjin.text = Game.role.fZhan.jiangjin2.ToString();
						}

                        if (!string.IsNullOrEmpty(Game.role.fZhan.tips))
                        {
                            lab_tips.text = Game.role.fZhan.tips;
                        }
				}
				// A null or empty list becomes a new empty list, so the empty notice shows and the
				// row loop below runs zero times.
				if (list==null || list.Count == 0) {
						list = new System.Collections.Generic.List<MFamilyZhanObj>();
						this.lab_none.gameObject.SetActive(true);
						this.lab_none.text = noneText;
				} else if (list.Count > 0) {
						this.lab_none.gameObject.SetActive(false);
				}

				if (this.tranList.childCount > 0) {
						// Unity delays Destroy until the end of the frame, so childCount and the
						// child indexes stay stable during this loop and every old row gets
						// destroyed.
						for (int i = 0; i < this.tranList.childCount; i++) {
								Destroy(this.tranList.GetChild(i).gameObject);
						}
				}
	
				for (int i=0; i<list.Count; i++) {
						// Ranks start at 1: list[0] gets rank 1 and the name "zhanobj1".
						int index = i+1;
						GameObject obj = GameObject.Instantiate(this.fobj_prefab);
						string name = "zhanobj"+index;
						// Setting the parent keeps the world transform, so scale and position are
						// reset afterwards.
						obj.transform.parent = this.tranList;
						obj.name = name;
						obj.GetComponent<FamilyZhanObj>().init(this, index, list[i]);
						obj.transform.localScale = new Vector3(1,1,1);
						obj.transform.localPosition = new Vector3(0,0,0);
				}
				// Asks UIGrid to lay out the new rows.
				this.tranList.GetComponent<UIGrid>().repositionNow = true;

		}


		public void ClickOnToday(){
				this.btoday = true;
				init();
		}


		public void ClickOnTomorrow(){
				this.btoday = false;
				init();
		}

		public void ClickOnBaoMing(){
				HandleMessage.sendMsg(DontDestroy.game, 30, 16);
		}

		public void ClickOnShow(){
				HandleMessage.sendMsg(DontDestroy.game, 30, 21);
		}

		//领取奖金
		public void ClickOnJiangJinCi(){
				HandleMessage.sendMsg(DontDestroy.game, 30, 17);
		}

		public void ClickOnClose(){
				Destroy(this.gameObject);
		}

		public void ClickOnSeeJiFenTell(){
				HandleMessage.sendMsg(DontDestroy.game, 30, 20);
		}

		public static void initData(){
				GameObject obj = GameObject.Find("UIFamilyZhan");
				// Reuses an open window found by name; otherwise a new one is instantiated.
				if (obj == null) {
						obj = Instantiate (Resources.Load ("Prefabs/UIFamilyZhan")) as GameObject;
				}
				obj.name = "UIFamilyZhan";
				obj.GetComponent<UIFamilyZhan>().init();
				obj.transform.localScale = new Vector3 (1, 1, 1);
				obj.transform.localPosition = new Vector3 (0, 0, 0);
		}

		public static void ShowFamilyZhan(){
				int version = 0;
				// Sends version 0 when nothing is cached.
				if (Game.role.fZhan != null) {
						version = Game.role.fZhan.version;
				}
				HandleMessage.SendSeeFamilyZhan(DontDestroy.game, version);
		}
}
