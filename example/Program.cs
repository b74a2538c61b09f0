using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Engine.LevelLoader = Levels.Load;
		Gadget.kaisou = 3; Gadget.eria = 0; Gadget.bamen = 9999;
		Engine.LoadLevel(1);
		Engine.Step(2);
		foreach (GUI.Drawn d in Engine.drawn) System.Console.WriteLine(d);
		foreach (Sound s in Engine.played) System.Console.WriteLine(s);
		foreach (string n in new[]{"my_iti","mokuteki","my_sugata","Main Camera","LevelGenerator"}) System.Console.WriteLine(n + " " + GameObject.Find(n).transform.position);
		Engine.Step(60);
		System.Console.WriteLine("bamen " + Gadget.bamen + " drawn " + Engine.drawn.Count);
		Engine.Press(320, 700);
		Engine.Step(60);
		foreach (string n in new[]{"my_iti","mokuteki","my_sugata","Main Camera"}) System.Console.WriteLine(n + " " + GameObject.Find(n).transform.position);
		Engine.Step(60);
		foreach (string n in new[]{"my_iti","mokuteki","my_sugata","Main Camera"}) System.Console.WriteLine(n + " " + GameObject.Find(n).transform.position);
	}
}
