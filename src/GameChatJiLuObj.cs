/*
 * Renders one stored chat record. A record without a red-packet id shows its text plus an optional
 * emoji taken from after a "/". A record with a red-packet id shows the red-packet widget,
 * captioned with the message. Clicks open the sender's profile or ask the server for the red
 * packet.
 */
using UnityEngine;
using game.GGame;

public class GameChatJiLuObj : MonoBehaviour {

		public UILabel lab_tell;

		public UISprite spx_bq;

		public UILabel lab_name;

		public GameObject obj_hongBao;

		private Msg_60_30_ chat;

		public void init(Msg_60_30_ chat){
				this.chat = chat;
				
				if (chat.hbid == 0) {
						obj_hongBao.SetActive(false);
						string tell = chat.tell;
						// The text is split at the first "/": "hi/3" shows the text "hi" and
						// sprite "3". An empty or non-numeric suffix leaves id at 0, so sprite "0"
						// is shown.
						if (tell.Contains ("/")) {
								int index = tell.IndexOf ("/");
								string idText = tell.Substring (index + 1);
								tell = tell.Substring (0, index);
	
								int id = 0;
								if (!string.IsNullOrEmpty (idText)) {
										try {
												id = int.Parse (idText);
										} catch (System.Exception) {
												
										}
								}
								this.spx_bq.gameObject.SetActive (true);
								this.spx_bq.spriteName = id.ToString ();
						} else {
								this.spx_bq.gameObject.SetActive (false);
						}
						this.lab_tell.gameObject.SetActive(true);
						this.lab_tell.text = tell;
				} else {
						obj_hongBao.SetActive(true);
						this.lab_tell.gameObject.SetActive(false);
						this.spx_bq.gameObject.SetActive (false);
						string tell = string.Empty;
						// A null or empty message gives the red-packet widget an empty caption.
						if(!string.IsNullOrEmpty(chat.tell)){
								tell = chat.tell;
						}
						obj_hongBao.GetComponentInChildren<UILabel>().text = tell;
				}
				this.lab_name.text = chat.name;
		}

		//查看别人信息
		public void ClickOnName(){
				// A record with uid 0 opens no profile.
				if (this.chat.uid != 0) {
						UISeeOther.SeeOther (DontDestroy.game, this.chat.uid);
				}

		}

		//发送收取红包
		public void ClickOnHongBao(){
				if (this.chat.hbid != 0) {
						HandleMessage.SendGetHongBao(DontDestroy.game, chat.hbid);
				}
		}
}
