/*
 * Emoji button in the in-game chat. init stores the button's number and shows the sprite with that
 * number. A click either opens the red-packet setup (number 8) or sends "/"+number as a chat line,
 * and then hides the chat panel.
 */
using UnityEngine;

public class GameBiaoQingObj : MonoBehaviour {

		private int num;

		public UISprite spx_biaoqing;

		UIGameChat chat;

		public void init(UIGameChat chat , int num){
				this.chat = chat;
				this.num = num;
				this.spx_biaoqing.spriteName = num.ToString();
		}

		public void ClickOnBiaoQing(){
				// The shared UIGameChat.hbUids list is rebuilt from the room's uids, leaving out
				// machine players, before the red-packet setup opens.
				if (num == 8) {//红包发送界面
						UIGameChat.hbUids = new System.Collections.Generic.List<long>();
						foreach(long item in chat.room.getAllUids()){
								if(!GameUtils.isMachine(item)){
										UIGameChat.hbUids.Add(item);
								}
						}
						UIHongBaoSet.ShowHongBaoSet(5,0);
						chat.gameObject.SetActive(false);
						return;
				}
				string s = "/" + num;
				UIRoom room = GameObject.Find("GameScene/Camera/UI").GetComponent<UIRoom>();
				// With one player or none in the room, the message is built locally and shown
				// through setPlayChat instead of being sent to the server.
				if(room.getAllUids().Count <= 1){
						game.GGame.Msg_60_30_ msg = new game.GGame.Msg_60_30_();
						msg.uid = Game.role.roleObj.uid;
						msg.name = Game.role.roleObj.name;
						msg.tell = s;
						room.setPlayChat(msg);
				}else{
						HandleMessage.SendRoomChat(UIRoom.game, s);
				}
				chat.gameObject.SetActive(false);
				UIRoom.bSendBiaoQingMsg = true;
		}
}
