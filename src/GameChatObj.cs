/*
 * A preset chat phrase button. A click hides the chat panel and sends the phrase up to its first
 * '.', wrapped in angle brackets.
 */
using UnityEngine;

public class GameChatObj : MonoBehaviour {

	public UILabel lab_tell;

	private UIGameChat uiChat;

	// Use this for initialization
	void Start () {
	
	}

	public void init(UIGameChat uiChat, string tell){
		this.uiChat = uiChat;
		this.lab_tell.text = tell;
	}

	public void ClickOnObj(){
		uiChat.gameObject.SetActive(false);
		string tell = this.lab_tell.text;
		// For example, "1.Hello" is sent as "<1>".
		tell = tell.Split('.')[0];
		this.uiChat.SendTell("<"+tell+">");
	}
}
