/*
 * Each test starts a floor with Play.Floor, advances it frame by frame with Engine.Step, and feeds
 * it mouse or touch input. It then reads the outcome from Gadget's static fields, object
 * positions, and the frame's Engine.drawn and Engine.played records. The floor card is drawn and
 * its sound played on the first frame. Bamen stays 9999 for the first 50 frames and becomes 0 (the
 * field) on the 51st, so the input tests step past those 51 frames before pressing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// J05-J09: a floor of the dungeon (level 1) as the example builds it, driven by frames and the mouse.
public class FloorTests
{
	static GameObject Find(string name) { return GameObject.Find(name); }
	static string[] Labels() { return Engine.drawn.Where(d => d.kind == "Label" && d.text != null).Select(d => d.text).ToArray(); }
	/// <summary>
	/// The conversion to Vector2 drops z, so Near and Off compare positions on the field plane
	/// only.
	/// </summary>
	static Vector2 At(string name) { return Find(name).transform.position; }
	static float Off(Vector2 a, Vector2 b) { return Vector3.Distance(a, b); }
	static void Near(Vector2 a, Vector2 b) { Assert.True(Off(a, b) < 1e-4f, a + " is not " + b); }

	/// <summary>
	/// Only presses; the press stays held through later Step calls until Engine.Release.
	/// </summary>
	static void Hold(Vector3 world)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(world);
		Engine.Press(p.x, p.y);
	}

	[Fact]
	public void FloorStartShowsItsCardThenPlays()
	{
		// Both are set to values other than 99, so the check after the first frame shows that the
		// floor start overwrote them.
		Gadget.mojiset[0] = 4;
		Gadget.poti[2] = 1;
		Play.Floor(3);
		Engine.Step();
		Assert.Equal(new[] { "バアルの修練場　第3階層" }, Labels());
		Assert.Equal(("bgm", "koukaon2"), Engine.played.Select(s => (s.source, s.clip)).Single());
		Assert.Equal((99, 99), (Gadget.mojiset[0], Gadget.poti[2]));
		// After 1 + 49 frames the card is still the only label and bamen is still 9999; the next
		// frame switches to 0 and draws nothing.
		Engine.Step(49);
		Assert.Equal(9999, Gadget.bamen);
		Assert.Single(Labels());
		Engine.Step();
		Assert.Equal(0, Gadget.bamen);
		Assert.Empty(Engine.drawn);

		Play.Floor(22);
		Engine.Step();
		Assert.Equal(new[] { "アスタロテ宮殿　第2階層" }, Labels());
		Assert.Equal("koukaon", Engine.played.Single().clip);
		// The second argument, 100 here and 0 by default in the first call, changes which dungeon
		// name floor 1 shows.
		Play.Floor(1, 100);
		Engine.Step();
		Assert.Equal(new[] { "最果ての迷宮　第1階層" }, Labels());
	}

	[Fact]
	public void PlayerStartsOnTheMapsStartCellOrACarvedCell()
	{
		Play.Floor(3);
		Engine.Step();
		LevelGenerator layout = Find("LevelGenerator").GetComponent<LevelGenerator>();
		// The start cell is column 8, row 10 of a grid spaced by box and shifted by (-6, -6.5);
		// with a box of 1 that is (2, 3.5).
		Vector2 start = new Vector2(8 * layout.box - 6, 10 * layout.box - 6.5f);
		Near(start, layout.transform.position);
		Near(start, new Vector2(pyidou.TargetX, pyidou.TargetY));
		// The walk target and the generator sit exactly on the cell, but my_iti may be up to 0.11
		// off it.
		Assert.InRange(Off(start, new Vector2(myitigime.TargetX, myitigime.TargetY)), 0, 0.11f);
		Assert.InRange(Off(start, At("my_iti")), 0, 0.11f);
		Near(At("my_iti"), At("my_sugata"));

		int[][][] floors = new int[2][][];
		for (int seed = 0; seed < 2; seed++)
		{
			Random.source = new System.Random(seed);
			Play.Floor(1, 100);
			Engine.Step();
			layout = Find("LevelGenerator").GetComponent<LevelGenerator>();
			floors[seed] = layout.CellTypes;
			// Inverts the cell formula: row = round((y + 6.5) / box), column = round((x + 6) /
			// box), and the cell there must be of type 0.
			int row = (int)System.Math.Round((pyidou.TargetY + 6.5f) / layout.box), column = (int)System.Math.Round((pyidou.TargetX + 6) / layout.box);
			Assert.Equal(0, layout.CellTypes[row][column]);
		}
		Assert.NotEqual(floors[0].SelectMany(c => c), floors[1].SelectMany(c => c));

		// Only slots 0 and 1 are filled; iriguti is expected to copy the 105 / "deguti" pair into
		// slot 3.
		for (int i = 0; i < 40; i++) Gadget.GadgetSlot1[i] = 0;
		Gadget.GadgetSlot1[0] = 105;
		Gadget.gajye_namae[0] = "deguti";
		Gadget.GadgetSlot1[1] = 7;
		layout.iriguti();
		Assert.Equal((105, "deguti"), (Gadget.GadgetSlot1[3], Gadget.gajye_namae[3]));
	}

	[Fact]
	public void HoldingTheMouseWalksThePlayerThere()
	{
		Play.Floor(3);
		Engine.Step(51);
		Vector3 target = new Vector3(2, At("my_iti").y, 0);
		Gadget.RestFlag = 3;
		Hold(target);
		// For two frames the target stays on the player; on the third it jumps to the held point
		// and Facing becomes 2.
		Engine.Step(2);
		Near(At("my_iti"), At("mokuteki"));
		Engine.Step();
		Near(target, At("mokuteki"));
		Assert.Equal(2, myitigime.Facing);
		Engine.Step();
		Vector2 before = At("my_iti");
		Engine.Step();
		// While held, the player moves 0.1 in x per frame, and my_sugata follows it exactly.
		Near(before + new Vector2(0.1f, 0), At("my_iti"));
		Near(At("my_iti"), At("my_sugata"));
		Engine.Release();
		Engine.Step(60);
		// Sixty frames after release the player has stopped less than 1 unit short of x 2, and the
		// camera has followed to x 0.5–2.
		Assert.InRange(target.x - At("my_iti").x, 0, 1);
		Assert.InRange(At("Main Camera").x, 0.5f, 2);

		// A press at screen point (320, 100) does not move the target; with mojiset[0] at 3, a
		// held point does not move it either.
		Engine.Press(320, 100);
		Engine.Step();
		Near(At("my_iti"), At("mokuteki"));
		Engine.Release();
		Engine.Step();
		Gadget.mojiset[0] = 3;
		Hold(new Vector3(-2, 2, 0));
		Engine.Step(10);
		Near(At("my_iti"), At("mokuteki"));

		Play.Floor(3);
		// A wall tagged "kabe" between the start and x 2 keeps the player at x -1.5 to -0.5 after
		// 100 held frames.
		Levels.Make("kabe", new Vector3(0, -1.5f, 0), typeof(Collider)).tag = "kabe";
		Engine.Step(51);
		Hold(target);
		Engine.Step(100);
		Assert.InRange(At("my_iti").x, -1.5f, -0.5f);
	}

	[Fact]
	public void AClickSelectsTheObjectUnderItInTime()
	{
		Play.Floor(3);
		Levels.Make("hikari");
		GameObject button = Levels.Make("ScreenSwitcher", new Vector3(2, 4, -10), typeof(Collider), typeof(AudioSource), typeof(ScreenSwitcher));
		Engine.Step(51);
		// Selection is set by the tap itself; bamen 1 and the button's sound come on the next
		// frame.
		Play.Tap(button);
		Assert.Equal(button, Gadget.selectedGameObject);
		Engine.Step();
		Assert.Equal(1, Gadget.bamen);
		Assert.Contains(("ScreenSwitcher", "koukaon"), Engine.played.Select(s => (s.source, s.clip)));

		// A tap at (320, 900), away from the button, clears the selection; a touch that begins on
		// the button selects it again.
		Engine.Tap(320, 900);
		Assert.Null(Gadget.selectedGameObject);
		Engine.touches.Add(new Touch(TouchPhase.Began, Play.OnScreen(button)));
		Engine.Step();
		Assert.Equal(button, Gadget.selectedGameObject);
	}

	[Fact]
	public void SpawnerClonesItsTemplateAndABox()
	{
		Play.Floor(24);
		foreach (string t in new[] { "teki04", "teki05", "box003" }) Levels.Make(t, new Vector3(20, 20, 0));
		// Created at z 8, the spawner's enemy clone lands at z 0 and its box clone at z 5, and
		// teki04 is not cloned on floor 24.
		Levels.Make("tekinosyutugen", new Vector3(1, 2, 8), typeof(tekinosyutugen));
		Engine.Step();
		Assert.Equal(new Vector3(1, 2, 0), Find("teki05(Clone)").transform.position);
		Assert.Equal(new Vector3(1, 2, 5), Find("box003(Clone)").transform.position);
		Assert.Null(Find("teki04(Clone)"));
	}
}
