using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Card = NewCreateCardPrefab.Card;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the scene as the start does, from a fresh state, and plays it as a person would:
/// clicks on what OnGUI drew, drags of cards, keys.
/// </summary>
static class Play
{
	public static readonly string Root = FindRoot();
	public static string Prefs;
	public static StringWriter Out;
	// Each trick as it lay complete on the table, in the order played.
	public static readonly List<List<Card>> Tricks = new List<List<Card>>();

	static string FindRoot()
	{
		string dir = AppContext.BaseDirectory;
		while (!Directory.Exists(Path.Combine(dir, "Data", "Language"))) dir = Path.GetDirectoryName(dir);
		return dir;
	}

	// The static state put back as the game's Menu button does (hands, table and scores empty,
	// first round), plus what a new process starts with.
	public static void Reset()
	{
		foreach (FieldInfo f in typeof(NewCreateCardPrefab).GetFields(BindingFlags.Public | BindingFlags.Static))
			if (f.GetValue(null) is IList) ((IList)f.GetValue(null)).Clear();
		foreach (FieldInfo f in typeof(TextMeshScripts).GetFields(BindingFlags.Public | BindingFlags.Static))
			f.SetValue(null, 0);
		NewCreateCardPrefab.gameMode = 1;
		NewCreateCardPrefab.depth = 14;
		NewCreateCardPrefab.start = NewCreateCardPrefab.newGame = NewCreateCardPrefab.audioPlay = false;
		NewCreateCardPrefab.moveTable = -1;
		NewCreateCardPrefab.moveYouBool = NewCreateCardPrefab.move1Bool = NewCreateCardPrefab.move2Bool = NewCreateCardPrefab.move3Bool = false;
		gameManager.themeResetMenu = gameManager.chartBoostShow = true;
		gameManager.twoGame = false;
		ButtonScript.scriptDontStop = ButtonScript.gameScene = true;
		ButtonScript.openWindowFin = ButtonScript.themeReset = false;
	}

	public static void Start(string lang = "en_US.UTF-8", int width = Program.Width, int height = Program.Height, int seed = 1, string prefs = "", string dir = null)
	{
		Directory.SetCurrentDirectory(dir ?? Root);
		Environment.SetEnvironmentVariable("LC_ALL", null);
		Environment.SetEnvironmentVariable("LANG", lang);
		UnityEngine.Random.InitState(seed);
		Reset();
		Prefs = Path.GetTempFileName();
		File.WriteAllText(Prefs, prefs);
		Console.SetOut(Out = new StringWriter());
		Tricks.Clear();
		Host.Start(width, height, Prefs);
	}

	public static GUIItem Item(string text)
	{
		return GUI.drawn.LastOrDefault(i => i.text == text && i.kind != "label");
	}

	public static GUIItem Styled(string style)
	{
		return GUI.drawn.LastOrDefault(i => i.style == style);
	}

	// Clicks the middle of the control.
	public static void Press(GUIItem item)
	{
		Assert.NotNull(item);
		Host.Click(item.rect.x + item.rect.width / 2, item.rect.y + item.rect.height / 2);
	}

	public static void Press(string text) { Press(Item(text)); }

	public static void ClickTextField()
	{
		GUIItem field = GUI.drawn.First(i => i.kind == "textfield");
		Host.Click(field.rect.x + 5, field.rect.y + 5);
	}

	// A screen point (from the top left) where a ray hits the card.
	public static Vector2 PointOn(GameObject card)
	{
		for (float y = Screen.height - 1; y > 0; y -= 4)
			for (float x = 4; x < Screen.width; x += 8)
			{
				RaycastHit hit;
				if (Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3(x, Screen.height - y, 0)), out hit, 50) && hit.transform.gameObject == card)
					return new Vector2(x, y);
			}
		return new Vector2(-1, -1);
	}

	public static GameObject Playable()
	{
		return NewCreateCardPrefab.cardE.FirstOrDefault(c => c.GetComponent<BoxCollider>().enabled && PointOn(c).x >= 0);
	}

	// Drags the card up to the table.
	public static void PlayCard(GameObject card)
	{
		Vector2 p = PointOn(card);
		Host.Drag(p.x, p.y, p.x, 40);
	}

	// Waits until it is our turn: the bots before us have played and every card has landed.
	// False when the round ends first.
	public static bool WaitTurn(int frames = 3000)
	{
		for (int i = 0; i < frames; i++)
		{
			var stol = NewCreateCardPrefab.stol;
			if (stol.Count == 4 && (Tricks.Count == 0 || Tricks.Last()[0] != stol[0] || Tricks.Last()[3] != stol[3]))
				Tricks.Add(stol.ToList());
			if (NewCreateCardPrefab.cardE.Count == 0 || ButtonScript.openWindowFin) return false;
			bool landed = !Engine.objects.Any(o => o.GetComponent<UnitController>() != null && o.GetComponent<UnitController>().needMove);
			if (landed && !stol.Any(c => c.player == 0) && (stol.Count == 0 || stol.Last().player == 3))
			{
				Host.Frames(2);
				return true;
			}
			Host.Frames(1);
		}
		throw new Exception("the game stalled");
	}

	public static void Until(Func<bool> done, int frames = 3000)
	{
		for (int i = 0; i < frames && !done(); i++) Host.Frames(1);
		Assert.True(done());
	}

	public static string Pref(string key)
	{
		return File.ReadAllLines(Prefs).Where(l => l.StartsWith(key + "=")).Select(l => l.Substring(key.Length + 1)).FirstOrDefault();
	}

	// Plays our cards until the round is over.
	public static void PlayRound(Action atTurn = null)
	{
		while (WaitTurn())
		{
			if (atTurn != null) atTurn();
			PlayCard(Playable());
		}
	}
}
