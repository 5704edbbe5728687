/*
 * Each test restarts the game with Play.Start, which resets the static game state and sets the
 * locale, screen size, random seed and a fresh prefs file. Play then drives the menus by clicking
 * the middle of controls taken from GUI.drawn. The checks read three things: what was drawn, what
 * the game wrote to the prefs file, and what it printed to the captured console. Because the state
 * lives in statics, every test begins from its own Start, and a test that needs a second setup
 * calls Start again.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a menu job, played through the scene the start builds.</summary>
public class MenuTests
{
	[Fact]
	public void StartUpReadsTheStringsPrefsAndScreen()
	{
		Play.Start("en_US.UTF-8");
		// Buttons with empty text are filtered out, leaving the four main-menu labels in the order
		// they were drawn.
		Assert.Equal(new[] { "Game", "Rules", "Settings", "Scores" }, GUI.drawn.Where(i => i.kind == "button" && i.text != "").Select(i => i.text));
		Assert.Equal("fontNormal", Play.Item("Game").font);
		// The interstitial line is counted among the captured output lines, so it must appear
		// exactly once after start.
		Assert.Equal(1, Play.Out.ToString().Split('\n').Count(l => l.Contains("showInterstitial")));
		Assert.Equal("blueMainMenuBackground", GameObject.Find("menuBackground").renderer.material.name);
		// With an empty prefs file, start writes the default difficulty of 3.
		Assert.Equal("3", Play.Pref("Hard"));

		// Second start: a Russian locale, a 600 by 1024 screen and a saved Theme of 3. This gives
		// localized labels, the large font and the red menu background instead of the default
		// blue.
		Play.Start("ru_RU.UTF-8", 600, 1024, prefs: "Theme=3\n");
		Assert.NotNull(Play.Item("Игра"));
		Assert.Equal("fontLarge", Play.Item("Игра").font);
		Assert.Equal("redMainMenuBackground", GameObject.Find("menuBackground").renderer.material.name);
	}

	[Fact]
	public void GameDealsTheTable()
	{
		Play.Start();
		Play.Press("Game");
		Assert.False(GameObject.Find("MenuSceneController") != null);
		Assert.True(GameObject.Find("GameController") != null);
		Assert.Equal(8, NewCreateCardPrefab.cardE.Count);
		Assert.NotNull(Play.Styled("customTogglePause"));
	}

	[Fact]
	public void RulesScrollWithInertiaAndGoBack()
	{
		Play.Start();
		Play.Press("Rules");
		// Reads the label's y again at every call, so each call sees the latest drawn position.
		Func<float> top = () => GUI.drawn.First(i => i.text == "Queens").rect.y;
		float before = top();
		Host.Swipe(400, 300, 0, -100);
		float lifted = top();
		Host.Frames(10);
		// The swipe lifts the text at once, and the ten idle frames keep it moving, which shows
		// the inertia.
		Assert.True(lifted < before);
		Assert.True(top() < lifted);
		Play.Press("Back");
		// Back returns to the main menu, where the Rules button is enabled again.
		Assert.True(Play.Item("Rules").enabled);
	}

	[Fact]
	public void SettingsChangeNameThemeAndDifficulty()
	{
		Play.Start();
		Play.Press("Settings");
		Play.ClickTextField();
		Host.Type("Bob");
		Play.Press(Play.Styled("customButtonG"));
		Play.Press(Play.Styled("customButtonJ"));
		// The buttons act as radio pairs: G and J on means B and K off.
		Assert.True(Play.Styled("customButtonG").on && !Play.Styled("customButtonB").on);
		Assert.True(Play.Styled("customButtonJ").on && !Play.Styled("customButtonK").on);
		Play.Press("Back");
		// The typed text is appended to the default name "Player".
		Assert.Equal("PlayerBob", Play.Pref("YouName"));
		Assert.Equal("1", Play.Pref("Theme"));
		Assert.Equal("1", Play.Pref("Hard"));
		// Theme 1 maps to the green menu background, as 3 maps to red and the default to blue.
		Assert.Equal("greenMainMenuBackground", GameObject.Find("menuBackground").renderer.material.name);
	}

	[Fact]
	public void ScoresShowTheSavedStats()
	{
		Play.Start(prefs: "total_wins_value=3\ntotal_los_value=5\nMax_value=40\nMin_value=-12\nlast_game_player2_value=17\n");
		Play.Press("Scores");
		string[] labels = GUI.drawn.Where(i => i.kind == "label").Select(i => i.text).ToArray();
		// The last-game row lists the four seats in order. Only last_game_player2_value was saved,
		// so Alex shows 17 and the others show 0.
		Assert.Equal(new[] { "All time", "Wins", "3", "Best total", "40", "Losses", "5", "Worst total", "-12", "Last game", "Player", "0", "Oleg", "0", "Alex", "17", "Ivan", "0" }, labels);
		Play.Press("Back");
		Assert.True(Play.Item("Scores").enabled);
	}

	[Fact]
	public void InfoOpensMoreAppsAndTheSites()
	{
		Play.Start();
		Play.Press(Play.Styled("customButtonInfo"));
		foreach (string button in new[] { "More apps", "Website", "Twitter", "Facebook" })
			Play.Press(button);
		// The first three output lines were printed before the info screen opened; they are
		// skipped, and the empty line left by the final newline is dropped.
		Assert.Equal(new[] { "[ChartBoost] showMoreApps", "[open url] http://samplestudio.example/", "[open url] https://twitter.com/samplestudio", "[open url] http://www.facebook.com/samplestudio" },
			Play.Out.ToString().Split('\n').Skip(3).Where(l => l != ""));
		Play.Press("Back");
		Assert.True(Play.Item("Game").enabled);
	}

	[Fact]
	public void EscapeAsksToQuit()
	{
		Play.Start();
		Host.Key("Escape");
		// The quit dialog disables the menu buttons behind it.
		Assert.False(Play.Item("Game").enabled);
		Play.Press("No");
		Assert.True(Play.Item("Game").enabled);
		Host.Key("Escape");
		Play.Press("Yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ConfReadsOptionsAndStringsAndResetWritesTheDefault()
	{
		// A new folder holds the language files but no config, so this start must write the
		// default config itself.
		string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(Path.Combine(dir, "Data", "Config"));
		Directory.CreateDirectory(Path.Combine(dir, "Data", "Language"));
		foreach (string f in Directory.GetFiles(Path.Combine(Play.Root, "Data", "Language")))
			File.Copy(f, Path.Combine(dir, "Data", "Language", Path.GetFileName(f)));
		Play.Start(dir: dir);
		// The written default matches the config file kept in the root byte for byte.
		Assert.Equal(File.ReadAllText(Path.Combine(Play.Root, Conf.CONF_FILE)), File.ReadAllText(Conf.CONF_FILE));
		Assert.Equal("en", Conf.GetOption("Language"));
		Assert.Equal("3", Conf.GetOption("Hard"));
		// An unknown option gives null, while an unknown GUI key is returned as the key itself.
		Assert.Null(Conf.GetOption("Missing"));
		Assert.Contains(Conf.ReadLangFile("en", "GUI.txt"), s => s.IOString == "mode3 header" && s.TargetString == "Queens");
		Assert.Equal("New game", Conf.GetLocalGUIString("Newgame"));
		Assert.Equal("no such key", Conf.GetLocalGUIString("no such key"));

		// A config with CRLF line endings is parsed, and a second start reads it rather than
		// overwriting it.
		File.WriteAllText(Conf.CONF_FILE, "Language=en\r\nHard=2\r\n");
		Play.Start(dir: dir);
		Assert.Equal("2", Conf.GetOption("Hard"));
	}
}
