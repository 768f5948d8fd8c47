/*
 * Turns a press and sideways drag across the player's own cards into a selection. PressFirst arms
 * Update by setting biginIndex to the pressed card; until then Update returns at once. While the
 * button is held, a move of more than 2 pixels starts the drag, and a ray from the main camera
 * marks each Poker whose index lies between the start and the card under the pointer. On release,
 * when exactly one card is needed only the last card touched is toggled; otherwise SelectPoker
 * turns the marked cards into a selection.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

//房间长按监听类
public class UIRoomRayEvent : MonoBehaviour {
		public UIRoom room;
		//当前可能选择的牌
		private RaycastHit hit;
		//是否长按状态
		private bool press = false;
		//我的牌列表
		public Transform listMyTran;
		//长按开始的索引位置
		private int biginIndex = -1;

		/// <summary>
		/// Index the range was last computed for; the marks are redone only when curIndex moves
		/// away from it.
		/// </summary>
		private int beforIndex;
		/// <summary>
		/// Card under the pointer, and the card toggled on release when one card is needed.
		/// </summary>
		private int curIndex = 0;

		/// <summary>
		/// Real card number the hand holds four of, set by PressFirst only when one card is needed;
		/// 0 means there is no such group.
		/// </summary>
		private int zhaRealCard = 0;
		//开始横向x值
		private float pressX;

	    void Update ()
	    {
				if (biginIndex == -1)
				{
						return;
				}
				if (Input.GetMouseButtonUp(0))
				{
						press = false;
						// With one card needed the range is ignored: the card at curIndex is
						// raised if it was down and lowered if it was up, and other raised cards
						// stay up only when they share zhaRealCard.
						if (room.getNeedCards().Count == 1)
						{
								for (int index = 0; index < listMyTran.childCount; index++)
								{
										// Relies on the children being named poker0 up to
										// poker(n-1), since Transform.Find looks them up by name.
										Transform item = listMyTran.Find("poker" + index);
										Poker poker = item.GetComponent<Poker>();
										if ((index == curIndex && poker.isSelect == false)
											|| (zhaRealCard != 0 && index != curIndex && poker.isSelect == true && GameUtils.getRealCardNum(poker.getCard()) == zhaRealCard))
										{
												poker.setSelect(true);
										}
										else
										{
												poker.setSelect(false);
										}
										poker.setDrag(false);
								}
								room.setChuPaiButtonStateAI();
						}
						else if (SelectPoker())
						{
								room.setChuPaiButtonStateAI();
						}
					
						// Every release ends the gesture, so later frames do nothing until
						// PressFirst is called again.
						biginIndex = -1;
						return;
				}

				if (Input.GetMouseButtonDown(0))
				{
					pressX = Input.mousePosition.x;
				}
				else if (press == false)
				{
					if (Input.GetMouseButton(0))
					{
						// Only horizontal travel counts, measured from pressX, so a plain tap
						// never marks a range.
						if (Mathf.Abs(Input.mousePosition.x - pressX) > 2)
						{
							press = true;
						}
					}
				}
				if (press)
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(ray, out hit))
					{
						Poker poker = hit.collider.gameObject.GetComponent<Poker>();
						if (poker != null)
						{
							curIndex = poker.getIndex();
							//表示当前刚刚划过新的位置
							if (beforIndex != curIndex)
							{
								// Ordering the ends lets a leftward drag work too: starting at 7
								// and moving to 3 marks indices 3 through 7.
								int min;
								int max;
								if (curIndex > biginIndex)
								{
									min = biginIndex;
									max = curIndex;
								}
								else
								{
									min = curIndex;
									max = biginIndex;
								}
								for (int i = 0; i < listMyTran.childCount; i++)
								{
									Transform item = listMyTran.GetChild(i);
									Poker p = item.GetComponent<Poker>();
									if (p.getIndex() >= min && p.getIndex() <= max)
									{
											p.setDrag(true);
									}
									else
									{
											p.setDrag(false);
									}
								}
								//记录上次划动的牌的索引
								beforIndex = curIndex;
							}
							poker.setDrag(true);
						}
					}
				}
	    }

		
		/// <summary>
		/// Gathers the marked cards and clears their marks, then picks the new selection; returns
		/// false only when nothing was marked, which tells Update not to refresh the button state.
		/// </summary>
		private bool SelectPoker()
		{
				List<Poker> allPokers = new List<Poker>();
				List<int> allCards = new List<int>();
				//已经选中的牌的数量
				int selectCount = 0;
				for (int i = 0; i < listMyTran.childCount; i++)
				{
						Transform item = listMyTran.GetChild(i);
						Poker p = item.GetComponent<Poker>();
						if (p.getDrag())
						{
								allPokers.Add(p);
								allCards.Add(p.getCard());
								p.setDrag(false);
								if (p.isSelect)
								{
										selectCount++;
								}
						}
				}
				if (allCards.Count == 0)
				{
						return false;
				} else if (selectCount == allPokers.Count) {
						foreach(var item in allPokers){
								item.setSelect(false);
						}
						return true;
				}
				//炸弹
				if ((allCards.Count == 4 && GameUtils.getRealCardNum(allCards[0]) == GameUtils.getRealCardNum(allCards[3]))
				//对子
					|| (allCards.Count == 2 && GameUtils.getRealCardNum(allCards[0]) == GameUtils.getRealCardNum(allCards[1])
					&& (allCards.Count == room.needCards.Count || room.needCards.Count == 0)))
				{
					// Four marked cards whose first and fourth share a real number, or two equal
					// ones when nothing or two cards are needed, are raised by card value across
					// the whole hand, and all others are lowered.
					for (int index = room.pokerList.transform.childCount - 1; index >= 0; index--)
					{
						Transform item = room.pokerList.transform.GetChild(index);
						Poker poker = item.GetComponent<Poker>();
						if (allCards.Contains(poker.getCard()))
						{
							poker.setSelect(true);
						}
						else
						{
							poker.setSelect(false);
						}
					}
					return true;
				}
				//连对
				List<int> listShun = GameUtils.getAllLianList(allCards, 0, 2, 2);
				if (listShun != null)
				{
						// Taken when needPaiXing is 4 and listShun covers at least half the needed
						// count, or when nothing is needed and listShun.Count*2+1 reaches the
						// marked count: 7 cards with 3 numbers gives 7 >= 7.
						if ((room.needPaiXing == 4 && listShun.Count*2 >= room.needCards.Count) || (room.needCards.Count == 0 && listShun.Count*2+1 >= allCards.Count))
						{
								int lastNumber = 0;
								int allNumber = 0;
								for (int index = room.pokerList.transform.childCount - 1; index >= 0; index--)
								{
										Transform item = room.pokerList.transform.GetChild(index);
										Poker poker = item.GetComponent<Poker>();
										int realCard = GameUtils.getRealCardNum(poker.getCard());
										// The count restarts at each new real number, so at most
										// two cards per listed number are raised; this depends on
										// equal numbers sitting next to each other under
										// pokerList.
										if (realCard != lastNumber)
										{
												lastNumber = realCard;
												allNumber = 0;
										}
										if (allNumber < 2 && listShun.Contains(realCard))
										{
												poker.setSelect(true);
												allNumber ++;
										}
										else
										{
												poker.setSelect(false);
										}
								}
								return true;
						}
				}
				//长连
				if (allPokers.Count >= 5)
				{
						// Tried only for five or more marked cards, and only when nothing is
						// needed or needPaiXing is 8.
						if (room.needCards.Count == 0 || room.needPaiXing == 8)
						{
								//顺子
								listShun = GameUtils.getAllLianList(allCards, 0, 1, 5);
								if (listShun != null)
								{
										int lastNumber = 0;
										int movePai = 0;
										if (room.needPaiXing == 8)
										{
												// Needing 5 with 6 numbers listed raises the first
												// five met, then movePai becomes -1 and the rest
												// drop; when nothing is needed movePai stays 0 and
												// never limits the count.
												movePai = room.needCards.Count;
										}
										for (int index = room.pokerList.transform.childCount - 1; index >= 0; index--)
										{
												Transform item = room.pokerList.transform.GetChild(index);
												Poker poker = item.GetComponent<Poker>();
												int realCard = GameUtils.getRealCardNum(poker.getCard());
												// A straight takes one card per rank in rising
												// order; when beating a straight, once as many
												// cards as required are picked (movePai -1), the
												// rest are deselected.
												if (movePai >= 0 && realCard > lastNumber && listShun.Contains(realCard))
												{
														lastNumber = realCard;
														poker.setSelect(true);
														if (movePai > 0)
														{
																movePai--;
																if (movePai == 0)
																{
																		movePai = -1;
																}
														}
												}
												else
												{
														poker.setSelect(false);
												}
										}
										return true;
								}
						}
						
				}
				//变换按的位置选择和不选择两种状态
				foreach(var item in allPokers)
				{
						// Without a match, each marked card flips on its own.
						item.ChangePaiSelect();
				}
				return true;
		}

		/// <summary>
		/// Resets the range to the one pressed card, so the first drag frame starts from index, not
		/// from the last gesture.
		/// </summary>
		public void PressFirst(int index, int card)
		{
				biginIndex = index;
				beforIndex = index;
				curIndex = index;
				zhaRealCard = 0;
				if (room.getNeedCards().Count == 1)
				{
						int realCard = GameUtils.getRealCardNum(card);
						int zhaCount = GameUtils.getCardsNumByRealNum(room.list, realCard);
						if (zhaCount == 4)
						{
								zhaRealCard = realCard;
						}
				}
				
		}
}
