/*
 * Holds this component's state as fields only: numbers, a texture and a GUI skin that Unity can
 * show in the Inspector and save, plus grid arrays that stay null until something assigns them.
 */
using UnityEngine;

[System.Serializable]
public partial class LevelGenerator : MonoBehaviour {

/// <summary>
/// These initializers apply only to a newly added component. A value saved in the scene or prefab
/// replaces them on load.
/// </summary>
public int Rank=10;
	public int RollRight=10;
	/// <summary>
	/// Unity saves neither private fields nor jagged arrays, so each int[][] here starts null in
	/// every instance.
	/// </summary>
	int[][]  yobimap;
	int[][]  tesmap;
	public int PuzzleCount;
	public int rasuto;
	int[][]  pazumap11;
	int[][]  pazumap12;
	int[][]  pazumap01;
	int[][]  pazumap02;
	int[][]  pazumap03;
	int[][]  pazumap04;
	int[][]  pazumap05;
	int[][]  pazumap06;
	int[][]  pazumap07;
	int[][]  pazumap08;
	int[][]  pazumap09;
	int[][]  pazumap10;

	int[][]  rasutomap;
	public int wakaremiti;
	public float box=0.25f;

	int[][] mapmati;
	int[][] mapmati2;
	int[][] mapmati3;
	int[][] mapmati4;
	int[][] mapmati5;
	int[][] mapmati6;
	int[][] mapmati7;
	int[][] mapmati8;
	int[][] mapmati9;
	int[][] mapmati10;
	int[][] stitenmap1;
	int[][] stitenmap2;
	int[][] stitenmap3;
	int[][] stitenmap4;
	int[][] stitenmap5;
	int[][] stitenmap6;
	int[][] stitenmap7;
	int[][] stitenmap8;


	int[][] sirenmap1;
	int[][] sirenmap2;
	int[][] sirenmap3;
	int[][] sirenmap4;
	int[][] sirenmap5;
	int[][] sirenmap6;
	int[][] sirenmap7;
	int[][] sirenmap8;
	/// <summary>
	/// Though public, these jagged arrays are not serialized. Indexing them before assignment
	/// throws NullReferenceException.
	/// </summary>
	public int[][] CellTypes;
	public int[][] Belts;
	int[][] kazari;
	public int Width;
	public int tatehaba;
	public int kime;
	public int moai;
	public int SwapCount;
	public int gentei;
	public int mikan;
	public int ItemCount;
	public int FixedCount;
	/// <summary>
	/// Stays null unless set in the Inspector or by code.
	/// </summary>
	public Texture2D Picture;
	public GUISkin mainmenuSkin;
	public int Misses;
	public int Steps;
	public int Lines;
	public int Points;
	public int Bombs;
	public int Keys;
	public int Attempts;
	public int Falls;
	public int Drops;
	public int Jumps;
	public int Holes;
	public int Items;
	public int OffsetX;
	public int OffsetY;
	public int Lives;
	public int Coins;
	public int Obstacles;
	public int Quakes;
	public int RandomRoll;
	public int Turns;
	public int Units;
	public int Visits;
	public int Wins;
	public int Errors;
}
