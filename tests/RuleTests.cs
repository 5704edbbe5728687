/*
 * Plays whole games from fixed seeds through Play and recomputes the rules independently. For
 * every trick Play.WaitTurn recorded, it works out who takes the trick, what it scores in that
 * round, how many tricks the round lasts and which of your cards may be played, then compares
 * against the game's own scores and card states. Cards have colors 1 to 4 and values 7 to 14;
 * color 4 is hearts, and 11, 12 and 13 are jack, queen and king. A separate fuzz test calls
 * PlayerCardValue.playerMove on twenty thousand random situations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Card = NewCreateCardPrefab.Card;

/// <summary>The rules the jobs rest on, checked over whole games played through the scene.</summary>
public class RuleTests
{
	internal static Card Taker(List<Card> trick)
	{
		// Only cards of the led suit, trick[0]'s color, can win. For example, with a led 9 of
		// color 2, a 14 of color 3 and a 12 of color 2, the 12 takes.
		return trick.Where(c => c.color == trick[0].color).OrderBy(c => c.value).Last();
	}

	// Points of a trick for its taker: rounds 1-7 take them, 8-14 give the same.
	static int Points(int mode, List<Card> trick, int index)
	{
		// The table is indexed by (mode - 1) % 7. The seven rules are: 2 per trick; 2 per jack or
		// king; 4 per queen; 2 per heart; 16 for the king of hearts; 8 for each of the last two
		// tricks (index 6 and 7); and all of these summed. Modes above 7 flip the sign, so mode 10
		// with two queens gives +8.
		int jk = trick.Count(c => c.value == 11 || c.value == 13) * 2, q = trick.Count(c => c.value == 12) * 4;
		int h = trick.Count(c => c.color == 4) * 2, kh = trick.Any(c => c.color == 4 && c.value == 13) ? 16 : 0, last = index >= 6 ? 8 : 0;
		int[] byRound = { 2, jk, q, h, kh, last, 2 + jk + q + h + kh + last };
		return (mode > 7 ? 1 : -1) * byRound[(mode - 1) % 7];
	}

	// Tricks a round lasts: it ends early once every card it scores is taken.
	static int Length(int mode, List<List<Card>> tricks)
	{
		Func<Card, bool>[] scored = { c => false, c => c.value == 11 || c.value == 13, c => c.value == 12, c => c.color == 4, c => c.color == 4 && c.value == 13, c => false, c => false };
		// These are the counts of scored cards in the 32-card deck. A zero means the round can
		// never end early, so rounds using rules 0, 5 and 6 always last 8 tricks.
		int[] all = { 0, 8, 4, 8, 1, 0, 0 };
		int m = (mode - 1) % 7, taken = 0;
		for (int i = 0; i < tricks.Count; i++)
			if (all[m] > 0 && (taken += tricks[i].Count(scored[m])) == all[m]) return i + 1;
		return 8;
	}

	static int[] Totals()
	{
		// Adding the global score and the round score gives the same total whether or not the
		// round has yet been folded into the global one.
		return new[] { TextMeshScripts.yourScoreGlobal + TextMeshScripts.yourScoreValue, TextMeshScripts.player1ScoreGlobal + TextMeshScripts.player1ScoreValue,
			TextMeshScripts.player2ScoreGlobal + TextMeshScripts.player2ScoreValue, TextMeshScripts.player3ScoreGlobal + TextMeshScripts.player3ScoreValue };
	}

	[Fact]
	public void EachTrickGoesToTheHighestOfTheLedSuitAndEachRoundScoresByItsRule()
	{
		Play.Start(seed: 4);
		Play.Press("Game");
		bool offSuitHigher = false;
		for (int mode = 1; mode <= 14; mode++)
		{
			int[] before = Totals();
			int first = Play.Tricks.Count;
			Play.PlayRound();
			// Only the tricks recorded since this round began.
			var tricks = Play.Tricks.Skip(first).ToList();
			Assert.Equal(Length(mode, tricks), tricks.Count);
			int[] expected = (int[])before.Clone();
			for (int i = 0; i < tricks.Count; i++)
			{
				Card taker = Taker(tricks[i]);
				// The trick index is passed in because the last-tricks rule scores only tricks 6
				// and 7.
				expected[taker.player] += Points(mode, tricks[i], i);
				// Records that an off-suit card outranked the taker at least once, so the led-suit
				// rule was actually tested.
				offSuitHigher |= tricks[i].Any(c => c.color != taker.color && c.value > taker.value);
				// The taker leads the next trick.
				if (i + 1 < tricks.Count) Assert.Equal(taker.player, tricks[i + 1][0].player);
			}
			Assert.Equal(expected, Totals());
			// A click on the table deals the next round; after round 14 the end window is open
			// instead.
			Host.Click(400, 200);
		}
		Assert.True(offSuitHigher);
		Assert.True(ButtonScript.openWindowFin);
	}

	[Fact]
	public void YourCardsFollowSuitAndKeepHeartsBackUntilTaken()
	{
		Play.Start(seed: 5);
		Play.Press("Game");
		// In the modes that score hearts, you may not lead a heart until one is in the discards
		// (bita), unless your hand holds only hearts.
		int[] heartRounds = { 4, 5, 7, 11, 12, 14 };
		bool greyed = false, heartsHeld = false;
		Action check = () =>
		{
			var hand = NewCreateCardPrefab.youPlayer;
			var table = NewCreateCardPrefab.stol;
			for (int i = 0; i < hand.Count; i++)
			{
				bool legal;
				if (table.Count > 0 && hand.Any(c => c.color == table[0].color)) legal = hand[i].color == table[0].color;
				else if (table.Count == 0 && heartRounds.Contains(NewCreateCardPrefab.gameMode) && !NewCreateCardPrefab.bita.Any(c => c.color == 4) && hand.Any(c => c.color != 4))
				{
					legal = hand[i].color != 4;
					heartsHeld |= !legal;
				}
				else legal = true;
				GameObject card = NewCreateCardPrefab.cardE[i];
				// cardE[i] shows hand[i]. A legal card keeps its collider enabled and stays white;
				// an illegal one loses its collider and turns gray.
				Assert.Equal(legal, card.GetComponent<BoxCollider>().enabled);
				Assert.Equal(legal ? Color.white : Color.gray, card.renderer.material.color);
				greyed |= !legal;
			}
		};
		for (int mode = 1; mode <= 14; mode++)
		{
			Play.PlayRound(check);
			Host.Click(400, 200);
		}
		// Both restrictions must have occurred at least once across the game.
		Assert.True(greyed && heartsHeld);
	}

	[Fact]
	public void BotsAlwaysPlayACardTheyHoldAndFollowSuit()
	{
		var rng = new System.Random(7);
		for (int n = 0; n < 20000; n++)
		{
			// Builds the 32-card deck, colors 1 to 4 and values 7 to 14, in a shuffled order.
			var deck = Enumerable.Range(0, 32).Select(i => new Card { color = i / 8 + 1, value = i % 8 + 7 }).OrderBy(c => rng.Next()).ToList();
			// The hand has 1 to 8 cards, the table 0 to 3, and the discards come in whole tricks
			// of 4 (0 to 16 cards).
			int size = rng.Next(1, 9), onTable = rng.Next(0, 4);
			var hand = deck.Take(size).OrderBy(c => c.color).ThenBy(c => c.value).ToList();
			var table = deck.Skip(size).Take(onTable).ToList();
			var bita = deck.Skip(size + onTable).Take(rng.Next(0, 5) * 4).ToList();
			// The remaining arguments are a mode from 1 to 14, a value from 1 to 3 in the place
			// where TableTests passes 3, and a seat from 0 to 2.
			int i = PlayerCardValue.playerMove(hand, table, rng.Next(1, 15), bita, rng.Next(1, 4), rng.Next(0, 3));
			Assert.InRange(i, 0, hand.Count - 1);
			if (table.Count > 0 && hand.Any(c => c.color == table[0].color)) Assert.Equal(table[0].color, hand[i].color);
		}
	}

	[Fact]
	public void NameKeepsFortyCharactersDropsNewlinesAndFallsBackWhenEmpty()
	{
		Play.Start();
		Play.Press("Settings");
		Play.ClickTextField();
		Host.Type(new string('x', 45));
		// The name starts as "Player", so 6 + 45 characters are cut to 40: "Player" followed by 34
		// x's.
		Assert.Equal(("Player" + new string('x', 45)).Substring(0, 40), Play.Pref("YouName"));
		Host.Type(new string('\b', 40) + "a\nb");
		// Forty backspaces erase the whole name, including "Player", and the newline in "a\nb" is
		// dropped.
		Assert.Equal("ab", Play.Pref("YouName"));
		Host.Type("\b\b");
		Play.Press("Back");
		// An empty name falls back to "Player" once Back is pressed.
		Assert.Equal("Player", Play.Pref("YouName"));
		Assert.Equal("Player", gameManager.stringYouName);
	}

	[Fact]
	public void ContinueRestoresRoundAndTotalsAndNewGameDropsThem()
	{
		string saved = "Continue=1\nGameMode=5\nyourScoreGlobal=-20\nplayer1ScoreGlobal=4\nplayer2ScoreGlobal=6\nplayer3ScoreGlobal=-2\n";
		Play.Start(prefs: saved);
		Play.Press("Game");
		Play.Press("Continue");
		Assert.Equal(5, NewCreateCardPrefab.gameMode);
		// Each score shows as global(round); round 5 opens with no round points yet.
		Assert.Equal(new[] { "-20(0)", "4(0)", "6(0)", "-2(0)", "Round 5: king of hearts -16" },
			new[] { "yourScore", "player1Score", "player2Score", "player3Score", "GameModeText" }.Select(n => GameObject.Find(n).GetComponent<TextMesh>().text));

		Play.Start(prefs: saved);
		Play.Press("Game");
		Play.Press("New game");
		Assert.Equal("0", Play.Pref("Continue"));
		Assert.Equal(1, NewCreateCardPrefab.gameMode);
		Assert.Equal("0(0)", GameObject.Find("yourScore").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void EachGameEndSavesItsOwnWinnersAndTheAllTimeStats()
	{
		// The low Max and high Min mean the first game's total will set both. The two earlier
		// losses are carried into the win-loss count.
		Play.Start(seed: 6, prefs: "Continue=1\nGameMode=14\nyourScoreGlobal=500\nMax_value=-1000\nMin_value=1000\ntotal_los_value=2\n");
		Play.Press("Game");
		Play.Press("Continue");
		Play.PlayRound();
		int first = TextMeshScripts.yourScoreGlobal;
		Play.Press("New game");
		for (int mode = 1; mode <= 14; mode++)
		{
			Play.PlayRound();
			if (mode < 14) Host.Click(400, 200);
		}
		int[] totals = Totals();
		string[] names = { "Player", "Oleg", "Alex", "Ivan" };
		var shown = GUI.drawn.Where(i => i.kind == "label").Take(4).Select(i => i.text).ToArray();
		// The end window may list the seats in any order, so both lists are compared sorted.
		Assert.Equal(Enumerable.Range(0, 4).Select(i => names[i] + " " + totals[i]).OrderBy(s => s), shown.OrderBy(s => s));
		Assert.Equal(totals.Max() == totals[0] ? "You won!" : "You lost.", GUI.drawn.Where(i => i.kind == "label").ElementAt(4).text);
		// 2 saved losses plus the 2 games played here give 4.
		Assert.Equal(4, int.Parse(Play.Pref("total_wins_value")) + int.Parse(Play.Pref("total_los_value")));
		// The best and worst totals are taken over the two games, since the saved extremes both
		// get replaced.
		Assert.Equal(Math.Max(first, totals[0]).ToString(), Play.Pref("Max_value"));
		Assert.Equal(Math.Min(first, totals[0]).ToString(), Play.Pref("Min_value"));
		Assert.Equal(totals.Select(t => t.ToString()), new[] { "you", "player1", "player2", "player3" }.Select(p => Play.Pref("last_game_" + p + "_value")));
		Play.Press("Menu");
		Assert.True(Play.Item("Game").enabled);
	}
}
