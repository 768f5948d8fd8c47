/*
 * Copies the unseen chat and join-request counts from Game.role onto two badges by polling in
 * Update. Each badge is shown with its number while its count is positive, and hidden otherwise.
 */
using UnityEngine;

public class FamilyMsgTips : MonoBehaviour {
	public GameObject chatNoSeeObj;
	public GameObject askNoSeeObj;

	/// <summary>
	/// Initialised when the component is created, so the first refresh comes at least one interval
	/// later.
	/// </summary>
	private long beforTime = System.DateTime.Now.Ticks;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		long curTime = System.DateTime.Now.Ticks;
		// A tick is 100 ns, so dividing by 1,000,000 counts tenths of a second. The badges are
		// refreshed at most about ten times a second.
		int lenTime = (int)((curTime - beforTime) / 1000 / 1000);
		if (lenTime < 1) {
			return;
		}
		beforTime = curTime;
		if (Game.role.familyChatNoSeeNum > 0) {
			// SetActive is called only when the state changes, and the label text is rewritten on
			// every refresh.
			if (!chatNoSeeObj.activeSelf) {
				chatNoSeeObj.SetActive(true);
			}
			chatNoSeeObj.GetComponentInChildren<UILabel>().text = Game.role.familyChatNoSeeNum.ToString();
		} else {
			if (chatNoSeeObj.activeSelf) {
				chatNoSeeObj.SetActive(false);
			}
		}
		if (Game.role.familyAskNoSeeNum > 0) {
			if (!askNoSeeObj.activeSelf) {
				askNoSeeObj.SetActive(true);
			}
			askNoSeeObj.GetComponentInChildren<UILabel>().text = Game.role.familyAskNoSeeNum.ToString();
		} else {
			if (askNoSeeObj.activeSelf) {
				askNoSeeObj.SetActive(false);
			}
		}
	}
}
