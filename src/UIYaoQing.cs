/*
 * Lets the player pick friends to invite into the current room by moving entries between two
 * grids: tranLeft holds candidates and tranRight the chosen ones. init copies Game.role.friends,
 * orders the copy with UIFriend.orderList, clears both grids and fills tranLeft. ClickOnFriend
 * moves an entry across by destroying it and creating a new one for the same uid. ClickOnYaoQing
 * sends the uids under tranRight with the room number from the GameTypeManager stored by init, so
 * init must run first.
 */
using UnityEngine;
using System.Collections.Generic;
using game;

//显示邀请界面
public class UIYaoQing : MonoBehaviour
{
		public Transform tranLeft;
		public Transform tranRight;
		public GameObject FriendObjPrefab;

		private List<MFriendObj> friends;
		private GameTypeManager gameManager;
		void Start ()
		{
		
		}

		public void init(GameTypeManager gameManager)
		{
				this.gameObject.SetActive (true);
				this.gameManager = gameManager;
				// A new list, so the ordering below works on a copy rather than on
				// Game.role.friends itself.
				friends = new List<MFriendObj>();
				if (Game.role.friends != null)
				{
						friends.AddRange(Game.role.friends);
				}
				if (tranLeft.childCount > 0)
				{
						// Destroy only removes children at frame end, so childCount does not
						// shrink inside the loop and every old entry is reached.
						for (int index = 0; index < tranLeft.childCount; index++)
						{
								Destroy(tranLeft.GetChild(index).gameObject);
						}
				}
				if (tranRight.childCount > 0)
				{
						for (int index = 0; index < tranRight.childCount; index++)
						{
								Destroy(tranRight.GetChild(index).gameObject);
						}
				}
				friends = UIFriend.orderList(friends);
				if (Game.role.friends != null && friends.Count > 0)
				{
						for (int index = 0; index < friends.Count; index++)
						{
								GameObject go = GameObject.Instantiate(FriendObjPrefab) as GameObject;
								go.transform.parent = tranLeft;
								go.transform.localScale = new Vector3(1, 1, 1);
								go.GetComponent<FriendObj>().init(friends[index], 2);
						}
						tranLeft.transform.GetComponent<UIGrid>().repositionNow = true;
				}
		}

		//通过uid获得好友信息
		private MFriendObj getFriendInUid(long uid)
		{
				// Linear search over the copied list; null when the uid is not in it.
				foreach (var item in friends)
				{
						if (item.uid == uid)
						{
								return item;
						}
				}
				return null;
		}

		//点击左右的好友,都让他右移
		public void ClickOnFriend(long uid)
		{
				// tranLeft is searched first and the method returns after one move, so a click
				// moves an entry once; both grids are repositioned because each changed.
				for (int index = 0; index < tranLeft.childCount; index++)
				{
						FriendObj friendObj = tranLeft.GetChild(index).GetComponent<FriendObj>();
						if (friendObj.uid == uid)
						{
								Destroy(friendObj.gameObject);
								GameObject go = GameObject.Instantiate(FriendObjPrefab) as GameObject;
								go.transform.parent = tranRight;
								go.transform.localScale = new Vector3(1, 1, 1);
								go.GetComponent<FriendObj>().init(getFriendInUid(uid), 2);
								tranLeft.transform.GetComponent<UIGrid>().repositionNow = true;
								tranRight.transform.GetComponent<UIGrid>().repositionNow = true;
								return;
						}
				}

				for (int index = 0; index < tranRight.childCount; index++)
				{
						FriendObj friendObj = tranRight.GetChild(index).GetComponent<FriendObj>();
						if (friendObj.uid == uid)
						{
								Destroy(friendObj.gameObject);
								GameObject go = GameObject.Instantiate(FriendObjPrefab) as GameObject;
								go.transform.parent = tranLeft;
								go.transform.localScale = new Vector3(1, 1, 1);
								go.GetComponent<FriendObj>().init(getFriendInUid(uid), 2);
								tranLeft.transform.GetComponent<UIGrid>().repositionNow = true;
								tranRight.transform.GetComponent<UIGrid>().repositionNow = true;
								return;
						}
				}
		}

		public void ClickOnClose()
		{
				this.gameObject.SetActive (false);
		}

		//点击邀请按钮
		public void ClickOnYaoQing()
		{
				if (tranRight.childCount <= 0)
				{
						DontDestroy.ShowTips("您没有选择在线好友(点击左边在线好友名字选择)");
						return;
				}
				// Names come from each entry's lab_name, with the separator added from the second
				// one on, so two chosen friends read as A、B between the fixed opening and closing
				// text.
				string tell = Game.role.roleObj.name + "向";
				List<long> selectUids = new List<long>();
				for (int index = 0; index < tranRight.childCount; index++)
				{
						FriendObj friendObj = tranRight.GetChild(index).GetComponent<FriendObj>();
						selectUids.Add(friendObj.uid);
						if (index != 0)
						{
								tell += "、";
						}
						tell += friendObj.lab_name.text;
				}
				tell += "发出邀请！";
				int roomNO = gameManager.sirenObj.build.roomNO;
				HandleMessage.SendYaoQing(DontDestroy.game, roomNO, selectUids);
				// The room tip is sent only when getAllUids returns more than one uid; the invites
				// themselves go out either way.
				if (gameManager.uiRoom.getAllUids().Count > 1)
				{
						HandleMessage.SendRoomTips(UIRoom.game, tell);
				}
				// Closing only deactivates the window; init clears and rebuilds both grids when it
				// is opened again.
				this.gameObject.SetActive (false);
				
		}

		//点击喇叭按钮
		public void ClickOnLaBa(){
				//发送喇叭不能在game中的房间发送
				HandleMessage.SendGetTell (DontDestroy.game, 20);
		}
}
