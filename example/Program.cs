using System;
using UnityEngine;

// The start: plays the Unity player's part. It builds the title (level 0) and reads commands
// from standard input, one a line, until quit or the end of input (see README.md).
public static class Program
{
	public static void Main(string[] args)
	{
		Engine.SetScreen(640, 960);
		Engine.prefsPath = "kotoba.prefs";
		Engine.LevelLoader = Levels.Load;
		Engine.LoadLevel(0);
		Engine.Step();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line == "quit") break;
			if (line != "" && !Run(line)) Console.WriteLine("? cannot read \"" + line + "\": try click TEXT, tap X Y, hold X Y N, step N, print, quit");
		}
	}

	static bool Run(string line)
	{
		if (line.StartsWith("click "))
		{
			string text = line.Substring(6).Trim();
			if (Engine.ClickButton(text)) Engine.Step(2);
			else Console.WriteLine("? no button \"" + text + "\" in the last frame");
			return true;
		}
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int[] n = new int[w.Length - 1];
		for (int i = 1; i < w.Length; i++) if (!int.TryParse(w[i], out n[i - 1])) return false;
		if (w[0] == "step" && n.Length < 2) Engine.Step(n.Length == 1 ? n[0] : 1);
		else if (w[0] == "tap" && n.Length == 2) Engine.Tap(n[0], n[1]);
		else if (w[0] == "hold" && n.Length == 3) { Engine.Press(n[0], n[1]); Engine.Step(n[2]); Engine.Release(); }
		else if (w[0] == "print" && n.Length == 0) Print();
		else return false;
		return true;
	}

	// What the GUI drew in the last frame, the sounds played since the last print, where the player is.
	static void Print()
	{
		if (Engine.drawn.Count == 0) Console.WriteLine("(the GUI drew nothing)");
		foreach (GUI.Drawn d in Engine.drawn) Console.WriteLine(d);
		foreach (Sound s in Engine.played) Console.WriteLine("sound " + s);
		Engine.played.Clear();
		foreach (string name in new[] { "my_iti", "mokuteki", "my_sugata" })
		{
			GameObject g = GameObject.Find(name);
			if (g) Console.WriteLine(name + " " + g.transform.position + ", on screen " + (Vector2)Camera.main.WorldToScreenPoint(g.transform.position));
		}
	}
}
