/*
 * Two-tab panel. Each title handler activates one of panel0 and panel1 and swaps the "but" and
 * "but1" children on both tab buttons, so the chosen tab shows its "but1" child and the other tab
 * shows its "but" child. Start selects the first tab, so the panel always opens on panel0.
 */
using UnityEngine;
using game.GFamily;

public class UIFamilySee : MonoBehaviour {

		public Transform but0;
		//任职
		public Transform but1;
		//成员
		public GameObject panel0;
		//任职
		public GameObject panel1;
		//成员
		
		// Use this for initialization
		void Start () {
				ClickOnTitle1();
		}
	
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
