using System.IO;
using UnityEngine;

// Plays the Unity player's part for the tests: a fresh level built by the example's Levels.
public static class Play
{
	/// <summary>
	/// One file shared by every test; the title tests delete it so each starts with no save.
	/// </summary>
	public static readonly string Prefs = Path.Combine(Path.GetTempPath(), "kotoba-tests.prefs");

	public static void Level(int level)
	{
		Engine.Reset();
		Engine.SetScreen(640, 960);
		Engine.prefsPath = Prefs;
		Engine.LevelLoader = Levels.Load;
		Engine.LoadLevel(level);
	}

	// Level 1 on a floor chosen as the title menu chooses it.
	public static void Floor(int kaisou, int eria = 0)
	{
		Gadget.kaisou = kaisou;
		Gadget.eria = eria;
		// These are the values the title menu sets when a floor is picked, as the title tests
		// assert.
		Gadget.bamen = 9999;
		Gadget.yarareta = 0;
		Level(1);
	}

	// An object made by the example's Levels.Make, at a world point.
	public static GameObject Make(string name, float x, float y, float z, params System.Type[] components)
	{
		return Levels.Make(name, new Vector3(x, y, z), components);
	}

	public static Vector3 OnScreen(GameObject g) { return Camera.main.WorldToScreenPoint(g.transform.position); }

	// A one-frame mouse tap on the object, where the camera shows it.
	public static void Tap(GameObject g)
	{
		Vector3 p = OnScreen(g);
		Engine.Tap(p.x, p.y);
	}
}
