using System.Reflection;
using UnityEngine;

// Builds the scene objects of each level, as the Unity player loads them from the game's
// scenes: names, tags, colliders and the inspector values that the scripts read.
// Art and sound are blank placeholders named after their fields.
public static class Levels
{
	public static void Load(int level)
	{
		if (level == 0) Title();
		if (level == 1) Dungeon();
	}

	// An object with these components; scripts get blank placeholders for their art and sound,
	// a renderer gets a blank material named after the object.
	public static GameObject Make(string name, params System.Type[] components)
	{
		GameObject g = new GameObject(name);
		foreach (System.Type t in components)
		{
			Component c = g.AddComponent(t);
			if (c is Renderer) ((Renderer)c).material = new Material(name);
			if (c is MonoBehaviour) Blank(c);
		}
		return g;
	}

	public static GameObject Make(string name, Vector3 position, params System.Type[] components)
	{
		GameObject g = Make(name, components);
		g.transform.position = position;
		return g;
	}

	static void Blank(Component script)
	{
		foreach (FieldInfo f in script.GetType().GetFields())
		{
			if (f.IsStatic || f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(Material)) f.SetValue(script, new Material(f.Name));
			if (f.FieldType == typeof(Texture2D)) f.SetValue(script, new Texture2D(f.Name));
			if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip(f.Name));
			if (f.FieldType == typeof(GUISkin)) f.SetValue(script, new GUISkin(f.Name));
		}
	}

	// Level 0: the title menu.
	public static void Title()
	{
		Make("Main Camera", new Vector3(0, 0, -100), typeof(Camera)).tag = "MainCamera";
		Make("MainMenu", typeof(AudioSource), typeof(MainMenu), typeof(SaveLoader));
	}

	// Level 1: a floor of the dungeon, as far as it is started and walked. The camera comes
	// first: Gadget's tap pick runs before the other scripts, as the game's execution order has it.
	public static void Dungeon()
	{
		GameObject camera = Make("Main Camera", new Vector3(0, 0, -100), typeof(Camera), typeof(AudioSource), typeof(Gadget));
		camera.tag = "MainCamera";
		camera.GetComponent<Camera>().orthographicSize = 8;
		LevelGenerator layout = Make("LevelGenerator", typeof(LevelGenerator)).GetComponent<LevelGenerator>();
		layout.Width = 20;
		layout.tatehaba = 16;
		layout.box = 0.5f;
		GameObject mokuteki = Make("mokuteki", typeof(FingertipDrag));
		GameObject player = Make("my_iti", typeof(Collider), typeof(Rigidbody), typeof(pyidou));
		player.GetComponent<pyidou>().mokuteki = mokuteki.transform;
		Make("my_sugata", typeof(Renderer), typeof(myitigime));
		Make("PositionFollower", typeof(PositionFollower));
		Make("anten", typeof(anten));
		Make("bgm", typeof(AudioSource), typeof(bgm));
		for (int i = 0; i < 4; i++)
		{
			Make("kabe", new Vector3(-4, -4 + i, 0), typeof(Collider)).tag = "kabe";
			Make("kabe", new Vector3(4, -4 + i, 0), typeof(Collider)).tag = "kabe";
		}
	}
}
