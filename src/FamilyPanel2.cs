/*
 * Chat tab of the family window. Start lists every stored chat. Family calls ClickOnPanel2 each
 * time the tab opens; it appends the last familyChatNoSeeNum chats, clears that count and
 * refreshes the main-scene icon badge. submit and ClickOnSend send the input text and then empty
 * the field.
 */
using game.GFamily;
using UnityEngine;

public class FamilyPanel2 : MonoBehaviour {
	public GameObject FamilyChatObjPrefab;
	public Transform listTran;
	public UIInput input;
	
	// Use this for initialization
	void Start () {
		// Requires Game.role.family to be set before this panel first activates. Every chat is
		// listed, so the unread rows ClickOnPanel2 appended just before go.
		for (int i = 0; i < listTran.childCount; i++) {
			Destroy(listTran.GetChild(i).gameObject);
		}
		for (int i = 0; i < Game.role.family.chats.Count; i++) {
			MFamilyChatObj chat = Game.role.family.chats[i];
			addChat(chat);
		}
	}
	
	public void ClickOnPanel2() {
		// Unseen chats are taken from the end of the list. With 10 chats and 3 unseen, indices 7
		// to 9 are appended. If the unseen count exceeds the list size, nothing is added, but the
		// count is still cleared.
		if (Game.role.familyChatNoSeeNum <= Game.role.family.chats.Count) {
			int idx = Game.role.family.chats.Count - Game.role.familyChatNoSeeNum;
			for (int i = idx; i < Game.role.family.chats.Count; i++) {
				MFamilyChatObj chat = Game.role.family.chats[i];
				addChat(chat);
			}
		}
		int old = Game.role.familyChatNoSeeNum;
		Game.role.familyChatNoSeeNum = 0;
		// The icon badge is refreshed only when the count actually dropped and MainScene is the
		// loaded level.
		if (old != 0 && Application.loadedLevelName.Equals("MainScene")) {
			MainScene scene = GameObject.Find("MainScene").GetComponentInChildren<MainScene>();
			if (scene != null) {
				scene.fIconNum.setTipsNum();
			}
		}
	}
	
	public void addChat(MFamilyChatObj chat) {
		GameObject go = Instantiate (FamilyChatObjPrefab) as GameObject;
		go.name = "MessageObj";
		go.GetComponent<FamilyChatObj>().init(chat);
		go.transform.parent = listTran;
		go.transform.localPosition = new Vector3(0, 0, 0); 
		go.transform.localScale = new Vector3(1, 1, 1);
		// Repositioned after every row, since addChat may be called once at a time.
		listTran.GetComponent<UIGrid>().repositionNow = true;
	}
	
	public void ClickOnBiaoQing() {
		UIBiaoQing.ShowBiaoQing(4, 0);
	}
	
	public void submit() {
		ClickOnSend();
	}
	
	public void ClickOnSend() {
		// Empty input shows a prompt and sends nothing. After sending, the field is emptied and
		// deselected.
		if (!string.IsNullOrEmpty(input.value)) {
			HandleMessage.SendFamilyChat(DontDestroy.game, input.value, 0);
			input.value = string.Empty;
			input.isSelected = false;
		} else {
			DontDestroy.ShowTips("请输您想对大家说的内容");
		}
	}
}
