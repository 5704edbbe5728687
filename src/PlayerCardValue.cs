/*
 * Chooses which card a bot plays and returns that card's position in the bot's hand. playerMove
 * first scans the hand for four summary colors: a long, high color and a short, low color, each
 * also computed over only the cards before the color-4 block. It then picks a rule set by gameMode
 * and by how many cards are already on the table. For some difficulty and seat pairs it uses a
 * much shorter rule set instead. Every index is built from the per-color counts that coutOf
 * returns, so the hand must be grouped by color in the order 1, 2, 3, 4 for an index to land on
 * the intended card. heartsInGame tells whether any color-4 card is in bita, and several modes use
 * it to choose how to lead.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds only static helpers next to empty Unity lifecycle methods, so callers use playerMove and
/// heartsInGame through the class name without needing a component instance.
/// </summary>
public class PlayerCardValue : MonoBehaviour {
    public UnityEngine.Material dsa;

    private void Start() {
    }

    // Update is called once per frame
    private void Update() {
    }

    #region Смарт для ботов

    /// <summary>
    /// ИИ для сложной раскладки. Выбор карты, которую бот положит на стол
    /// </summary>
    /// <returns>Позиция положенной карты в руке.</returns>
    /// <param name="playerCards">Рука бота.</param>
    /// <param name="tableCards">Карты на столе.</param>
    public static int playerMove(List<NewCreateCardPrefab.Card> playerCards,
								 List<NewCreateCardPrefab.Card> tableCards,
								 int gameMode,
								 List<NewCreateCardPrefab.Card> bita,
								 int hard,
								 int location) // location: 0-будешь первым 1-2ой 2-3ий
	{
        // Summary values filled by the four scans below. Colors run from 1 to 4, and a color left
        // at 0 means no card qualified. In that case every if-chain testing that color matches
        // nothing, and control falls through to the later checks in the same case.
        int minCardColor = 0; //минимальный цвет карты в руке ИИ
        int maxCardColor = 0; //максимальный цвет карты в руке ИИ
        int minCardColorNoHearts = 0;
        int maxCardColorNoHearts = 0;
        int maxCardNumber = 0; //максимальное значение карты в руке ИИ
        // Starts far above any hand size, so the first card always passes the color-length test in
        // the scan below. After that the value only shrinks.
        int maxCardColorCount = 9999999;
        // Each of these holds a hand index found by a scan inside one game mode's case, and stays
        // -1 when that scan finds nothing. That -1 is the signal the later branches test before
        // returning the index.
        int kingOfHeartsCard = -1;
        int jackOrKingCard = -1;
        int queenCard = -1;
        int penaltyCard = -1;

        // 9999999 in minCardColorCount and minCardColorNoHeartsCount means no qualifying card yet,
        // and the fallback branches test for that exact value. Setting 99 afterwards makes the
        // fallback fire once but still lets any later qualifying card override it, as long as a
        // color holds at most 99 cards.
        int minCardColorCount = 9999999;
        int minCardNumber = 9999999;
        int maxCardNumberNoHearts = 0;
        int minCardNumberNoHearts = 9999999;

        int minCardColorNoHeartsCount = 9999999;
        int maxCardColorNoHeartsCount = 9999999;

        // Assigned only just before a return. Execution that reaches the final return without any
        // branch returning therefore always yields 0.
        int nachOchk = 0;

        // Highest value on the table among the cards whose color matches the first table card.
        // Each two-card and three-card branch fills it before searching the hand, and the searches
        // compare hand values against it.
        int pointsTable = 0;

        // Finds maxCardColor. A card qualifies when its value is at least the best value so far
        // and its color holds no more cards than the color already chosen; equal values or lengths
        // let the later card win. Trace with color 1 holding {3,13} and color 2 holding {5,9,12}:
        // (1,3) gives max 3 with count 2; (1,13) gives 13 with count 2; no color-2 card reaches
        // 13, so maxCardColor is 1. An empty hand leaves it at 0.
        for (int i = 0; i < playerCards.Count; i++) {
            if (playerCards[i].value >= maxCardNumber) {
                if (maxCardColorCount >= coutOf(playerCards, playerCards[i].color)) {
                    maxCardNumber = playerCards[i].value;
                    maxCardColorCount = coutOf(playerCards, playerCards[i].color);
                    maxCardColor = playerCards[i].color;
                }
            }

        }
		// Same rule as the scan above, but the bound stops before the last coutOf(playerCards, 4)
		// positions, which is where the color-4 block sits when the hand is grouped. For example,
		// with 13 cards of which 3 have color 4, i runs from 0 to 9.
		for (int i = 0; i < playerCards.Count - coutOf(playerCards, 4); i++) {
            if (playerCards[i].value >= maxCardNumberNoHearts) {
                if (maxCardColorNoHeartsCount >= coutOf(playerCards, playerCards[i].color)) {
                    maxCardColorNoHeartsCount = coutOf(playerCards, playerCards[i].color);
                    maxCardNumberNoHearts = playerCards[i].value;
                    maxCardColorNoHearts = playerCards[i].color;
                }
            }
        }
        
        // Finds minCardColor: the color of the shortest color among cards valued below 11. Because
        // the test is <=, a later card from an equally short color replaces an earlier one. Trace
        // with color 1 holding {4,6,9} and color 3 holding {2,8}: after i=0, minCardColor is 1
        // with count 3. Then (3,2) has count 2, which is at most 3, so minCardColor becomes 3. If
        // no card is below 11, minCardColor stays 0.
        for (int i = 0; i < playerCards.Count; i++) {
            if (playerCards[i].value < 11 && coutOf(playerCards, playerCards[i].color) <= minCardColorCount) {
                minCardColorCount = coutOf(playerCards, playerCards[i].color);
                minCardColor = playerCards[i].color;
            } else if (playerCards[i].value < 11 && minCardNumber > playerCards[i].value && minCardColorCount == 9999999) {
                minCardColor = playerCards[i].color;
                minCardColorCount = 99;
                minCardNumber = playerCards[i].value;
            }
        }
		// Finds minCardColorNoHearts over the non-color-4 prefix, using a threshold of 10. A card
		// valued 10 or more is taken only while nothing has qualified yet, and it drops the count
		// to 99. Trace (1,12),(2,3),(2,5): (1,12) sets color 1, count 99, min 12. (2,3) is below
		// 10 and its color has 2 cards, which is at most 99, so the result is color 2.
		for (int i = 0; i < playerCards.Count - coutOf(playerCards, 4); i++) {
            if (playerCards[i].value < 10 && coutOf(playerCards, playerCards[i].color) <= minCardColorNoHeartsCount) {
                minCardColorNoHeartsCount = coutOf(playerCards, playerCards[i].color);
                minCardColorNoHearts = playerCards[i].color;
            } else if (playerCards[i].value >= 10 && minCardNumberNoHearts > playerCards[i].value && minCardColorNoHeartsCount == 9999999) {
                minCardColorNoHearts = playerCards[i].color;
                minCardColorNoHeartsCount = 99;
                minCardNumberNoHearts = playerCards[i].value;
            }
        }
		// && binds tighter than ||, so the full rule set runs for hard 3 at any seat, for hard 2
		// at locations 0 and 2, and for hard 1 only at location 1. For example, hard 2 at location
		// 1 or hard 1 at location 0 goes to the short rule set in the else branch.
		if (hard == 1 && location == 1 || hard == 2 && (location == 0 || location == 2) || hard == 3) {
			// Each case handles 0 to 3 table cards in order. A table count above 3, an unlisted
			// mode, or a color outside 1 to 4 returns nothing inside the case and reaches the
			// final return of 0.
			switch (gameMode) {
				case 1:
				case 6: // Игры Косынка
					// Leading a trick: play the first card of the minCardColor block. The first
					// index of color c is the sum of the counts of colors below c. With counts 3,
					// 4, 2 and 4 and minCardColor 3, the result is 3+4 = 7.
					if (tableCards.Count == 0)// если нет карт на столе
					{
						if (minCardColor == 1) {
							nachOchk = 0;
							return nachOchk;
						} else if (minCardColor == 2) {
							nachOchk = coutOf(playerCards, 1);
							return nachOchk;
						} else if (minCardColor == 3) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
							return nachOchk;
						} else if (minCardColor == 4) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							return nachOchk;
						}
					}
					// One card on the table: if the hand holds the table card's color, search that
					// color's block; otherwise discard from the maxCardColor block.
					if (tableCards.Count == 1) {
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								// Walks the color-1 block from its last index down to 0 and
								// returns the first card found whose value is below the table
								// card. If the block is ordered by ascending value, this is the
								// highest card that stays under it. Example: values 4, 8, 12 at
								// indexes 0 to 2 with a table value of 10 returns 1.
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								// No card in the block is lower, so the block's first index is
								// returned. For color 1 that first index is 0.
								return 0;
							} else if (tableCards[0].color == 2) {
								// The color-2 block spans indexes coutOf(1) to
								// coutOf(1)+coutOf(2)-1. The loop stops once i reaches the last
								// color-1 index, so it never leaves the block.
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								// Fallback to the first index of the color-2 block, following the
								// same rule as the color-1 case.
								nachOchk = coutOf(playerCards, 1);
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								// Same downward search over the color-3 block, which starts after
								// all color-1 and color-2 cards.
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								// The color-4 block ends at the sum of all four counts minus one.
								// Under grouping, that is playerCards.Count - 1.
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
								return nachOchk;
							}
						} else {
							// No card of the led color: the bot plays the last card of the
							// maxCardColor block, at index (sum of counts through that color) - 1.
							// With counts 3, 4, 2 and 4 and maxCardColor 2, the result is 6.
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					// Two cards on the table: only a second card of the same color can raise the
					// bar. Example: (2,5) followed by (2,9) gives pointsTable 9, while (2,5)
					// followed by (1,12) gives 5.
					if (tableCards.Count == 2) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].value > tableCards[1].value) {
								pointsTable = tableCards[0].value;
							} else {
								pointsTable = tableCards[1].value;
							}
						} else {
							pointsTable = tableCards[0].value;
						}
						// Same per-color downward search as with one table card, but it compares
						// against pointsTable and not the first card's value.
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1);
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
								return nachOchk;
							}
						} else {
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					// Three cards: pointsTable becomes the highest value among the cards matching
					// tableCards[0].color. Example: (2,5), (1,12), (2,9) takes the branch at 250
					// and yields 9. If no other card matches, the value of the first card is used.
					if (tableCards.Count == 3) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[1].value) {
									if (tableCards[0].value > tableCards[2].value) {
										pointsTable = tableCards[0].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								} else {
									if (tableCards[1].value > tableCards[2].value) {
										pointsTable = tableCards[1].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								}
							} else {
								if (tableCards[0].value > tableCards[1].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[1].value;
								}
							}
						} else {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[2].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[2].value;
								}
							} else {
								pointsTable = tableCards[0].value;
							}
						}
						// When nothing lower is found with three cards down, the fallback switches
						// to the last index of the block, not the first one used with fewer cards.
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								// Returns the color-1 block's last index, or -1 if the block were
								// empty. The check at 260 rules that out, because the block holds
								// the table's color.
								return coutOf(playerCards, 1) - 1;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						} else {
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					// Reached only when no branch above returned. The method then ends at the
					// final return of 0.
					break;
				case 2: // Игра Гуфа
					// jackOrKingCard is the first card valued 11 or 13 in hand order, of any
					// color, or -1 if there is none.
					for (int i = 0; i < playerCards.Count; i++) {
						if (playerCards[i].value == 11 || playerCards[i].value == 13) {
							jackOrKingCard = i;
							break;
						}
					}
					// Leading works exactly as in mode 1, using the first card of the minCardColor
					// block.
					if (tableCards.Count == 0)// если нет карт на столе
					{
						if (minCardColor == 1) {
							nachOchk = 0;
							return nachOchk;
						} else if (minCardColor == 2) {
							nachOchk = coutOf(playerCards, 1);
							return nachOchk;
						} else if (minCardColor == 3) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
							return nachOchk;
						} else if (minCardColor == 4) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							return nachOchk;
						}
					}
					if (tableCards.Count == 1) {
						// Following the led color works as in mode 1. The mode differs only when
						// the hand cannot follow.
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1);
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
								return nachOchk;
							}
						} else {
							// Without the led color, any card valued 11 or 13 is discarded first,
							// at the index found above. If there is none, the last card of the
							// maxCardColor block is played.
							if (jackOrKingCard != -1) {
								return jackOrKingCard;
							}
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					// Two table cards: pointsTable and the search match mode 1, and the discard
					// again prefers jackOrKingCard.
					if (tableCards.Count == 2) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].value > tableCards[1].value) {
								pointsTable = tableCards[0].value;
							} else {
								pointsTable = tableCards[1].value;
							}
						} else {
							pointsTable = tableCards[0].value;
						}
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1);
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
								return nachOchk;
							}
						} else {
							// Same discard order as with one table card: jackOrKingCard first,
							// then the end of the maxCardColor block.
							if (jackOrKingCard != -1) {
								return jackOrKingCard;
							}
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					// Three table cards: pointsTable is built as in mode 1. The end-of-block
					// fallback then steps away from a card valued 13 or 11.
					if (tableCards.Count == 3) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[1].value) {
									if (tableCards[0].value > tableCards[2].value) {
										pointsTable = tableCards[0].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								} else {
									if (tableCards[1].value > tableCards[2].value) {
										pointsTable = tableCards[1].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								}
							} else {
								if (tableCards[0].value > tableCards[1].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[1].value;
								}
							}
						} else {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[2].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[2].value;
								}
							} else {
								pointsTable = tableCards[0].value;
							}
						}
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								// Nothing lower was found. If the block's last card is valued 13
								// or 11 and the block has more than one card, the card just before
								// it is returned. Example: a color-1 block at indexes 0 to 3 with
								// a last value of 13 returns 2. A single-card block returns its
								// only card.
								if (playerCards[coutOf(playerCards, 1) - 1].value == 13 || playerCards[coutOf(playerCards, 1) - 1].value == 11) {
									if (coutOf(playerCards, 1) != 1) {
										return coutOf(playerCards, 1) - 2;
									}
								}
								return coutOf(playerCards, 1) - 1;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								// Same check for color 2, where the last index is
								// coutOf(1)+coutOf(2)-1. The one-card test uses
								// coutOf(playerCards, 2), the size of this block.
								if (playerCards[coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1].value == 13 || playerCards[coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1].value == 11) {
									if (coutOf(playerCards, 2) != 1) {
										return coutOf(playerCards, 1) + coutOf(playerCards, 2) - 2;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								// Same check for the color-3 block, which ends at the sum of the
								// first three counts minus one.
								if (playerCards[coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1].value == 13 || playerCards[coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1].value == 11) {
									if (coutOf(playerCards, 3) != 1) {
										return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 2;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								// Same check for the color-4 block, whose last index is the end of
								// the hand when the hand is grouped by color.
								if (playerCards[coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1].value == 13 || playerCards[coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1].value == 11) {
									if (coutOf(playerCards, 4) != 1) {
										return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 2;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						} else {
							// Discard order matches the one-card and two-card branches of this
							// mode.
							if (jackOrKingCard != -1) {
								return jackOrKingCard;
							}
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					break;
				case 3: // Игра Черва
					// queenCard is the first card valued 12 in hand order, of any color, or -1 if
					// there is none.
					for (int i = 0; i < playerCards.Count; i++) {
						if (playerCards[i].value == 12) {
							queenCard = i;
							break;
						}
					}
					// Leading, and following with one or two table cards, match mode 1 except for
					// the discard, which prefers queenCard.
					if (tableCards.Count == 0)// если нет карт на столе
					{
						if (minCardColor == 1) {
							nachOchk = 0;
							return nachOchk;
						} else if (minCardColor == 2) {
							nachOchk = coutOf(playerCards, 1);
							return nachOchk;
						} else if (minCardColor == 3) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
							return nachOchk;
						} else if (minCardColor == 4) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							return nachOchk;
						}
					}
					if (tableCards.Count == 1) {
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1);
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
								return nachOchk;
							}
						} else {
							// Without the led color, the value-12 card found above is discarded
							// before anything from the maxCardColor block.
							if (queenCard != -1) {
								return queenCard;
							}
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					if (tableCards.Count == 2) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].value > tableCards[1].value) {
								pointsTable = tableCards[0].value;
							} else {
								pointsTable = tableCards[1].value;
							}
						} else {
							pointsTable = tableCards[0].value;
						}
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1);
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
								return nachOchk;
							}
						} else {
							// Same queenCard-first discard with two table cards.
							if (queenCard != -1) {
								return queenCard;
							}
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					// Three table cards: this repeats mode 2's three-card branch, including
					// stepping back from a last card valued 13 or 11, but the discard uses
					// queenCard.
					if (tableCards.Count == 3) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[1].value) {
									if (tableCards[0].value > tableCards[2].value) {
										pointsTable = tableCards[0].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								} else {
									if (tableCards[1].value > tableCards[2].value) {
										pointsTable = tableCards[1].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								}
							} else {
								if (tableCards[0].value > tableCards[1].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[1].value;
								}
							}
						} else {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[2].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[2].value;
								}
							} else {
								pointsTable = tableCards[0].value;
							}
						}
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								// If the block's last card is valued 13 or 11 and the block holds
								// more than one card, the card before it is played.
								if (playerCards[coutOf(playerCards, 1) - 1].value == 13 || playerCards[coutOf(playerCards, 1) - 1].value == 11) {
									if (coutOf(playerCards, 1) != 1) {
										return coutOf(playerCards, 1) - 2;
									}
								}
								return coutOf(playerCards, 1) - 1;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								if (playerCards[coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1].value == 13 || playerCards[coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1].value == 11) {
									if (coutOf(playerCards, 2) != 1) {
										return coutOf(playerCards, 1) + coutOf(playerCards, 2) - 2;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								if (playerCards[coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1].value == 13 || playerCards[coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1].value == 11) {
									if (coutOf(playerCards, 3) != 1) {
										return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 2;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								if (playerCards[coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1].value == 13 || playerCards[coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1].value == 11) {
									if (coutOf(playerCards, 4) != 1) {
										return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 2;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						} else {
							// The discard order is queenCard first, then the last card of the
							// maxCardColor block.
							if (queenCard != -1) {
								return queenCard;
							}
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					break;
				case 4: // Игра Пенальти
					// && binds tighter than ||. The first part needs an empty table and a color-4
					// card in bita. The second part alone, a hand holding only color-4 cards, also
					// takes this branch even when the table is not empty. Either way, the bot
					// plays the first card of the minCardColor block.
					if (tableCards.Count == 0 && heartsInGame(bita) || (coutOf(playerCards, 1) == 0 && coutOf(playerCards, 2) == 0 && coutOf(playerCards, 3) == 0)) {
						if (minCardColor == 1) {
							nachOchk = 0;
							return nachOchk;
						} else if (minCardColor == 2) {
							nachOchk = coutOf(playerCards, 1);
							return nachOchk;
						} else if (minCardColor == 3) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
							return nachOchk;
						} else if (minCardColor == 4) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							return nachOchk;
						}
					}

					// Leading while bita holds no color-4 card: the short-low color is taken from
					// minCardColorNoHearts, which only considers cards before the color-4 block.
					if (tableCards.Count == 0 && !heartsInGame(bita)) {
						if (minCardColorNoHearts == 1) {
							nachOchk = 0;
							return nachOchk;
						} else if (minCardColorNoHearts == 2) {
							nachOchk = coutOf(playerCards, 1);
							return nachOchk;
						} else if (minCardColorNoHearts == 3) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
							return nachOchk;
						} else if (minCardColorNoHearts == 4) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							return nachOchk;
						}
					}

					// Following with one table card works as in mode 1.
					if (tableCards.Count == 1) {
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1);
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
								return nachOchk;
							}
						} else {
							// Without the led color, if the hand has any color-4 card, the last
							// card of the hand is played, which is the end of the color-4 block
							// under grouping. Otherwise the bot plays the end of the maxCardColor
							// block.
							if (coutOf(playerCards, 4) != 0) {
								return playerCards.Count - 1;
							}
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					// Two table cards: the search matches mode 1, and the discard follows the same
					// color-4-first order as the one-card branch.
					if (tableCards.Count == 2) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].value > tableCards[1].value) {
								pointsTable = tableCards[0].value;
							} else {
								pointsTable = tableCards[1].value;
							}
						} else {
							pointsTable = tableCards[0].value;
						}
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1);
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
								return nachOchk;
							}
						} else {
							if (coutOf(playerCards, 4) != 0) {
								return playerCards.Count - 1;
							}
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					// Three table cards: the fallback is the end of the block with no value check,
					// and the discard again prefers the hand's last card when color 4 is present.
					if (tableCards.Count == 3) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[1].value) {
									if (tableCards[0].value > tableCards[2].value) {
										pointsTable = tableCards[0].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								} else {
									if (tableCards[1].value > tableCards[2].value) {
										pointsTable = tableCards[1].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								}
							} else {
								if (tableCards[0].value > tableCards[1].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[1].value;
								}
							}
						} else {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[2].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[2].value;
								}
							} else {
								pointsTable = tableCards[0].value;
							}
						}
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return coutOf(playerCards, 1) - 1;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						} else {
							if (coutOf(playerCards, 4) != 0) {
								return playerCards.Count - 1;
							}
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					break;
				case 5: // Игра Сковородка
					// kingOfHeartsCard is searched only inside the color-4 block, which starts
					// after the counts of colors 1 to 3. There is no break, so the last value-13
					// card in that block wins.
					if (coutOf(playerCards, 4) != 0) {
						for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3); i < playerCards.Count; i++) {
							if (playerCards[i].value == 13) {
								kingOfHeartsCard = i;
							}
						}
					}
					// Same leading rule as mode 4, with the same operator precedence: a hand made
					// only of color-4 cards takes this branch whatever the table count.
					if (tableCards.Count == 0 && heartsInGame(bita) || (coutOf(playerCards, 1) == 0 && coutOf(playerCards, 2) == 0 && coutOf(playerCards, 3) == 0)) {
						if (minCardColor == 1) {
							nachOchk = 0;
							return nachOchk;
						} else if (minCardColor == 2) {
							nachOchk = coutOf(playerCards, 1);
							return nachOchk;
						} else if (minCardColor == 3) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
							return nachOchk;
						} else if (minCardColor == 4) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							return nachOchk;
						}
					}
					// Leading while bita has no color-4 card uses minCardColorNoHearts, as in mode
					// 4.
					if (tableCards.Count == 0 && !heartsInGame(bita)) {
						if (minCardColorNoHearts == 1) {
							nachOchk = 0;
							return nachOchk;
						} else if (minCardColorNoHearts == 2) {
							nachOchk = coutOf(playerCards, 1);
							return nachOchk;
						} else if (minCardColorNoHearts == 3) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
							return nachOchk;
						} else if (minCardColorNoHearts == 4) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							return nachOchk;
						}
					}
					// Following with one or two table cards works as in mode 1.
					if (tableCards.Count == 1) {
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1);
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
								return nachOchk;
							}
						} else {
							// Without the led color, the value-13 card from the color-4 block is
							// discarded first, then the last card of the maxCardColor block.
							if (kingOfHeartsCard != -1) {
								return kingOfHeartsCard;
							}
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					if (tableCards.Count == 2) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].value > tableCards[1].value) {
								pointsTable = tableCards[0].value;
							} else {
								pointsTable = tableCards[1].value;
							}
						} else {
							pointsTable = tableCards[0].value;
						}
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1);
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
								return nachOchk;
							}
						} else {
							// Same discard order with two table cards.
							if (kingOfHeartsCard != -1) {
								return kingOfHeartsCard;
							}
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					// Three table cards: pointsTable is built as in mode 1. Only the color-4
					// fallback has an extra check.
					if (tableCards.Count == 3) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[1].value) {
									if (tableCards[0].value > tableCards[2].value) {
										pointsTable = tableCards[0].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								} else {
									if (tableCards[1].value > tableCards[2].value) {
										pointsTable = tableCards[1].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								}
							} else {
								if (tableCards[0].value > tableCards[1].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[1].value;
								}
							}
						} else {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[2].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[2].value;
								}
							} else {
								pointsTable = tableCards[0].value;
							}
						}
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return coutOf(playerCards, 1) - 1;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								// Nothing lower was found in the color-4 block. If its last card
								// is valued 13 and the block holds more than one card, the card
								// before it is played. Example: color-4 cards at indexes 9 to 12,
								// ending with a 13, returns 11.
								if (playerCards[coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1].value == 13 && coutOf(playerCards, 4) != 1) {
									nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 2;
									return nachOchk;
								} else {
									nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
									return nachOchk;
								}
							}
						} else {
							// The discard prefers kingOfHeartsCard, then the end of the
							// maxCardColor block.
							if (kingOfHeartsCard != -1) {
								return kingOfHeartsCard;
							}
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					break;
				case 7: // Игра Колючий туз
					// penaltyCard is chosen in priority order. First a color-4 card valued
					// 13, else the value-12 card placed last in hand, else the card valued 11 or
					// 13 placed last. It is -1 if none exists.
					if (coutOf(playerCards, 4) != 0) {
						for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3); i < playerCards.Count; i++) {
							if (playerCards[i].value == 13) {
								penaltyCard = i;
							}
						}
					}
					if (penaltyCard == -1) {
						for (int i = playerCards.Count - 1; i > -1; i--) {
							if (playerCards[i].value == 12) {
								penaltyCard = i;
								break;
							}
						}
					}//проверка на короля
					if (penaltyCard == -1) {
						for (int i = playerCards.Count - 1; i > -1; i--) {
                            if (playerCards[i].value == 11 || playerCards[i].value == 13) {
								penaltyCard = i;
								break;
							}
						}
					}//проверка на валета или даму
					// Leading rules and operator precedence are the same as in modes 4 and 5.
					// penaltyCard is only used when the hand cannot follow.
					if (tableCards.Count == 0 && heartsInGame(bita) || (coutOf(playerCards, 1) == 0 && coutOf(playerCards, 2) == 0 && coutOf(playerCards, 3) == 0)) {
						if (minCardColor == 1) {
							nachOchk = 0;
							return nachOchk;
						} else if (minCardColor == 2) {
							nachOchk = coutOf(playerCards, 1);
							return nachOchk;
						} else if (minCardColor == 3) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
							return nachOchk;
						} else if (minCardColor == 4) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							return nachOchk;
						}
					}
					if (tableCards.Count == 0 && !heartsInGame(bita)) {
						if (minCardColorNoHearts == 1) {
							nachOchk = 0;
							return nachOchk;
						} else if (minCardColorNoHearts == 2) {
							nachOchk = coutOf(playerCards, 1);
							return nachOchk;
						} else if (minCardColorNoHearts == 3) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
							return nachOchk;
						} else if (minCardColorNoHearts == 4) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							return nachOchk;
						}
					}
					// Following with one or two table cards works as in mode 1.
					if (tableCards.Count == 1) {
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1);
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < tableCards[0].value) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
								return nachOchk;
							}
						} else {
							// Discard order: penaltyCard, then the hand's last card if any color-4
							// card is held, then the end of the maxCardColor block.
							if (penaltyCard != -1) {
								return penaltyCard;
							}
							if (coutOf(playerCards, 4) != 0) {
								return playerCards.Count - 1;
							}
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					// Two table cards use mode 1's search and the same three-step discard.
					if (tableCards.Count == 2) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].value > tableCards[1].value) {
								pointsTable = tableCards[0].value;
							} else {
								pointsTable = tableCards[1].value;
							}
						} else {
							pointsTable = tableCards[0].value;
						}
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1);
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2);
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
								return nachOchk;
							}
						} else {
							if (penaltyCard != -1) {
								return penaltyCard;
							}
							if (coutOf(playerCards, 4) != 0) {
								return playerCards.Count - 1;
							}
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					// Three table cards match mode 5, including the step back from a value-13 card
					// at the end of the color-4 block.
					if (tableCards.Count == 3) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[1].value) {
									if (tableCards[0].value > tableCards[2].value) {
										pointsTable = tableCards[0].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								} else {
									if (tableCards[1].value > tableCards[2].value) {
										pointsTable = tableCards[1].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								}
							} else {
								if (tableCards[0].value > tableCards[1].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[1].value;
								}
							}
						} else {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[2].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[2].value;
								}
							} else {
								pointsTable = tableCards[0].value;
							}
						}
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = coutOf(playerCards, 1) - 1; i > -1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return coutOf(playerCards, 1) - 1;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i > coutOf(playerCards, 1) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1; i > coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1; i--) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								// Same rule as mode 5: a last color-4 card valued 13 in a block of
								// two or more cards makes the bot play the card before it.
								if (playerCards[coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1].value == 13 && coutOf(playerCards, 4) != 1) {
									nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 2;
									return nachOchk;
								} else {
									nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
									return nachOchk;
								}
							}
						} else {
							// Same three-step discard order as the one-card and two-card branches.
							if (penaltyCard != -1) {
								return penaltyCard;
							}
							if (coutOf(playerCards, 4) != 0) {
								return playerCards.Count - 1;
							}
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					break;
				case 8:
				case 9:
				case 10:
				case 13:// Игра Кинг или Дурак
					// Leading in these modes plays the last card of the maxCardColor block, not
					// the first card of a short color.
					if (tableCards.Count == 0) {
						if (maxCardColor == 1) {
							nachOchk = coutOf(playerCards, 1) - 1;
							return nachOchk;
						} else if (maxCardColor == 2) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
							return nachOchk;
						} else if (maxCardColor == 3) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
							return nachOchk;
						} else if (maxCardColor == 4) {
							nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
							return nachOchk;
						}
					}
					// With one table card these modes scan upward from the start of the block and
					// return the first card valued above the table card. Example: a color-2 block
					// at indexes 3 to 5 with values 4, 9, 11 and a table card of 7 returns 4. If
					// none is higher, the block's first index is returned.
					if (tableCards.Count == 1) {
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) // кресты
							{
								for (int i = 0; i < coutOf(playerCards, 1); i++) {
									if (playerCards[i].value > tableCards[0].value) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1); i < coutOf(playerCards, 1) + coutOf(playerCards, 2); i++) {
									if (playerCards[i].value > tableCards[0].value) {
										return i;
									}
								}
								return coutOf(playerCards, 1);
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2); i < coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3); i++) {
									if (playerCards[i].value > tableCards[0].value) {
										return i;
									}
								}
								return coutOf(playerCards, 1) + coutOf(playerCards, 2);
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3); i < coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4); i++) {
									if (playerCards[i].value > tableCards[0].value) {
										return i;
									}
								}
								return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							}
						} else {
							// Cannot follow: the bot plays the first card of the minCardColor
							// block. If minCardColor is 0, nothing returns here and the method
							// ends with 0.
							if (minCardColor == 1) {
								return 0;
							} else if (minCardColor == 2) {
								return coutOf(playerCards, 1);
							} else if (minCardColor == 3) {
								return coutOf(playerCards, 1) + coutOf(playerCards, 2);
							} else if (minCardColor == 4) {
								return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							}
						}
					}
					// Two table cards: pointsTable is built as before, but the upward scan now
					// looks for the first card below pointsTable. The fallback is the block's
					// first index.
					if (tableCards.Count == 2) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].value > tableCards[1].value) {
								pointsTable = tableCards[0].value;
							} else {
								pointsTable = tableCards[1].value;
							}
						} else {
							pointsTable = tableCards[0].value;
						}
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) // кресты
							{
								for (int i = 0; i < coutOf(playerCards, 1); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1); i < coutOf(playerCards, 1) + coutOf(playerCards, 2); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return coutOf(playerCards, 1);
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2); i < coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return coutOf(playerCards, 1) + coutOf(playerCards, 2);
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3); i < coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							}
						} else {
							if (minCardColor == 1) {
								return 0;
							} else if (minCardColor == 2) {
								return coutOf(playerCards, 1);
							} else if (minCardColor == 3) {
								return coutOf(playerCards, 1) + coutOf(playerCards, 2);
							} else if (minCardColor == 4) {
								return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							}
						}
					}
					// Three table cards use the same upward search for a card below pointsTable,
					// the same block-start fallback and the same minCardColor discard.
					if (tableCards.Count == 3) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[1].value) {
									if (tableCards[0].value > tableCards[2].value) {
										pointsTable = tableCards[0].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								} else {
									if (tableCards[1].value > tableCards[2].value) {
										pointsTable = tableCards[1].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								}
							} else {
								if (tableCards[0].value > tableCards[1].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[1].value;
								}
							}
						} else {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[2].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[2].value;
								}
							} else {
								pointsTable = tableCards[0].value;
							}
						}
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) // кресты
							{
								for (int i = 0; i < coutOf(playerCards, 1); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1); i < coutOf(playerCards, 1) + coutOf(playerCards, 2); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return coutOf(playerCards, 1);
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2); i < coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return coutOf(playerCards, 1) + coutOf(playerCards, 2);
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3); i < coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							}
						} else {
							if (minCardColor == 1) {
								return 0;
							} else if (minCardColor == 2) {
								return coutOf(playerCards, 1);
							} else if (minCardColor == 3) {
								return coutOf(playerCards, 1) + coutOf(playerCards, 2);
							} else if (minCardColor == 4) {
								return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							}
						}
					}
					break;
				case 11:
				case 12:
				case 14:// Игра Мусор
					// Leading: if bita holds a color-4 card, or the hand holds only color 4, the
					// bot plays the end of the maxCardColor block.
					if (tableCards.Count == 0) {
						if (heartsInGame(bita) || (coutOf(playerCards, 1) == 0 && coutOf(playerCards, 2) == 0 && coutOf(playerCards, 3) == 0)) {
							if (maxCardColor == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColor == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColor == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColor == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
						// Otherwise it plays the end of the maxCardColorNoHearts block, which
						// never chooses color 4 when the hand is grouped with color 4 last.
						if (heartsInGame(bita) == false) {
							if (maxCardColorNoHearts == 1) {
								nachOchk = coutOf(playerCards, 1) - 1;
								return nachOchk;
							} else if (maxCardColorNoHearts == 2) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) - 1;
								return nachOchk;
							} else if (maxCardColorNoHearts == 3) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) - 1;
								return nachOchk;
							} else if (maxCardColorNoHearts == 4) {
								nachOchk = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4) - 1;
								return nachOchk;
							}
						}
					}
					// Following with one table card: scan upward for the first card above the
					// table card, as in modes 8, 9, 10 and 13.
					if (tableCards.Count == 1) {
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = 0; i < coutOf(playerCards, 1); i++) {
									if (playerCards[i].value > tableCards[0].value) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1); i < coutOf(playerCards, 1) + coutOf(playerCards, 2); i++) {
									if (playerCards[i].value > tableCards[0].value) {
										return i;
									}
								}
								return coutOf(playerCards, 1);
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2); i < coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3); i++) {
									if (playerCards[i].value > tableCards[0].value) {
										return i;
									}
								}
								return coutOf(playerCards, 1) + coutOf(playerCards, 2);
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3); i < coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4); i++) {
									if (playerCards[i].value > tableCards[0].value) {
										return i;
									}
								}
								return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							}
						} else {
							if (minCardColor == 1) {
								return 0;
							} else if (minCardColor == 2) {
								return coutOf(playerCards, 1);
							} else if (minCardColor == 3) {
								return coutOf(playerCards, 1) + coutOf(playerCards, 2);
							} else if (minCardColor == 4) {
								return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							}
						}
					}

					// Two table cards: scan upward for the first card below pointsTable, falling
					// back to the block's first index.
					if (tableCards.Count == 2) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].value > tableCards[1].value) {
								pointsTable = tableCards[0].value;
							} else {
								pointsTable = tableCards[1].value;
							}
						} else {
							pointsTable = tableCards[0].value;
						}
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = 0; i < coutOf(playerCards, 1); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1); i < coutOf(playerCards, 1) + coutOf(playerCards, 2); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return coutOf(playerCards, 1);
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2); i < coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return coutOf(playerCards, 1) + coutOf(playerCards, 2);
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3); i < coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							}
						} else {
							if (minCardColor == 1) {
								return 0;
							} else if (minCardColor == 2) {
								return coutOf(playerCards, 1);
							} else if (minCardColor == 3) {
								return coutOf(playerCards, 1) + coutOf(playerCards, 2);
							} else if (minCardColor == 4) {
								return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							}
						}
					}
					// Three table cards: the same upward search below pointsTable, the same
					// block-start fallback and the same minCardColor discard.
					if (tableCards.Count == 3) {
						if (tableCards[0].color == tableCards[1].color) {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[1].value) {
									if (tableCards[0].value > tableCards[2].value) {
										pointsTable = tableCards[0].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								} else {
									if (tableCards[1].value > tableCards[2].value) {
										pointsTable = tableCards[1].value;
									} else {
										pointsTable = tableCards[2].value;
									}
								}
							} else {
								if (tableCards[0].value > tableCards[1].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[1].value;
								}
							}
						} else {
							if (tableCards[0].color == tableCards[2].color) {
								if (tableCards[0].value > tableCards[2].value) {
									pointsTable = tableCards[0].value;
								} else {
									pointsTable = tableCards[2].value;
								}
							} else {
								pointsTable = tableCards[0].value;
							}
						}
						if (coutOf(playerCards, tableCards[0].color) != 0) {
							if (tableCards[0].color == 1) {
								for (int i = 0; i < coutOf(playerCards, 1); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return 0;
							} else if (tableCards[0].color == 2) {
								for (int i = coutOf(playerCards, 1); i < coutOf(playerCards, 1) + coutOf(playerCards, 2); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return coutOf(playerCards, 1);
							} else if (tableCards[0].color == 3) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2); i < coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return coutOf(playerCards, 1) + coutOf(playerCards, 2);
							} else if (tableCards[0].color == 4) {
								for (int i = coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3); i < coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3) + coutOf(playerCards, 4); i++) {
									if (playerCards[i].value < pointsTable) {
										return i;
									}
								}
								return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							}
						} else {
							if (minCardColor == 1) {
								return 0;
							} else if (minCardColor == 2) {
								return coutOf(playerCards, 1);
							} else if (minCardColor == 3) {
								return coutOf(playerCards, 1) + coutOf(playerCards, 2);
							} else if (minCardColor == 4) {
								return coutOf(playerCards, 1) + coutOf(playerCards, 2) + coutOf(playerCards, 3);
							}
						}
					}
					break;
				// Any other mode returns nothing here and ends with 0.
				default:
					break;
			}

		} else {
			// Short rule set for difficulty and seat pairs outside the condition at 97. It uses
			// hand order and color matching only, with no value comparisons and no summary colors.
			switch (gameMode) {
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
					// Modes 1 to 7 lead with the first card in the hand.
					if (tableCards.Count == 0) {
						return 0;
					}
					if (tableCards.Count != 0) {
						// These modes follow with the first card of the led color in hand order.
						// If the hand has none, they play the last card of the hand, which is -1
						// for an empty hand.
						for (int i = 0; i < playerCards.Count; i++) {
							if (playerCards[i].color == tableCards[0].color) {
								return i;
							}
						}
						return playerCards.Count - 1;
					}
					break;
				case 8:
				case 9:
				case 10:
				case 13:
					// Modes 8, 9, 10 and 13 lead with the last card in the hand.
					if (tableCards.Count == 0) {
						return playerCards.Count - 1;
					}
					if (tableCards.Count != 0) {
						// They follow with the last card of the led color, scanning from the end,
						// and fall back to index 0.
						for (int i = playerCards.Count - 1; i > -1; i--) {
							if (playerCards[i].color == tableCards[0].color) {
								return i;
							}
						}
						return 0;
					}
					break;
				case 11:
				case 12:
				case 14:
					if (tableCards.Count == 0) {
						// If bita holds a color-4 card or the hand has only color 4, the last card
						// of the hand is played.
						if (heartsInGame(bita) || (coutOf(playerCards, 1) == 0 && coutOf(playerCards, 2) == 0 && coutOf(playerCards, 3) == 0))
							return playerCards.Count - 1;
					}
					if (tableCards.Count == 0 && !heartsInGame(bita)) {
						// Otherwise the last card before the color-4 block is played. Example: 10
						// cards with 3 of color 4 returns 10 - 3 - 1 = 6. With no color-4 cards
						// this is simply the last card.
						return playerCards.Count - coutOf(playerCards, 4) - 1;
					}
					if (tableCards.Count != 0) {
						// Following matches modes 8, 9, 10 and 13: the last card of the led color,
						// else index 0.
						for (int i = playerCards.Count - 1; i > -1; i--) {
							if (playerCards[i].color == tableCards[0].color) {
								return i;
							}
						}
						return 0;
					}
					break;
				default:
					break;
			}
		}
		// Every assignment to nachOchk is followed by a return, so this line always returns 0.
		// That happens for an unlisted mode, more than 3 table cards, or a color chain that
		// matched nothing.
		return nachOchk;
	}

	/// <summary>
	/// Counts the cards of one color in a list by a full pass, returning 0 for an empty list or an
	/// absent color. Every block boundary in playerMove is a running sum of these counts, which is
	/// why the hand must be grouped by color 1 to 4.
	/// </summary>
	private static int coutOf(List<NewCreateCardPrefab.Card> pCards, int color)//кол-во карт одинакового цвета
	{
		int chet = 0;
		for (int i = 0; i < pCards.Count; i++) {
			if (pCards[i].color == color) {
				chet++;
			}
		}
		return chet;
	}

	/// <summary>
	/// Returns true as soon as a card in bita has color 4, and false for an empty list. Modes 4, 5,
	/// 7, 11, 12 and 14 use it to choose how to lead.
	/// </summary>
	public static bool heartsInGame(List<NewCreateCardPrefab.Card> bita) {
		foreach (NewCreateCardPrefab.Card card in bita) {
			if (card.color == 4) {
				return true;
			}
		}
		return false;
	}

	#endregion
}
