using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Engine.LevelLoader = Levels.Load;
		Engine.LoadLevel(0);
		Engine.Step(2);
		foreach (GUI.Drawn d in Engine.drawn) System.Console.WriteLine(d);
	}
}
