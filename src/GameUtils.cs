/*
 * Classifies a played set of cards into a pattern code and supplies the rank-counting helpers
 * behind it. A card's rank is its value divided by 10. getPaiXingByCards tries each pattern
 * through getAllLianList and getAllHasNumList, which count copies with getCardsNumByRealNum. Both
 * helpers return null rather than an empty list when nothing matches.
 */
using UnityEngine;
using System.Collections.Generic;
using game;

public class GameUtils {
	public static int getRealCardNum(int card){
		return card / 10;
	}

	public static int getCanSelectCardNum(UIRoom room){
		int num = 0;
		for(int i = 0; i < room.pokerList.transform.childCount; i++){
			Poker poker = room.pokerList.transform.GetChild(i).GetComponent<Poker>();
			if(poker.bSetDisable) num++;
		}
		return num;
	}

	/// <summary>
	/// Codes match PlayObj.setPaiXingTips: 1 single, 2 pair, 3 three with two, 4 pair run, 5 bomb,
	/// 6 four with three, 7 plane, 8 straight, 0 none; the first test that matches wins.
	/// </summary>
	public static int getPaiXingByCards(List<int> cards){
		if(cards.Count == 1){
			return 1;
		}else if(cards.Count == 2){
			if(getRealCardNum(cards[0]) == getRealCardNum(cards[1])){
				return 2;
			}
		}else if(cards.Count == 4){
			// Equal first and last ranks mean all four match only when equal ranks sit next to
			// each other.
			if(getRealCardNum(cards[0]) == getRealCardNum(cards[3])){
				return 5;
			}
		}

		List<int> planeRanks = getAllLianList(cards, 0, 3, 2);
		// Triple ranks 3 and 4 plus four single cards make 10 cards, and 2 * 5 >= 10 gives a
		// plane.
		if(cards.Count >= 6 && planeRanks != null && planeRanks.Count * 5 >= cards.Count){
			return 7;
		}
		List<int> fourRanks = getAllHasNumList(cards, 4, 0);
		if(cards.Count >= 5 && fourRanks != null && cards.Count <= 7){
			return 6;
		}
		List<int> threeRanks = getAllHasNumList(cards, 3, 0);
		if(cards.Count >= 3 && threeRanks != null && cards.Count <= 5){
			return 3;
		}
		List<int> straightRanks = getAllLianList(cards, 0, 1, cards.Count);
		if(straightRanks != null && straightRanks.Count == cards.Count && straightRanks.Count >= 5){
			return 8;
		}
		List<int> pairRunRanks = getAllLianList(cards, 0, 2, 2);
		if(cards.Count >= 4 && pairRunRanks != null && pairRunRanks.Count * 2 == cards.Count){
			return 4;
		}
		return 0;
	}
	//得到满足有某种牌数以上的所有列表
	public static List<int> getAllHasNumList(List<int> cards, int hasNum, int beginRealCard){
		List<int> list = null;
		for(int i=0; i<cards.Count; i++){
			int card = cards[i];
			int realCard = getRealCardNum(card);
			if(realCard <= beginRealCard) continue;
			int lenth = getCardsNumByRealNum(cards, realCard);
			if(lenth >= hasNum){
				if(list == null){
					list = new List<int>();
				}
				list.Add(realCard);
			}
			// Skips this rank's other copies, which assumes they sit next to each other.
			i += lenth - 1;
		}
		return list;
	}
  //得到最长的连续列表, 比如 5 6 7 8 9 10, realCard小于beginRealCard(如果小于2)的属于不连续的
	public static List<int> getAllLianList(List<int> cards, int beginRealCard, int needNum, int needLenth){
		List<int> list = null;
		int lenth = 0;
		int lastRealCard = 0;
		// Walks from the last card to the first. A rank with at least needNum copies extends the
		// run when it is one above the previous rank. A gap, or a rank with fewer copies, flushes
		// a run of at least needLenth into the list, lowest rank first. With needNum 3, needLenth
		// 2 and ranks 7,7,7,6,6,6,4,4,4 the result is 6,7.
		for(int i=cards.Count-1; i>=0; i--){
			int card = cards[i];
			int realCard = getRealCardNum(card);
			if(realCard <= beginRealCard) continue;
			int rankCount = getCardsNumByRealNum(cards, realCard);
			//如果那唯一的一张牌需要连,但是和上张牌不连接. 那么之前的牌清除.
			if((rankCount < needNum) || (lastRealCard+1 != realCard)){
				if(lenth >= needLenth){
					for(int j=lenth; j>0; j--){
						if(list == null){
							list = new List<int>();
						}
						list.Add(lastRealCard-j+1);
					}
				}
				//如果唯一一张牌就清除之前的组
				lenth = 0;
				//不需要连牌那唯一的一张牌
				if(rankCount < needNum){
					continue;
				}
			}
			lastRealCard = realCard;
			lenth++;
			// Same adjacent-copies skip as in getAllHasNumList.
			i -= rankCount -1;
		}
		if(lenth >= needLenth){
			for(int j=lenth; j>0; j--){
				if(list == null){
					list = new List<int>();
				}
				list.Add(lastRealCard-j+1);
			}
		}
		return list;
	}
	//得到与牌相同的数量
	public static int getCardsNumByRealNum(List<int> list, int realNum){
		int lenth = 0;
		foreach(int card in list){
			if(getRealCardNum(card) == realNum){
				lenth++;
			}
		}
		return lenth;
	}
	//得到同样的牌列表
	public static List<int> getCardsListByRealNumList(List<int> list, int realCard){
		List<int> secList = null;
		foreach(int card in list){
			if(getRealCardNum(card) == realCard){
				if(secList == null){
					secList = new List<int>();
				}
				secList.Add(card);
			}
		}
		return secList;
	}
	
	public static bool isMachine(long uid){
		if(uid < 10000000){
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Copies are not counted per card, so 11,11,12 and 11,12,12 compare as the same.
	/// </summary>
	public static bool bAllSameCards(List<int> list1, List<int> list2){
		if(list1.Count != list2.Count){
			return false;
		}
		
		foreach(int card in list1){
			if(!list2.Contains(card)){
				return false;
			}
		}
		return true;
	}
}
