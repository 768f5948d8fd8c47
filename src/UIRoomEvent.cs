/*
 * Routes the room screen's clicks to server messages, other windows or local card selection,
 * reading and changing state held on the UIRoom in room and on the static Game.role. Each frame,
 * Update mirrors Game.role.labaNoSeeNum onto the noSee badge. On Windows and macOS players and the
 * Windows editor, Update also turns a right click into ClickOnChuPai. ClickOnTiShi is the one
 * handler with logic of its own: it either plays the cards already raised, or picks a suggested
 * set, marks those Poker children selected and refreshes the button state.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIRoomEvent : MonoBehaviour
{
		public UIRoom room;
		//喇叭禁言
		public GameObject noSee;
		//退出提示
		public GameObject obj_quitTips;
		//喇叭禁言数量
		public UILabel lab_num;

	    void Update()
	    {
			// A zero count hides the badge only if it is still shown; any count above zero keeps
			// it shown and rewrites the label every frame.
			if (Game.role.labaNoSeeNum == 0 && noSee.activeSelf) {
					noSee.SetActive (false);
			} else if (Game.role.labaNoSeeNum > 0) {
					noSee.SetActive (true);
					int num = Game.role.labaNoSeeNum;
					// Keeps the label to two digits: a count of 150 shows as 99.
					if (num > 99) {
							num = 99;
					}
					lab_num.text = num.ToString ();
			}
			if (Input.GetMouseButtonDown(1))
			{
				// The right click plays only while but_chupai is active and its collider enabled,
				// so a hidden or disabled button blocks this path the same way it blocks a real
				// click.
				if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXPlayer) {
					if (room.but_chupai.activeSelf && room.but_chupai.GetComponent<BoxCollider> ().enabled) {
							ClickOnChuPai ();
					}
				}
			}
	    }

		//签约赛q币续费点击事件
		public void ClickOnQiYueGold()
		{
				HandleMessage.SendGetRoomTell (UIRoom.game, 2);
		}

		//点击隐藏菜单按钮
		public void ClickOnYinCangMenu(){
				// Flips whatever state menuList shows now, going through setMenuList rather than
				// SetActive directly.
				if (room.menuList.activeSelf) {
						room.setMenuList (false);
				} else {
						room.setMenuList (true);
				}
		}

		//查看群发消息
		public void ClickOnSeeQuTell(){
			HandleMessage.SendSeeQuTell (room.room.gameType);
		}

		//跳转到商城功能
		public void ClickOnStore(){
				MainStore.ShowStore (3);
		}
		//跳转到成绩记录
		public void ClickOnJiLu(){
				UIRoleJiLu.ShowRoleJiLu ();
		}
		//跳转到游戏帮助
		public void ClickOnHelp(){
				MainHelp.ShowHelp ();
		}
		//跳转到家族战功能
		public void ClickOnFamilyZhan(){
				UIFamilyZhan.ShowFamilyZhan ();
		}
		//准备功能
		public void ClickOnReady()
		{
				HandleMessage.sendMsg(UIRoom.game, 50, 5, null);
		}
		//显示设置界面
		public void ClickOnSet(){
				MainSet.ShowMainSet ();
		}

		//换桌功能
		public void ClickOnChange()
		{
				// The loading overlay appears only when roomBAutoFind is 1, but the clock on the
				// player's own seat is hidden in every case before the request goes out.
				if (Game.role.roomBAutoFind == 1) {
						LoadingManager.ShowLoading(5002, "正在为您寻找房间..", 12);
				}
				room.myRole.GetComponent<PlayObj> ().clock.SetActive (false);
				HandleMessage.sendMsg(UIRoom.game, 50, 6, null);
		}

		//退出房间
		public void ClickOnQuit()
		{
				// Three exit paths: while obj_paiDui is showing, the queue is cancelled instead of
				// leaving; otherwise room.room.state chooses between a confirmation box (1),
				// leaving the scene at once (-1) or only sending a message.
				if (room.obj_paiDui.activeSelf)
				{
						HandleMessage.SendCancelPaiDui(UIRoom.game, 2);
				}
				else
				{
					if (room.room.state == 1)
					{
						obj_quitTips.SetActive(true);
					} else if (room.room.state == -1) {
						// Application.LoadLevel does not switch scenes until the frame ends, so
						// the message below still goes out on UIRoom.game.
						Application.LoadLevel("MainScene");
						HandleMessage.sendMsg(UIRoom.game, 50, 7, null);
					} else {
							HandleMessage.sendMsg(UIRoom.game, 50, 2, null);
					}
				}
		}
		//邀请功能
		public void ClickOnYaoQing()
		{
				HandleMessage.sendMsg(DontDestroy.game, 10, 9, null);
		}
		//点击下一局
		public void ClickOnGo ()
		{
				HandleMessage.sendMsg(UIRoom.game, 50, 11, null);
		}

		//点击我的个人信息
		public void ClickOnMyName ()
		{
				UISeeOther.SeeOther(DontDestroy.game, Game.role.roleObj.uid);
		}

		//点击任务功能
		public void ClickOnTask ()
		{
				// Only a null check decides which message is sent; an empty but non-null taskList
				// takes the second branch.
				if (Game.role.taskList == null)
				{
						HandleMessage.sendMsg(DontDestroy.game, 10, 31, null);
				}
				else
				{
						HandleMessage.sendMsg(DontDestroy.game, 10, 32, null);
				}
		}
		//聊天功能
		public void ClickOnChat ()
		{
				room.chat.SetActive (true);
				// The static flag on UIRoom, not this object, decides which page the chat panel
				// opens on.
				if (!UIRoom.bSendBiaoQingMsg) {
						room.chat.GetComponent<UIGameChat> ().ClickOnPage1 ();
				} else {
						room.chat.GetComponent<UIGameChat> ().ClickOnPage2 ();
				}
		}
		//表情功能
		public void ClickOnBiaoQing ()
		{
			UIBiaoQing.ShowBiaoQing(5, 0);
		}

		//查看排行
		public void ClickOnTop ()
		{
			HandleMessage.SendSeeTop(DontDestroy.game);
		}
		//添加玩家金豆功能
		public void ClickOnAddDou()
		{
				MainStore.ShowAddDou ();
		}
		//添加玩家金币功能
		public void ClickOnAddGold ()
		{
				MainStore.ShowChongZhi();
		}
		//点击喇叭按钮
		public void ClickOnLaba(){
				UIWorldChat.ShowWorldChat (1);
		}
		//退出游戏的提示框-退出按钮
		public void ClickOnQuitOK()
		{
				// Reached from the obj_quitTips box that ClickOnQuit opens when state is 1; it
				// closes the room socket before leaving instead of sending a message over it.
				UIRoom.game.socket.close();
				Application.LoadLevel("MainScene");
		}
		//退出游戏的提示框-取消按钮
		public void ClickOnQuitCancel()
		{
				obj_quitTips.SetActive(false);
		}

		//掼蛋-抢/反贡功能
		public void ClickOnQiangGuan()
		{
				// This and ClickOnJiaBei share SendQiangOrJia and differ only in the second
				// argument, 1 or 2.
				HandleMessage.SendQiangOrJia(UIRoom.game, 1);
		}
		//掼蛋-加倍功能
		public void ClickOnJiaBei()
		{
				HandleMessage.SendQiangOrJia(UIRoom.game, 2);
		}
		//掼蛋-防卡功能
		public void ClickOnFangKa()
		{
				HandleMessage.sendMsg (UIRoom.game, 50, 22, null);
		}
		//掼蛋-摆牌功能
		public void ClickOnChuPai()
		{
				// Sends whatever getSelectCards returns, unchanged; the right click in Update
				// reaches the same call.
				List<int> needSendCards = room.getSelectCards();
				HandleMessage.SendChuPai(UIRoom.game, needSendCards);
		}
		//掼蛋-提示功能
		public void ClickOnTiShi()
		{
				// With an empty room.list the click does nothing at all, not even a button state
				// refresh.
				if (room.list.Count == 0)
				{
					return;
				}
				List<int> tipsShowCards = null;
				List<int> selectShowCards = room.getSelectCards();
				//判断是否直接出牌
				if (selectShowCards.Count > 0 && GameUtils.getCanSelectCardNum(room) == selectShowCards.Count)
				{
					// When the number of raised cards equals GameUtils.getCanSelectCardNum(room),
					// for example 3 raised where it returns 3, they are played at once and no
					// suggestion is shown.
					HandleMessage.SendChuPai(UIRoom.game, selectShowCards);
					return;
				}

				//第一次或者只拿到了一个提示牌组,本身又没选择牌
				if (room.getNeedCards().Count == 0)
				{
					// Every card is lowered first; if the old selection equalled room.tipsCards
					// the click stops with nothing raised, so pressing again on the same
					// suggestion clears it.
					if (selectShowCards.Count > 0)
					{
						 room.setAllSelectFalse();
						if (GameUtils.bAllSameCards(selectShowCards, room.tipsCards) == false)
						{
							tipsShowCards = room.tipsCards;
						}
						else
						{
							room.setChuPaiButtonStateAI();
							return;
						}
					}
					tipsShowCards = room.tipsCards;
				}
				else
				{
					// When cards are needed, UIGameAI.getButtonTiShiGenCards picks the suggestion
					// from the room and the current selection; a null result leaves the hand as it
					// is.
					tipsShowCards = UIGameAI.getButtonTiShiGenCards(room, selectShowCards);
				}
				

				if (tipsShowCards != null)
				{
					// Each Poker under pokerList is set from the suggestion, so a card the player
					// raised that is not in it gets lowered.
					for (int index = 0; index < room.pokerList.transform.childCount; index++)
					{
						Transform item = room.pokerList.transform.GetChild(index);
						Poker poker = item.GetComponent<Poker>();
						if (tipsShowCards.Contains(poker.getCard()))
						{
							poker.setSelect(true);
						}
						else
						{
							poker.setSelect(false);
						}
					}
				}


				// Runs on every path that reaches the end, including a null suggestion, so the
				// button always matches the final selection.
				room.setChuPaiButtonStateAI();
		}
		//掼蛋-取消托管按钮
		public void ClickOnCancelAuto()
		{
				HandleMessage.sendMsg(UIRoom.game, 60, 10, null);
		}

}
