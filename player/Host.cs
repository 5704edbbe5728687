using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The host's part: sets up the screen, the prefs file and the scene, turns typed commands into
/// input and frames, and prints the screen as text. Coordinates are screen pixels from the top
/// left.
/// </summary>
public static class Host
{
	public static void Start(int width, int height, string prefs)
	{
		Engine.Reset();
		Screen.SetResolution(width, height, false);
		PlayerPrefs.path = prefs;
		if (!File.Exists(Conf.CONF_FILE))
			Conf.ResetConfig();
		Scene.Build();
		Frames(2);
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.RunFrame();
	}

	// Runs one command line; false once the program should end.
	public static bool Command(string line, TextWriter output)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		float[] n = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : 0).ToArray();
		switch (words[0])
		{
			case "click": Click(n[0], n[1]); break;
			case "drag": Drag(n[0], n[1], n[2], n[3]); break;
			case "swipe": Swipe(n[0], n[1], n[2], n[3]); break;
			case "key": Key(words[1]); break;
			case "type": Type(line.Trim().Substring(4).TrimStart()); break;
			case "wait": Frames((int)n[0]); break;
			case "show": output.Write(Show()); break;
			case "quit": return false;
			default: output.WriteLine("unknown command: " + words[0]); break;
		}
		return !Engine.quit;
	}

	static void Mouse(float x, float y)
	{
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
	}

	public static void Click(float x, float y)
	{
		Mouse(x, y);
		Input.mouseDown = Input.mouseUp = true;
		Frames(2);
	}

	// Press, move over ten frames, release where it ends.
	public static void Drag(float x1, float y1, float x2, float y2)
	{
		Mouse(x1, y1);
		Input.mouseDown = true;
		Frames(1);
		for (int i = 1; i <= 10; i++)
		{
			Mouse(x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10);
			Frames(1);
		}
		Input.mouseUp = true;
		Frames(2);
	}

	// One finger put down, moved by DX DY over ten frames, lifted.
	public static void Swipe(float x, float y, float dx, float dy)
	{
		Vector2 at = new Vector2(x, Screen.height - y), step = new Vector2(dx / 10, -dy / 10);
		Touch(at, Vector2.zero, TouchPhase.Began);
		for (int i = 0; i < 10; i++)
		{
			at += step;
			Touch(at, step, TouchPhase.Moved);
		}
		Touch(at, Vector2.zero, TouchPhase.Ended);
	}

	static void Touch(Vector2 at, Vector2 delta, TouchPhase phase)
	{
		Input.touches = new[] { new Touch { position = at, deltaPosition = delta, deltaTime = 1 / 60f, phase = phase } };
		Frames(1);
	}

	public static void Key(string name)
	{
		KeyCode key;
		if (Enum.TryParse(name, out key)) Input.keys.Add(key);
		if (key == KeyCode.Backspace) Input.inputString = "\b";
		if (name == "Return") Input.inputString = "\n";
		Frames(2);
	}

	public static void Type(string text)
	{
		Input.inputString = text;
		Frames(2);
	}

	// What OnGUI drew in the last frame, then each active object that renders, nearest first.
	public static string Show()
	{
		StringBuilder sb = new StringBuilder("gui:\n");
		foreach (GUIItem i in GUI.drawn)
		{
			sb.Append("  " + i.kind);
			if (i.kind == "toggle") sb.Append(i.on ? " [x]" : " [ ]");
			sb.Append(" \"" + i.text + "\" " + i.rect);
			if (!string.IsNullOrEmpty(i.style)) sb.Append(" " + i.style);
			if (i.font != null) sb.Append(" font=" + i.font);
			if (!i.enabled) sb.Append(" disabled");
			if (i.focused) sb.Append(" focused");
			sb.Append('\n');
		}
		sb.Append("objects:\n");
		Camera cam = Camera.main;
		foreach (GameObject go in Engine.objects.Where(o => o.activeSelf && o.renderer != null).OrderBy(o => o.transform.position.z))
		{
			Renderer r = go.renderer;
			Bounds b = r.bounds;
			Vector3 min = cam.WorldToScreenPoint(b.center - b.size * 0.5f), max = cam.WorldToScreenPoint(b.center + b.size * 0.5f);
			Rect rect = new Rect(min.x, Screen.height - max.y, max.x - min.x, max.y - min.y);
			if (rect.x >= Screen.width || rect.y >= Screen.height || rect.x + rect.width <= 0 || rect.y + rect.height <= 0) continue;
			sb.Append("  " + go.name);
			if (r.material != null)
			{
				Color c = r.material.color;
				sb.Append(" " + r.material.name);
				if (Math.Abs(c.r - 0.5f) < 0.01f && Math.Abs(c.g - 0.5f) < 0.01f && Math.Abs(c.b - 0.5f) < 0.01f) sb.Append(" grey");
				if (c.a < 1) sb.Append(" alpha=" + c.a.ToString("0.00", CultureInfo.InvariantCulture));
			}
			BoxCollider box = go.GetComponent<BoxCollider>();
			if (box != null) sb.Append(box.enabled ? " collider=on" : " collider=off");
			TextMesh text = go.GetComponent<TextMesh>();
			if (text != null) sb.Append(" \"" + text.text + "\"");
			sb.Append(" " + rect + " z=" + go.transform.position.z.ToString(CultureInfo.InvariantCulture) + "\n");
		}
		return sb.ToString();
	}
}
