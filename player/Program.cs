using System;
using UnityEngine;

/// <summary>
/// Starts the game from the repo root: player [--size WIDTHxHEIGHT] [--prefs FILE], then reads
/// one command a line from standard input until its end, quit or Application.Quit.
/// </summary>
public static class Program
{
	// The portrait screen the scripts lay out.
	public const int Width = 480, Height = 800;

	public static void Main(string[] args)
	{
		int width = Width, height = Height;
		string prefs = "playerprefs.txt";
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--size")
			{
				string[] size = args[i + 1].Split('x');
				width = int.Parse(size[0]);
				height = int.Parse(size[1]);
			}
			if (args[i] == "--prefs") prefs = args[i + 1];
		}
		Host.Start(width, height, prefs);
		Console.WriteLine("Commands: click X Y, drag X1 Y1 X2 Y2, swipe X Y DX DY, key Escape|Backspace|Return, type TEXT, wait N, show, quit");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			if (!Host.Command(line, Console.Out)) break;
		}
	}
}
