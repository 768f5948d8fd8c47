using System;
using System.Collections.Generic;
using game;

/// <summary>
/// Hint selection for the local hand: picks the cards that answer the play held in room.needCards,
/// cycling to a higher rank on each press.
/// </summary>
public class UIGameAI
{
	public static List<int> getButtonTiShiGenCards(UIRoom room, List<int> hasSelectList)
	{
		List<int> list = new List<int>();
		for (int i = 0; i < room.pokerList.transform.childCount; i++)
		{
			Poker component = room.pokerList.transform.GetChild(i).GetComponent<Poker>();
			if (component.bSetDisable)
			{
				int realCardNum = GameUtils.getRealCardNum(component.getCard());
				if (!list.Contains(realCardNum))
				{
					list.Add(realCardNum);
				}
			}
		}
		// No hint when the disabled cards in the hand cover at most one distinct rank.
		if (list.Count <= 1)
		{
			return null;
		}
		// A selection whose size differs from the needed play is not an earlier hint, so it is
		// cleared and the search starts again.
		if (room.getNeedCards().Count != hasSelectList.Count)
		{
			room.setAllSelectFalse();
			hasSelectList = new List<int>();
		}
		List<int> list2 = new List<int>();
		if (room.needPaiXing == 1 || room.needPaiXing == 2 || room.needPaiXing == 5)
		{
			// Default to the last rank in the list; when a previous hint is selected, take the
			// next rank past it, walking from the end.
			int num = list[list.Count - 1];
			if (hasSelectList.Count != 0)
			{
				int realCardNum2 = GameUtils.getRealCardNum(hasSelectList[hasSelectList.Count - 1]);
				if (realCardNum2 != list[0])
				{
					for (int j = list.Count - 1; j >= 0; j--)
					{
						if (realCardNum2 < list[j])
						{
							num = list[j];
							break;
						}
					}
				}
			}
			// needPaiXing 1 and 2 take that many cards of one rank, while 5 takes four.
			int num2 = room.needPaiXing;
			if (room.needPaiXing == 5)
			{
				num2 = 4;
			}
			// Collects from the end of room.list, stopping once num2 cards of the chosen rank are
			// gathered.
			for (int k = room.list.Count - 1; k >= 0; k--)
			{
				if (GameUtils.getRealCardNum(room.list[k]) == num)
				{
					list2.Add(room.list[k]);
					if (list2.Count >= num2)
					{
						break;
					}
				}
			}
		}
		else if (room.needPaiXing == 3 || room.needPaiXing == 6)
		{
			int num3 = room.needPaiXing;
			if (room.needPaiXing == 6)
			{
				num3 = 4;
			}
			int realCardNum3 = GameUtils.getRealCardNum(room.needCards[0]);
			// Candidates are ranks holding num3 cards above the rank of needCards[0]; with nothing
			// selected, four-card ranks are added and the list is sorted.
			list = GameUtils.getAllHasNumList(room.list, num3, realCardNum3);
			hasSelectList = room.getSelectCards();
			int num4 = 0;
			if (hasSelectList.Count > 0)
			{
				List<int> allHasNumList = GameUtils.getAllHasNumList(hasSelectList, num3, 0);
				if (allHasNumList != null)
				{
					foreach (int current in hasSelectList)
					{
						int realCardNum4 = GameUtils.getRealCardNum(current);
						// Selected cards outside the set of num3 ranks are kept as carried cards,
						// and the set's rank becomes the point to step past.
						if (!allHasNumList.Contains(realCardNum4))
						{
							list2.Add(current);
						}
						else
						{
							num4 = realCardNum4;
						}
					}
				}
			}
			List<int> list3 = null;
			if (hasSelectList.Count == 0)
			{
				list3 = GameUtils.getAllHasNumList(room.list, 4, 0);
				if (list3 != null)
				{
					foreach (int current2 in list3)
					{
						if (list == null || !list.Contains(current2))
						{
							if (list == null)
							{
								list = new List<int>();
							}
							list.Add(current2);
						}
					}
				}
				if (list != null)
				{
					CommonUtils.listSort(list);
				}
			}
			if (list != null)
			{
				int num5 = list[0];
				if (num4 != 0 && num4 != list[0])
				{
					for (int l = 0; l < list.Count; l++)
					{
						if (num4 < list[l])
						{
							num5 = list[l];
							break;
						}
					}
				}
				// A rank found only among the four-card groups takes all four cards, not num3.
				if (list3 != null && list3.Contains(num5))
				{
					num3 = 4;
				}
				int num6 = 0;
				for (int m = room.list.Count - 1; m >= 0; m--)
				{
					if (GameUtils.getRealCardNum(room.list[m]) == num5)
					{
						list2.Add(room.list[m]);
						num6++;
						if (num6 == num3)
						{
							break;
						}
					}
				}
			}
		}
		else if (room.needPaiXing == 4 || room.needPaiXing == 7 || room.needPaiXing == 8)
		{
			// num7 is cards per rank and num8 the run length: 1×5 by default, 2×2 for needPaiXing
			// 4, 3×2 for needPaiXing 7.
			int num7 = 1;
			int num8 = 5;
			int num9 = 0;
			if (room.needPaiXing == 4)
			{
				num7 = 2;
				num8 = 2;
			}
			else if (room.needPaiXing == 7)
			{
				num7 = 3;
				num8 = 2;
			}
			if (hasSelectList.Count > 0)
			{
				num9 = GameUtils.getRealCardNum(room.needCards[room.needCards.Count - 1]);
				List<int> allLianList = GameUtils.getAllLianList(hasSelectList, 0, num7, num8);
				if (allLianList != null)
				{
					num9 = allLianList[0];
					list = GameUtils.getAllLianList(room.list, 0, num7, num8);
					// When the selected run already ends at the top rank of the longest run
					// available, the start resets to 0 so the hint wraps to the lowest run.
					if (list != null && num9 + num8 - 1 == list[list.Count - 1])
					{
						num9 = 0;
					}
				}
			}
			list = GameUtils.getAllLianList(room.list, num9, num7, num8);
			if (list != null)
			{
				num9 = list[0];
				for (int n = num9; n < num9 + num8; n++)
				{
					List<int> cardsListByRealNumList = GameUtils.getCardsListByRealNumList(room.list, n);
					if (cardsListByRealNumList != null)
					{
						// Takes up to num7 cards of each rank in the run, and fewer when the hand
						// holds fewer.
						for (int num10 = 0; num10 < num7; num10++)
						{
							if (num10 >= cardsListByRealNumList.Count)
							{
								break;
							}
							list2.Add(cardsListByRealNumList[num10]);
						}
					}
				}
			}
		}
		return list2;
	}
}
