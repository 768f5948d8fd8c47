/*
 * Shows how many cards of each rank from 3 to 15 have not yet been seen, with one label per rank.
 * init shows the panel only when jipaiNum is above zero and the room's menu list is hidden. It
 * then fills the labels from the room's played cards and asks the server for its count. Every
 * label method returns early while the panel is hidden, so calls made then leave the labels
 * unchanged.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIGameJiPaiQi : MonoBehaviour
{
	public GameObject body;

	public UILabel lab_15;

	public UILabel lab_14;

	public UILabel lab_13;

	public UILabel lab_12;

	public UILabel lab_11;

	public UILabel lab_10;

	public UILabel lab_9;

	public UILabel lab_8;

	public UILabel lab_7;

	public UILabel lab_6;

	public UILabel lab_5;

	public UILabel lab_4;

	public UILabel lab_3;

	public void init(UIRoom room)
	{
		if (Game.role.roleObj.jipaiNum > 0 && !room.menuList.activeSelf)
		{
			this.body.SetActive(true);
			this.chuPai(room.hasChuList);
			// The table server's count replaces the local one (60_14).
			HandleMessage.SendGetJiPaiQiData(UIRoom.game, Game.role.roleObj.jipaiNum);
		}
		else
		{
			this.body.SetActive(false);
		}
	}

	public void reset()
	{
		if (!this.body.activeSelf)
		{
			return;
		}
		// Sets each label to the full count for its rank: one card of rank 15, three of rank 14
		// and four of every other rank.
		this.lab_15.text = "1";
		this.lab_14.text = "3";
		this.lab_13.text = "4";
		this.lab_12.text = "4";
		this.lab_11.text = "4";
		this.lab_10.text = "4";
		this.lab_9.text = "4";
		this.lab_8.text = "4";
		this.lab_7.text = "4";
		this.lab_6.text = "4";
		this.lab_5.text = "4";
		this.lab_4.text = "4";
		this.lab_3.text = "4";
	}

	public void setAllZero()
	{
		if (!this.body.activeSelf)
		{
			return;
		}
		this.lab_15.text = "0";
		this.lab_14.text = "0";
		this.lab_13.text = "0";
		this.lab_12.text = "0";
		this.lab_11.text = "0";
		this.lab_10.text = "0";
		this.lab_9.text = "0";
		this.lab_8.text = "0";
		this.lab_7.text = "0";
		this.lab_6.text = "0";
		this.lab_5.text = "0";
		this.lab_4.text = "0";
		this.lab_3.text = "0";
	}

	public void chuPai(List<int> cards)
	{
		if (!this.body.activeSelf || cards == null)
		{
			return;
		}
		this.lab_15.text = this.getRealNum(cards, 15);
		this.lab_14.text = this.getRealNum(cards, 14);
		this.lab_13.text = this.getRealNum(cards, 13);
		this.lab_12.text = this.getRealNum(cards, 12);
		this.lab_11.text = this.getRealNum(cards, 11);
		this.lab_10.text = this.getRealNum(cards, 10);
		this.lab_9.text = this.getRealNum(cards, 9);
		this.lab_8.text = this.getRealNum(cards, 8);
		this.lab_7.text = this.getRealNum(cards, 7);
		this.lab_6.text = this.getRealNum(cards, 6);
		this.lab_5.text = this.getRealNum(cards, 5);
		this.lab_4.text = this.getRealNum(cards, 4);
		this.lab_3.text = this.getRealNum(cards, 3);
	}

	public string getRealNum(List<int> cards, int realCard)
	{
		// Counts the cards in the list whose real rank matches and subtracts that from the rank's
		// full count; for example, two rank-14 cards played leave 3 - 2 = 1.
		int played = 0;
		foreach (int card in cards)
		{
			if (GameUtils.getRealCardNum(card) == realCard)
			{
				played++;
			}
		}
		int total = 4;
		if (realCard == 15)
		{
			total = 1;
		}
		else if (realCard == 14)
		{
			total = 3;
		}
		return (total - played).ToString();
	}

	public void ClickOnJiPaiQi()
	{
		HandleMessage.SendGetTell(DontDestroy.game, 14);
	}
}
