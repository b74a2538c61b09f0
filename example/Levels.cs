using UnityEngine;

// Builds the scene objects of each level, as the Unity player loads them from the game's
// scenes: names, tags, colliders and the inspector values that the scripts read.
// Art and sound are blank placeholders named after their fields.
public static class Levels
{
	public static void Load(int level)
	{
		if (level == 0) Title();
	}

	public static GameObject Make(string name, params System.Type[] scripts)
	{
		GameObject g = new GameObject(name);
		foreach (System.Type t in scripts) g.AddComponent(t);
		return g;
	}

	// Level 0: the title menu.
	public static void Title()
	{
		GameObject menu = Make("MainMenu", typeof(AudioSource), typeof(MainMenu), typeof(SaveLoader));
		MainMenu m = menu.GetComponent<MainMenu>();
		m.mainmenuSkin = new GUISkin("mainmenuSkin");
		m.mainmenuSkin2 = new GUISkin("mainmenuSkin2");
		m.koukaon = new AudioClip("koukaon");
	}
}
