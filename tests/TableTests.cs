/*
 * Deals and plays through the table scene with fixed seeds and checks what a player would see: the
 * deal, card placement, names, score labels and theme materials. It also checks card play by
 * dragging, the bots' choices, who takes tricks, round and game ends, pause, settings and sound.
 * State is read from NewCreateCardPrefab's static hands and table, from TextMesh labels found by
 * object name, and from the prefs file.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Card = NewCreateCardPrefab.Card;

/// <summary>One test a table job, played through the scene the start builds.</summary>
public class TableTests
{
	/// <summary>
	/// A card's material name encodes its color and value, so the test can tell which card an
	/// object shows.
	/// </summary>
	static string Material(Card c) { return "card_" + c.color + "_" + c.value; }

	[Fact]
	public void DealLaysOutHandsNamesScoresAndTheme()
	{
		Play.Start();
		Play.Press("Game");
		var all = NewCreateCardPrefab.youPlayer.Concat(NewCreateCardPrefab.leftPlayer).Concat(NewCreateCardPrefab.upPlayer).Concat(NewCreateCardPrefab.rightPlayer).Concat(NewCreateCardPrefab.stol);
		// color * 100 + value is unique because values stay below 100, so 32 distinct keys means
		// the whole deck was dealt once.
		Assert.Equal(32, all.Select(c => c.color * 100 + c.value).Distinct().Count());
		Assert.Equal(8, NewCreateCardPrefab.youPlayer.Count);
		foreach (var hand in new[] { NewCreateCardPrefab.leftPlayer, NewCreateCardPrefab.upPlayer, NewCreateCardPrefab.rightPlayer })
			Assert.Equal(hand.OrderBy(c => c.color).ThenBy(c => c.value), hand);
		var cards = NewCreateCardPrefab.cardE;
		Assert.Equal(NewCreateCardPrefab.youPlayer.Select(Material), cards.Select(c => c.renderer.material.name));
		// Your first four cards sit at z 16, each lower than the fifth card; the other four sit at
		// z 18.
		Assert.True(cards.Take(4).All(c => c.transform.position.z == 16 && c.transform.position.y < cards[4].transform.position.y));
		Assert.True(cards.Skip(4).All(c => c.transform.position.z == 18));
		Assert.Equal(new[] { "Player", "Oleg", "Alex", "Ivan", "0(0)" }, new[] { "yourName", "player1", "player2", "player3", "player1Score" }.Select(n => GameObject.Find(n).GetComponent<TextMesh>().text));
		TextMesh round = GameObject.Find("GameModeText").GetComponent<TextMesh>();
		Assert.Equal("Round 1: tricks -2", round.text);
		float alpha = round.renderer.material.color.a;
		Host.Frames(30);
		// The round title fades, its alpha dropping over 30 frames.
		Assert.True(round.renderer.material.color.a < alpha);
		Assert.Equal("blueBackground", GameObject.Find("background").renderer.material.name);
		Assert.Equal("bigPlancaBlue", GameObject.Find("bigPlanka").renderer.material.name);
	}

	[Fact]
	public void YourCardIsPlayedByALongDragOnly()
	{
		Play.Start(seed: 6);
		Play.Press("Game");
		Play.WaitTurn();
		// Seed 6 gives a first turn in which at least one of your cards cannot be played.
		GameObject grey = NewCreateCardPrefab.cardE.First(c => !c.GetComponent<BoxCollider>().enabled);
		Assert.Equal(Color.gray, grey.renderer.material.color);
		GameObject card = Play.Playable();
		Vector3 home = card.transform.position;
		Vector2 p = Play.PointOn(card);
		// A drag of only 20 pixels does not play the card; it slides back home. Play.PlayCard
		// drags all the way up to y 40.
		Host.Drag(p.x, p.y, p.x, p.y - 20);
		Play.Until(() => card.transform.position.y == home.y);
		Assert.DoesNotContain(NewCreateCardPrefab.stol, c => c.player == 0);
		Play.PlayCard(card);
		Assert.Equal(0, NewCreateCardPrefab.stol.Last().player);
		Assert.Equal(card.renderer.material.name, Material(NewCreateCardPrefab.stol.Last()));
	}

	[Fact]
	public void BotsPlayWhatPlayerCardValueChooses()
	{
		Play.Start(seed: 2);
		Play.Press("Game");
		Play.WaitTurn();
		Assert.Empty(NewCreateCardPrefab.stol);
		// The hands are copied before the trick, since playing takes the cards out of them.
		var hands = new[] { NewCreateCardPrefab.leftPlayer.ToList(), NewCreateCardPrefab.upPlayer.ToList(), NewCreateCardPrefab.rightPlayer.ToList() };
		Play.PlayCard(Play.Playable());
		Play.Until(() => NewCreateCardPrefab.stol.Count == 4);
		var table = NewCreateCardPrefab.stol.ToList();
		// With this seed you lead the first trick, and the bots follow in seat order 1 to 3.
		Assert.Equal(new[] { 0, 1, 2, 3 }, table.Select(c => c.player));
		for (int seat = 0; seat < 3; seat++)
			Assert.Same(table[seat + 1], hands[seat][PlayerCardValue.playerMove(hands[seat], table.Take(seat + 1).ToList(), 1, new List<Card>(), 3, seat)]);
		// cardL shows the card of seat 1, and cardR that of seat 3.
		Assert.Equal(Material(table[1]), NewCreateCardPrefab.cardL.renderer.material.name);
		Assert.Equal(Material(table[3]), NewCreateCardPrefab.cardR.renderer.material.name);
	}

	[Fact]
	public void TrickGoesToTheHighestOfTheLedSuitWhoScoresAndLeads()
	{
		Play.Start(seed: 2);
		Play.Press("Game");
		Play.WaitTurn();
		Play.PlayCard(Play.Playable());
		Play.Until(() => NewCreateCardPrefab.stol.Count == 4);
		var trick = NewCreateCardPrefab.stol.ToList();
		int taker = RuleTests.Taker(trick).player;
		Play.Until(() => NewCreateCardPrefab.bita.Count == 4);
		// The finished trick moves whole, in order, to the discards.
		Assert.Equal(trick, NewCreateCardPrefab.bita);
		string[] labels = { "yourScore", "player1Score", "player2Score", "player3Score" };
		for (int seat = 0; seat < 4; seat++)
			Assert.Equal(seat == taker ? "0(-2)" : "0(0)", GameObject.Find(labels[seat]).GetComponent<TextMesh>().text);
		// An empty table is read as seat 0, the only seat that would leave the table empty while
		// waiting to lead.
		Assert.Equal(taker, NewCreateCardPrefab.stol.Count > 0 ? NewCreateCardPrefab.stol[0].player : 0);
	}

	[Fact]
	public void RoundEndsAndAClickDealsTheNextAndSaves()
	{
		Play.Start();
		Play.Press("Game");
		Play.PlayRound();
		Assert.Equal("Round played. Tap for the next round.", GameObject.Find("GameModeText").GetComponent<TextMesh>().text);
		int[] round = { TextMeshScripts.yourScoreValue, TextMeshScripts.player1ScoreValue, TextMeshScripts.player2ScoreValue, TextMeshScripts.player3ScoreValue };
		// Round 1 has eight tricks at -2 each, for a total of -16.
		Assert.Equal(-16, round.Sum());
		Host.Click(400, 200);
		Assert.Equal(2, NewCreateCardPrefab.gameMode);
		Assert.Equal(8, NewCreateCardPrefab.cardE.Count);
		Assert.Equal("Round 2: jacks and kings -2", GameObject.Find("GameModeText").GetComponent<TextMesh>().text);
		Assert.Equal(round[1] + "(0)", GameObject.Find("player1Score").GetComponent<TextMesh>().text);
		// The click folds round scores into the globals and saves the game so it can be continued
		// at round 2.
		Assert.Equal(new[] { "1", "2", round[0].ToString(), round[3].ToString() }, new[] { "Continue", "GameMode", "yourScoreGlobal", "player3ScoreGlobal" }.Select(Play.Pref));
	}

	[Fact]
	public void LastRoundEndsTheGameWithWinnersFireworksAndStats()
	{
		// Starting the last round with 500 points ensures you win it.
		Play.Start(prefs: "Continue=1\nGameMode=14\nyourScoreGlobal=500\nplayer2ScoreGlobal=7\n");
		Play.Press("Game");
		Play.Press("Continue");
		Play.PlayRound();
		var labels = GUI.drawn.Where(i => i.kind == "label").Select(i => i.text).ToArray();
		Assert.Equal("Player " + TextMeshScripts.yourScoreGlobal, labels[0]);
		// Alex's label is parsed after its five-character "Alex " prefix.
		Assert.Equal(TextMeshScripts.player2ScoreGlobal, int.Parse(labels.First(l => l.StartsWith("Alex ")).Substring(5)));
		Assert.Equal("You won!", labels[4]);
		Assert.NotNull(GameObject.Find("fireWork(Clone)"));
		// Ending the game clears Continue, counts the first win and stores your total as the best.
		Assert.Equal(new[] { "0", "1", TextMeshScripts.yourScoreGlobal.ToString() }, new[] { "Continue", "total_wins_value", "Max_value" }.Select(Play.Pref));
		Play.Press("New game");
		// New game closes the end window and deals round 1 afresh.
		Assert.Null(Play.Item("New game"));
		Assert.Equal(1, NewCreateCardPrefab.gameMode);
		Assert.Equal(8, NewCreateCardPrefab.cardE.Count);
		Assert.Equal("0(0)", GameObject.Find("yourScore").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void PauseContinuesOpensSettingsAndReturnsToTheMenu()
	{
		Play.Start(prefs: "yourScoreGlobal=9\nContinue=1\n");
		Play.Press("Game");
		Play.Press("Continue");
		Play.Press(Play.Styled("customTogglePause"));
		// Pausing disables the game controller's component until Continue is pressed.
		Assert.False(GameObject.Find("GameController").GetComponent<NewCreateCardPrefab>().enabled);
		Play.Press("Continue");
		Assert.True(GameObject.Find("GameController").GetComponent<NewCreateCardPrefab>().enabled);

		Play.Press(Play.Styled("customTogglePause"));
		Play.Press("Settings");
		// R selects theme 3 (red) and Q selects difficulty 2; the table changes at once, and
		// NewCreateCardPrefab.hard follows.
		Play.Press(Play.Styled("customButtonR"));
		Play.Press(Play.Styled("customButtonQ"));
		Assert.Equal("redBackground", GameObject.Find("background").renderer.material.name);
		Assert.Equal("leftRedShirt", GameObject.Find("leftShird").renderer.material.name);
		Assert.Equal(new[] { "3", "2" }, new[] { "Theme", "Hard" }.Select(Play.Pref));
		Assert.Equal(2, NewCreateCardPrefab.hard);
		Play.Press("Back");
		Play.Press("Menu");
		Assert.True(Play.Item("Game").enabled);
		Assert.Empty(NewCreateCardPrefab.cardE);
		// Returning to the menu clears the dealt cards and the scores.
		Assert.Equal(0, TextMeshScripts.yourScoreGlobal);
		Assert.Equal("redMainMenuBackground", GameObject.Find("menuBackground").renderer.material.name);

		Play.Press("Game");
		Play.Press("New game");
		Assert.Equal(8, NewCreateCardPrefab.cardE.Count);
		// A new deal after the menu leaves exactly eight card-value components, so none remain
		// from the earlier game.
		Assert.Equal(8, Engine.objects.Count(o => o.GetComponent<componentCandV>() != null));
	}

	[Fact]
	public void SoundToggleUnmutesTheClickAndIsSaved()
	{
		Play.Start(seed: 2);
		Play.Press("Game");
		Play.WaitTurn();
		Rect sound = Play.Styled("customToggleSound").rect;
		// A click near the right edge of the sound toggle turns sound on without opening the pause
		// window.
		Host.Click(sound.x + sound.width - 2, sound.y + sound.height / 2);
		Assert.Equal("1", Play.Pref("Sound"));
		Assert.Null(Play.Item("Continue"));
		Play.PlayCard(Play.Playable());
		Play.WaitTurn();
		// With sound on, playing a card prints the click clip.
		Assert.Contains("[sound] click", Play.Out.ToString());
		Play.Press(Play.Styled("customToggleSound"));
		Assert.Equal("0", Play.Pref("Sound"));
		// The captured output is cleared so the next check sees only what was printed after
		// muting.
		Play.Out.GetStringBuilder().Clear();
		Play.PlayCard(Play.Playable());
		Play.WaitTurn();
		Assert.DoesNotContain("[sound]", Play.Out.ToString());
	}
}
