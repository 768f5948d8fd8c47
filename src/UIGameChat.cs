/*
 * Runs the in-game chat panel, which has three pages: preset phrases, an emoji grid and the chat
 * record. Each page button hides the other two pages and toggles the text input. The phrase rows
 * and emoji icons are built on the first visit and kept after that, while the record rows are
 * refreshed from room.chatJiLuList on every visit. Typed or picked text goes through SendTell,
 * which shows it locally when the room holds at most one uid and otherwise sends it to the server.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIGameChat : MonoBehaviour
{
	public UIRoom room;

	public GameObject GameChatObjPrefab;

	public GameObject GameChatJiLuObjPrefab;

	public Transform listTran;

	public Transform listJiLuTran;

	public UILabel lab_tell;

	public UIInput input;

	public GameObject obj_page1;

	public GameObject obj_page2;

	public GameObject obj_page3;

	public GameObject biaoQingPrefab;

	public Transform biaoqingListTran;

	public static List<long> hbUids = null;

	/// <summary>
	/// Preset phrases; ClickOnPage1 adds one row per entry, walking the array from last to first.
	/// </summary>
	public static string[] tells = new string[]
	{
		"1.快点吧，我等到花儿都谢了",
		"2.大家好,很高兴认识大家",
		"3.你的牌打的也太好啦！",
		"4.不要走,决战到天亮",
		"5.跟你合作真是太棒了",
		"6.有点急事,下次再战,拜拜！",
		"7.青山不改，绿水长流，咱们明日再战！",
		"8.不好意思，网络太差啦！",
		"9.谢谢亲，么么哒！",
		"10.道友，加个好友呗！"
	};

	public void ClickOnPage1()
	{
		// Returns early, so clicking the page that is already open does nothing.
		if (this.obj_page1.activeSelf)
		{
			return;
		}
		this.obj_page1.SetActive(true);
		this.obj_page2.SetActive(false);
		this.obj_page3.SetActive(false);
		this.input.gameObject.SetActive(true);
		if (this.listTran.childCount <= 0)
		{
			for (int i = UIGameChat.tells.Length - 1; i >= 0; i--)
			{
				string tell = UIGameChat.tells[i];
				GameObject row = UnityEngine.Object.Instantiate<GameObject>(this.GameChatObjPrefab);
				row.transform.parent = this.listTran;
				row.transform.localScale = new Vector3(1f, 1f, 1f);
				row.GetComponent<GameChatObj>().init(this, tell);
			}
			this.listTran.GetComponent<UIGrid>().repositionNow = true;
		}
	}

	public void setJiLuText()
	{
		if (!this.obj_page3.activeSelf)
		{
			this.obj_page1.SetActive(false);
			this.obj_page2.SetActive(false);
			this.obj_page3.SetActive(true);
			this.input.gameObject.SetActive(true);
		}
		for (int i = 0; i < this.room.chatJiLuList.Count; i++)
		{
			// Rows are named by index and looked up by that name again, so each call reuses
			// existing rows and instantiates only rows for new record entries; rows are only added
			// or updated here.
			string name = "GameChatJiLuObj" + i;
			GameObject row = null;
			Transform child = this.listJiLuTran.Find(name);
			if (child == null)
			{
				row = UnityEngine.Object.Instantiate<GameObject>(this.GameChatJiLuObjPrefab);
			}
			else
			{
				row = child.gameObject;
			}
			row.name = name;
			row.transform.parent = this.listJiLuTran;
			row.GetComponent<GameChatJiLuObj>().init(this.room.chatJiLuList[i]);
			row.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		this.listJiLuTran.GetComponent<UIGrid>().repositionNow = true;
	}

	public void initBiaoQing()
	{
		// Places the first four icons in a top row at y 167: i values 0, 1 and 2 go to x -450,
		// -300 and -150. When i reaches 3 it is set to 8, so that icon gets index 8 and x 150, and
		// the loop then ends because i is past 3.
		for (int i = 0; i <= 3; i++)
		{
			GameObject icon = UnityEngine.Object.Instantiate<GameObject>(this.biaoQingPrefab);
			icon.name = "biaoqing" + i;
			icon.transform.parent = this.biaoqingListTran;
			icon.GetComponent<UISprite>().depth = 41;
			int x = -450 + i * 150;
			if (i == 3)
			{
				i = 8;
				x = 150;
			}
			icon.GetComponent<GameBiaoQingObj>().init(this, i);
			icon.transform.localPosition = new Vector3((float)x, 167f, 0f);
			icon.transform.localScale = new Vector3(1f, 1f, 1f);
			icon.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		// Indexes 10 to 57 give 48 icons in a grid of seven per row, spaced 150 across and 135
		// down from y 30; for example, index 17 gives (17-10)=7, which is column 0, row 1, at
		// (-450, -105).
		for (int j = 10; j <= 57; j++)
		{
			GameObject icon = UnityEngine.Object.Instantiate<GameObject>(this.biaoQingPrefab);
			icon.name = "biaoqing" + j;
			icon.transform.parent = this.biaoqingListTran;
			icon.GetComponent<GameBiaoQingObj>().init(this, j);
			icon.GetComponent<UISprite>().depth = 41;
			icon.transform.localPosition = new Vector3((float)(-450 + (j - 10) % 7 * 150), (float)(30 - (j - 10) / 7 * 135), 0f);
			icon.transform.localScale = new Vector3(1f, 1f, 1f);
		}
	}

	public void ClickOnPage2()
	{
		if (this.obj_page2.activeSelf)
		{
			return;
		}
		this.obj_page1.SetActive(false);
		this.obj_page2.SetActive(true);
		this.obj_page3.SetActive(false);
		this.input.gameObject.SetActive(false);
		// Once built, the grid holds 52 children, so fewer than 10 means it has not been built
		// yet.
		if (this.biaoqingListTran.childCount < 10)
		{
			this.initBiaoQing();
		}
	}

	public void ClickOnPage3()
	{
		if (this.obj_page3.activeSelf)
		{
			return;
		}
		this.setJiLuText();
	}

	public void submit()
	{
		this.ClickOnSend();
	}

	public void ClickOnSend()
	{
		if (!string.IsNullOrEmpty(this.input.value))
		{
			this.SendTell(this.input.value);
			this.input.value = string.Empty;
			this.input.isSelected = false;
		}
	}

	public void SendTell(string tell)
	{
		if (this.room.getAllUids().Count <= 1)
		{
			game.GGame.Msg_60_30_ msg = new game.GGame.Msg_60_30_();
			msg.tell = tell;
			msg.uid = Game.role.roleObj.uid;
			msg.name = Game.role.roleObj.name;
			this.room.setPlayChat(msg);
		}
		else
		{
			HandleMessage.SendRoomChat(UIRoom.game, tell);
		}
		// Cleared after every send, whether the message was shown locally or sent through the
		// server.
		UIRoom.bSendBiaoQingMsg = false;
	}

	public void ClickOnClose()
	{
		base.gameObject.SetActive(false);
	}
}
