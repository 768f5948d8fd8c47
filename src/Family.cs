/*
 * Shows one family in a tabbed window. init fills the header labels and sorts the members. It
 * compares the player's familyId with the family's to choose between the own-family and
 * other-family button sets, then opens the first tab. Each tab handler shows one of panel0 to
 * panel3 or panelTop and swaps the "but" and "but1" children of the five tab buttons.
 * updateFamilyRoles rebuilds the member rows from the family field, but only while panel0 is
 * active. For that reason, ClickOnBut0 calls it again each time the member tab is opened.
 */
using UnityEngine;
using game.GFamily;
using game;

public class Family : MonoBehaviour {
	public UILabel lab_id;
	public UILabel lab_name;
	public UILabel lab_jifen;
	public UILabel lab_level;
	public UILabel lab_chengyuan;
	public UILabel lab_qianming;
	public GameObject buts_other;
	public GameObject buts_our;
	public GameObject but_ZZManger;

	public GameObject FamilyObjPrefab;
	public Transform listTran;

	public GameObject menu;
	public GameObject menuSee;

	public Transform but0;
	public Transform but1;
	public Transform but2;
	public Transform but3;
	public Transform but4;

	public GameObject panel0;
	public GameObject panel1;
	public GameObject panel2;
	public GameObject panel3;
	public GameObject panelTop;

	public GameObject familyMsgTips;

	/// <summary>
	/// Set by init. While it is null, updateFamilyRoles does nothing, so no tab can build rows
	/// before init has run.
	/// </summary>
	private MFamily family;
	/// <summary>
	/// The player's own member entry. It is assigned only in the own-family branch of init, and
	/// every row receives it to decide which management buttons to offer.
	/// </summary>
	private MFamilyObj myObj;
	/// <summary>
	/// Copied from the family in init so that the See handlers can send it without reading the
	/// family object again.
	/// </summary>
	private int familyId;

	public void updateFamilyRoles() {
		if (!panel0.activeSelf) {
			return;
		}
		if (family == null) {
			return;
		}
		// Destroy takes effect at the end of the frame, so the old rows stay children while this
		// loop runs over childCount. The new rows are added after them.
		for (int i = 0; i < listTran.childCount; i++) {
			Destroy(listTran.GetChild(i).gameObject);
		}
		for (int i = 0; i < family.familys.Count; i++) {
			MFamilyObj obj = family.familys[i];
			GameObject go = Instantiate (FamilyObjPrefab) as GameObject;
			go.name = "FamilyObj" + i;
			go.transform.parent = listTran;
			// Rows get a 1-based position. After the sort in init, the first member (the zhiwei 1
			// leader when present) is shown as 1.
			go.transform.GetComponent<FamilyObj>().init(i + 1, obj, myObj, this);	
			go.transform.localScale = new Vector3(1, 1, 1);
			go.transform.localPosition = new Vector3(0, 0, 0);
		}
		// The grid is repositioned once, after every row exists, so new rows are laid out
		// together.
		listTran.GetComponent<UIGrid>().repositionNow = true;
	}
	
	public void init(MFamily mFamily) {
		family = mFamily;
		familyId = mFamily.familyId;
		lab_id.text = "ID:" + mFamily.familyId.ToString();
		lab_name.text = mFamily.familyName;
		lab_jifen.text = "积分:" + mFamily.jifen.ToString();
		lab_level.text = "Lv." + mFamily.level.ToString();
		// Reorders family.familys in place. The member rows and the role lookup below both read
		// that same list.
		FamilyUtils.sortFamilys(mFamily);
		if (Game.role.roleObj.familyId ==mFamily.familyId) {
			menu.SetActive(true);
			menuSee.SetActive(false);
			buts_our.SetActive(true);
			buts_other.SetActive(false);
			familyMsgTips.SetActive(true);
			
			myObj = FamilyUtils.getFamilyObjByUid(mFamily, Game.role.roleObj.uid);

			but_ZZManger.SetActive(false);
			// A smaller zhiwei is a higher rank: 1 is titled 族长 and 3 is titled 长老. A player
			// missing from the list, or ranked above 3, loses tab button 3. Only zhiwei 1 gets
			// but_ZZManger.
			if (myObj == null || myObj.zhiwei > 3) {
				but3.gameObject.SetActive(false);
			} else if (myObj.zhiwei == 1) {
				but_ZZManger.SetActive(true);
			}
			lab_qianming.gameObject.SetActive(false);
		} else {
			familyMsgTips.SetActive(false);
			menu.SetActive(false);
			menuSee.SetActive(true);
			buts_our.SetActive(false);
			buts_other.SetActive(true);
			lab_qianming.gameObject.SetActive(true);

			lab_qianming.text = family.qianming;
		}
		// Capacity is 20 plus 10 per level. For example, a level 2 family with 25 members shows
		// 成员(25/40).
		lab_chengyuan.text = "成员(" + family.familys.Count + "/" + (20 + (family.level * 10)) + ")";
		// Opening tab 0 here activates panel0, which updateFamilyRoles needs before it builds any
		// rows.
		ClickOnBut0();
		updateFamilyRoles();
	}

