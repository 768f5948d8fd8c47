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
		List<int> ranks = new List<int>();
		for (int i = 0; i < room.pokerList.transform.childCount; i++)
		{
			Poker poker = room.pokerList.transform.GetChild(i).GetComponent<Poker>();
			if (poker.bSetDisable)
			{
				int realCardNum = GameUtils.getRealCardNum(poker.getCard());
				if (!ranks.Contains(realCardNum))
				{
					ranks.Add(realCardNum);
				}
			}
		}
		// No hint when the disabled cards in the hand cover at most one distinct rank.
		if (ranks.Count <= 1)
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
		List<int> hint = new List<int>();
		if (room.needPaiXing == 1 || room.needPaiXing == 2 || room.needPaiXing == 5)
		{
			// Default to the last rank in the list; when a previous hint is selected, take the
			// next rank past it, walking from the end.
			int rank = ranks[ranks.Count - 1];
			if (hasSelectList.Count != 0)
			{
				int lastRank = GameUtils.getRealCardNum(hasSelectList[hasSelectList.Count - 1]);
				if (lastRank != ranks[0])
				{
					for (int j = ranks.Count - 1; j >= 0; j--)
					{
						if (lastRank < ranks[j])
						{
							rank = ranks[j];
							break;
						}
					}
				}
			}
			// needPaiXing 1 and 2 take that many cards of one rank, while 5 takes four.
			int count = room.needPaiXing;
			if (room.needPaiXing == 5)
			{
				count = 4;
			}
			// Collects from the end of room.list, stopping once count cards of the chosen rank are
			// gathered.
			for (int k = room.list.Count - 1; k >= 0; k--)
			{
				if (GameUtils.getRealCardNum(room.list[k]) == rank)
				{
					hint.Add(room.list[k]);
					if (hint.Count >= count)
					{
						break;
					}
				}
			}
		}
		else if (room.needPaiXing == 3 || room.needPaiXing == 6)
		{
			int setSize = room.needPaiXing;
			if (room.needPaiXing == 6)
			{
				setSize = 4;
			}
			int needRank = GameUtils.getRealCardNum(room.needCards[0]);
			// Candidates are ranks holding setSize cards above the rank of needCards[0]; with nothing
			// selected, four-card ranks are added and the list is sorted.
			ranks = GameUtils.getAllHasNumList(room.list, setSize, needRank);
			hasSelectList = room.getSelectCards();
			int selectedRank = 0;
			if (hasSelectList.Count > 0)
			{
				List<int> allHasNumList = GameUtils.getAllHasNumList(hasSelectList, setSize, 0);
				if (allHasNumList != null)
				{
					foreach (int card in hasSelectList)
					{
						int cardRank = GameUtils.getRealCardNum(card);
						// Selected cards outside the set of setSize ranks are kept as carried cards,
						// and the set's rank becomes the point to step past.
						if (!allHasNumList.Contains(cardRank))
						{
							hint.Add(card);
						}
						else
						{
							selectedRank = cardRank;
						}
					}
				}
			}
			List<int> bombRanks = null;
			if (hasSelectList.Count == 0)
			{
				bombRanks = GameUtils.getAllHasNumList(room.list, 4, 0);
				if (bombRanks != null)
				{
					foreach (int bombRank in bombRanks)
					{
						if (ranks == null || !ranks.Contains(bombRank))
						{
							if (ranks == null)
							{
								ranks = new List<int>();
							}
							ranks.Add(bombRank);
						}
					}
				}
				if (ranks != null)
				{
					CommonUtils.listSort(ranks);
				}
			}
			if (ranks != null)
			{
				int rank = ranks[0];
				if (selectedRank != 0 && selectedRank != ranks[0])
				{
					for (int l = 0; l < ranks.Count; l++)
					{
						if (selectedRank < ranks[l])
						{
							rank = ranks[l];
							break;
						}
					}
				}
				// A rank found only among the four-card groups takes all four cards, not setSize.
				if (bombRanks != null && bombRanks.Contains(rank))
				{
					setSize = 4;
				}
				int taken = 0;
				for (int m = room.list.Count - 1; m >= 0; m--)
				{
					if (GameUtils.getRealCardNum(room.list[m]) == rank)
					{
						hint.Add(room.list[m]);
						taken++;
						if (taken == setSize)
						{
							break;
						}
					}
				}
			}
		}
		else if (room.needPaiXing == 4 || room.needPaiXing == 7 || room.needPaiXing == 8)
		{
			// perRank is cards per rank and runLength the run length: 1×5 by default, 2×2 for needPaiXing
			// 4, 3×2 for needPaiXing 7.
			int perRank = 1;
			int runLength = 5;
			int start = 0;
			if (room.needPaiXing == 4)
			{
				perRank = 2;
				runLength = 2;
			}
			else if (room.needPaiXing == 7)
			{
				perRank = 3;
				runLength = 2;
			}
			if (hasSelectList.Count > 0)
			{
				start = GameUtils.getRealCardNum(room.needCards[room.needCards.Count - 1]);
				List<int> allLianList = GameUtils.getAllLianList(hasSelectList, 0, perRank, runLength);
				if (allLianList != null)
				{
					start = allLianList[0];
					ranks = GameUtils.getAllLianList(room.list, 0, perRank, runLength);
					// When the selected run already ends at the top rank of the longest run
					// available, the start resets to 0 so the hint wraps to the lowest run.
					if (ranks != null && start + runLength - 1 == ranks[ranks.Count - 1])
					{
						start = 0;
					}
				}
			}
			ranks = GameUtils.getAllLianList(room.list, start, perRank, runLength);
			if (ranks != null)
			{
				start = ranks[0];
				for (int n = start; n < start + runLength; n++)
				{
					List<int> sameRank = GameUtils.getCardsListByRealNumList(room.list, n);
					if (sameRank != null)
					{
						// Takes up to perRank cards of each rank in the run, and fewer when the hand
						// holds fewer.
						for (int taken = 0; taken < perRank; taken++)
						{
							if (taken >= sameRank.Count)
							{
								break;
							}
							hint.Add(sameRank[taken]);
						}
					}
				}
			}
		}
		return hint;
	}
}
