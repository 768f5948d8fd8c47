/*
 * Find/create family page. init fills the header and the creation cost from the server reply, and
 * shows the found-family card only for a nonzero id, keeping that id and the founder's uid for the
 * view, founder and join buttons. Search input must parse as an integer; the create name is sent
 * as typed. Two title tabs switch between the search and create panels.
 */
using UnityEngine;
using game.GFamily;

public class UIFindFamily : MonoBehaviour {

		public GameObject obj_findObj;

		public UILabel lab_tips;

		public UILabel lab_createNeed;

		public UIInput input;

		public UIInput input_c;

		public UILabel lab_name;

		public UILabel lab_level;

		public UILabel lab_builder;

		public Transform but0;
		//查找
		public Transform but1;
		//创建
		public GameObject panel0;
		//查找
		public GameObject panel1;
		//创建

		private int familyId;

		private long uid;

		// Use this for initialization
		void Start () {
				ClickOnTitle1();
		}

		public void init(Msg_30_1_ body){
				// Type 1 shows the recommended header; any other type names the family that was
				// found.
				if (body.type == 1) {
						this.lab_tips.text = "推荐家族";
				} else {
						this.lab_tips.text = "查找到家族【"+body.familyName+"】";
				}
				this.lab_createNeed.text = "（花费"+body.createNeedGold+"欢乐币创建家族）";
				setFamilyObj (body);
		}

		private void setFamilyObj(Msg_30_1_ body){
				// Id 0 hides the card and leaves familyId and uid at their earlier values.
				if (body.familyId == 0) {
						this.obj_findObj.SetActive(false);
						return;
				}

				this.obj_findObj.SetActive (true);
		
				this.familyId = body.familyId;
		
				this.uid = body.builderUid;
		
				this.lab_name.text = body.familyName;
		
				this.lab_level.text = body.level.ToString();
		
				this.lab_builder.text = body.builderName;
		}

		/*
     *创建帮派
     */
		public void submitc(){
				ClickOnCreate ();
		}


		/*
     *查找家族
     */
		public void submit(){
				ClickOnSubmit ();
		}

		/*
     *查找家族 
     */
		public void ClickOnSubmit(){
				// "12345" sends 12345. "12a", or a number too large for int, shows a tip, clears
				// and deselects the input, and sends nothing.
				if (!string.IsNullOrEmpty (this.input.value)) {
						int familyId = 0;
						try{
								familyId = int.Parse(this.input.value);
						}catch (System.Exception) { 
								DontDestroy.ShowTips("请您输入要查找的帮派id(五位数字)");
								this.input.value = string.Empty;
								this.input.isSelected = false;
								return;
						}
						HandleMessage.SendFindFamily (DontDestroy.game, familyId);
						// The input is cleared and deselected after sending, so the next search
						// starts empty.
						this.input.value = string.Empty;
						this.input.isSelected = false;
				}else{
						DontDestroy.ShowTips("请您输入要查找帮派的id");
				}
		}

		/*
     * 创建帮派
     */
		public void ClickOnCreate(){
				// The name is checked only for emptiness before sending; then the input is
				// cleared.
				if (!string.IsNullOrEmpty (this.input_c.value)) {
						HandleMessage.SendCreateFamily (DontDestroy.game, this.input_c.value);
						this.input_c.value = string.Empty;
						this.input_c.isSelected = false;
				}else{
						DontDestroy.ShowTips("请您输入要创建帮派的名字");
				}
		}
	

		/*
     * 查看家族	
     */
		public void ClickOnSeeFamily(){
				// If no card was ever shown, familyId is 0, so ShowFamily takes its own-family or
				// recommendation path.
				UIFamily.ShowFamily (this.familyId);
		}
	
		/*
     * 查看族长	
     */
		public void ClickOnSeeBuilder(){
				UISeeOther.SeeOther (DontDestroy.game, this.uid);
		}

		/*
     * 申请加入家族	
     */
		public void ClickOnAskAdd(){
				HandleMessage.SendAskAddFamily (DontDestroy.game, this.familyId);
		}



		/// <summary>
		/// Same tab swap as the other two-tab panels: the first title shows the search panel.
		/// </summary>
		public void  ClickOnTitle1(){

				this.panel0.SetActive (true);
				this.panel1.SetActive (false);
	
				this.but0.Find ("but").gameObject.SetActive (false);
				this.but0.Find ("but1").gameObject.SetActive (true);
	
				this.but1.Find ("but").gameObject.SetActive (true);
				this.but1.Find ("but1").gameObject.SetActive (false);
		}

		public void  ClickOnTitle2(){
	
				this.panel0.SetActive (false);
				this.panel1.SetActive (true);
	
				this.but0.Find ("but").gameObject.SetActive (true);
				this.but0.Find ("but1").gameObject.SetActive (false);
	
				this.but1.Find ("but").gameObject.SetActive (false);
				this.but1.Find ("but1").gameObject.SetActive (true);
		}
}