	public void ClickOnAskAdd() {
		HandleMessage.SendAskAddFamily(DontDestroy.game, family.familyId);
		// The join-request buttons are hidden after sending, so the request cannot be sent twice
		// from this view.
		buts_other.SetActive(false);
	}
	public void ClickOnSeeLevel() {
		// The See handlers send the same request with a different first number, 0, 2 or 4, plus
		// the familyId saved by init. FamilyOurButs sends 1 for its own button.
		HandleMessage.SendSeeFamilyButTell(0, familyId);
	}
	public void ClickOnSeeJiFen() {
		HandleMessage.SendSeeFamilyButTell(2, familyId);
	}
	public void ClickOnSeeXinJi() {
		HandleMessage.SendSeeFamilyButTell(4, familyId);
	}

	public void ClickOnBut0() {
		panel0.SetActive(true);
		panel1.SetActive(false);
		panel2.SetActive(false);
		panel3.SetActive(false);
		panelTop.SetActive(false);

		// The chosen tab shows only its "but1" child and the other tabs show only "but". If either
		// child is renamed, Find returns null and SetActive throws.
		but0.Find("but").gameObject.SetActive(false);
		but0.Find("but1").gameObject.SetActive(true);
		
		but1.Find("but").gameObject.SetActive(true);
		but1.Find("but1").gameObject.SetActive(false);
		
		but2.Find("but").gameObject.SetActive(true);
		but2.Find("but1").gameObject.SetActive(false);
			
		but3.Find("but").gameObject.SetActive(true);
		but3.Find("but1").gameObject.SetActive(false);
		
		but4.Find("but").gameObject.SetActive(true);
		but4.Find("but1").gameObject.SetActive(false);
		// Member changes that came while the tab was hidden (updateFamilyRoles skips then).
		updateFamilyRoles();
	}

	public void ClickOnBut1() {
		panel1.SetActive(true);
		panel0.SetActive(false);
		panel2.SetActive(false);
		panel3.SetActive(false);
		panelTop.SetActive(false);
		// Called after panel1 is active, so the unseen chats are appended to a visible list.
		panel1.GetComponent<FamilyPanel2>().ClickOnPanel2();

		but1.Find("but").gameObject.SetActive(false);
		but1.Find("but1").gameObject.SetActive(true);
		
		but0.Find("but").gameObject.SetActive(true);
		but0.Find("but1").gameObject.SetActive(false);
		
		but2.Find("but").gameObject.SetActive(true);
		but2.Find("but1").gameObject.SetActive(false);
		
		but3.Find("but").gameObject.SetActive(true);
		but3.Find("but1").gameObject.SetActive(false);
		
		but4.Find("but").gameObject.SetActive(true);
		but4.Find("but1").gameObject.SetActive(false);
	}

	public void ClickOnBut2() {
		panel2.SetActive(true);
		panel0.SetActive(false);
		panel1.SetActive(false);
		panel3.SetActive(false);
		panelTop.SetActive(false);

		but2.Find("but").gameObject.SetActive(false);
		but2.Find("but1").gameObject.SetActive(true);
		
		but0.Find("but").gameObject.SetActive(true);
		but0.Find("but1").gameObject.SetActive(false);		
		but1.Find("but").gameObject.SetActive(true);
		but1.Find("but1").gameObject.SetActive(false);		
		but3.Find("but").gameObject.SetActive(true);
		but3.Find("but1").gameObject.SetActive(false);		
		but4.Find("but").gameObject.SetActive(true);
		but4.Find("but1").gameObject.SetActive(false);
	}	

	public void ClickOnBut3() {
		panel3.SetActive(true);
		panel0.SetActive(false);
		panel1.SetActive(false);
		panel2.SetActive(false);
		// Opening the request tab appends unseen join requests and clears their count.
		panel3.GetComponent<FamilyPanel4>().ClickOnPanel4();
		panelTop.SetActive(false);

		but3.Find("but").gameObject.SetActive(false);
		but3.Find("but1").gameObject.SetActive(true);
		
		but0.Find("but").gameObject.SetActive(true);
		but0.Find("but1").gameObject.SetActive(false);		
		but1.Find("but").gameObject.SetActive(true);
		but1.Find("but1").gameObject.SetActive(false);		
		but2.Find("but").gameObject.SetActive(true);
		but2.Find("but1").gameObject.SetActive(false);		
		but4.Find("but").gameObject.SetActive(true);
		but4.Find("but1").gameObject.SetActive(false);
	}	

	public void ClickOnBut4() {
		panel0.SetActive(false);
		panel1.SetActive(false);
		panel2.SetActive(false);
		panel3.SetActive(false);
		// panelTop gets no refresh call, so FamilyTopPanel fills itself only in its own Start.
		panelTop.SetActive(true);

		but4.Find("but").gameObject.SetActive(false);
		but4.Find("but1").gameObject.SetActive(true);
		
		but0.Find("but").gameObject.SetActive(true);
		but0.Find("but1").gameObject.SetActive(false);		
		but1.Find("but").gameObject.SetActive(true);
		but1.Find("but1").gameObject.SetActive(false);		
		but2.Find("but").gameObject.SetActive(true);
		but2.Find("but1").gameObject.SetActive(false);		
		but3.Find("but").gameObject.SetActive(true);
		but3.Find("but1").gameObject.SetActive(false);
	}	
}
