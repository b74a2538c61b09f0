/*
 * These tests use a gadget on level 1's field. Field builds the floor and the templates the
 * scripts clone, and Arm writes the static values the gadget menu would leave. A Fingertip2 tile
 * whose Mode equals Gadget.UseMode fires on a tap only when bamen is 9 and uses remain. It then
 * plays a sound, spends a use, clones its effect and is destroyed 20 frames later, after which
 * bamen returns to 0. Wall sensors, the box-clearing event and the effect spawners on Gadget are
 * checked against the same templates.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// J21: a gadget used on the field of level 1. The gadget menu is not in this code: its values are set here.
public class GadgetUseTests
{

	// The templates the scripts clone, off the camera's view as in the scene.
	static GameObject T(string name, params System.Type[] c) { return Make(name, 100, 100, 0, c); }

	static void Field(int eria = 0)
	{
		Play.Floor(1, eria);
		System.Type R = typeof(Renderer), A = typeof(AudioSource), C = typeof(Collider);
		T("bom", R, A, typeof(GrowAndFade));
		T("bom2", R, typeof(ShrinkAndDestroy));
		T("aketakagi", R, typeof(aketakagi));
		foreach (string b in new[] { "box003", "box045", "box104", "box105" }) T(b, R);
		foreach (string b in new[] { "box002", "box054" }) T(b, C, R, typeof(DoorBox));
		T("teki101", C, R).tag = "teki";
		// The mono templates are themselves mode-8 tiles tagged "mono".
		foreach (string m in new[] { "mono05", "mono09", "mono13" }) Tile(m, 8, 100, 100).tag = "mono";
		T("kirakira", R, A, typeof(kirakirakesu));
		T("kirakira2", R, typeof(sugukieru));
		T("kirakira3", R, A, typeof(kira3), typeof(sugukieru2));
		T("kirakira4", R, A, typeof(kira4));
		T("dame1", R, typeof(dame1));
		T("dame10", R, typeof(dame10));
		T("dame100", R, typeof(dame100));
		T("yarare", R);
		// One frame lets the floor start, and its card sound is then cleared so Engine.played
		// holds only the test's own sounds.
		Engine.Step();
		Engine.played.Clear();
		Arm(9, 1, 0, 2);
	}

	// The gadget menu's output: bamen, the gadget's kind (UseMode), its slot (UseSlot = 3), mahou, uses left.
	static void Arm(int bamen, int useMode, int mahou, int uses)
	{
		Gadget.bamen = bamen;
		Gadget.UseMode = useMode;
		Gadget.UseSlot = 3;
		Gadget.mahou = mahou;
		// Uses left for slot 3; a count of 9999 is not spent.
		Gadget.gajye_cost[3] = uses;
	}

	// A target tile (Fingertip2) at z 0, tappable from the camera.
	static GameObject Tile(string name, int mode, float x, float y)
	{
		GameObject t = Make(name, x, y, 0, typeof(Collider), typeof(AudioSource), typeof(Fingertip2));
		t.GetComponent<Fingertip2>().Mode = mode;
		return t;
	}

	static GameObject[] Clones(string name) { return Engine.objects.Where(g => g.name == name + "(Clone)").ToArray(); }
	static GameObject Clone(string name) { return Clones(name).Single(); }
	static void At(string name, float x, float y, float z) { At(Clone(name), x, y, z); }
	static void At(GameObject g, float x, float y, float z)
	{
		// Positions match within 0.001 in all three axes, so z is checked too.
		Assert.True(Vector3.Distance(g.transform.position, new Vector3(x, y, z)) < 0.001f, g.name + " at " + g.transform.position);
	}

	static void Fire(GameObject tile)
	{
		Play.Tap(tile);
		Engine.Step(20);
		// A destroyed object compares equal to null through Unity's overloaded ==.
		Assert.True(tile == null);
	}

	[Fact]
	public void TappedTileFiresItsGadgetAndSpendsAUse()
	{
		Field();
		Arm(9, 3, 0, 2);
		GameObject tile = Tile("yuka", 3, 2, 2);
		Engine.Step();
		Play.Tap(tile);
		// The tile still exists after 19 frames and is gone on the 20th, leaving box003 at its x
		// and y at z 5; bamen returns to 0 and uses go from 2 to 1.
		Engine.Step(19);
		Assert.True(tile);
		Engine.Step();
		Assert.True(tile == null);
		At("box003", 2, 2, 5);
		Assert.Equal((0, 1), (Gadget.bamen, Gadget.gajye_cost[3]));
	}

	[Fact]
	public void ArmingNeedsTheGadgetsModeAndAUseLeft()
	{
		Field();
		GameObject one = Tile("yuka1", 1, 2, 2), two = Tile("yuka2", 2, -2, 2);
		// Two refusals follow: no uses left, then a mode-2 tile while UseMode is 1. Neither
		// clones, plays, spends or changes bamen.
		Arm(9, 1, 0, 0);
		Engine.Step();
		Play.Tap(one);
		Engine.Step();
		Arm(9, 1, 0, 2);
		Play.Tap(two);
		Engine.Step();
		Assert.Empty(Clones("bom"));
		Assert.Empty(Engine.played);
		Assert.Equal((9, 2), (Gadget.bamen, Gadget.gajye_cost[3]));

		// A match plays "koukaon" from the tile and puts bom at z -40; bamen becomes 10 within the
		// frame and uses drop to 1.
		Play.Tap(one);
		Engine.Step();
		Assert.Equal(("yuka1", "koukaon"), (Engine.played.Single().source, Engine.played.Single().clip));
		At("bom", 2, 2, -40);
		Assert.Equal((10, 1), (Gadget.bamen, Gadget.gajye_cost[3]));

		Arm(9, 2, 0, 9999);
		Play.Tap(two);
		Engine.Step();
		Assert.Equal((10, 9999), (Gadget.bamen, Gadget.gajye_cost[3]));
	}

	[Fact]
	public void EachModeFiresItsEffectAndRemovesTheTile()
	{
		Field();
		Arm(9, 4, 0, 5);
		GameObject mono11 = Tile("mono11", 4, 2, 2);	// the template that the scripts clone stays, and fires once
		Play.Tap(mono11);
		Engine.Step(25);
		Assert.True(mono11);
		Assert.Equal((1, 1), (Clones("bom").Length, Clones("bom2").Length));

		// Mode 7 with mahou 201 leaves box054 at the tile at z 1 and sets doac to 1.
		Arm(9, 7, 201, 5);
		Fire(Tile("yuka7", 7, 2, 2));
		At("box054", 2, 2, 1);
		Assert.Equal((0, 1), (Gadget.bamen, Gadget.doac));

		Arm(9, 8, 0, 5);
		// A clone of the mode-8 template is replaced by mono13 at its spot.
		Fire((GameObject)Object.Instantiate(GameObject.Find("mono05"), new Vector3(-2, 2, 0), Quaternion.identity));
		At("mono13", -2, 2, 0);
		Assert.Equal(0, Gadget.bamen);

		Arm(9, 5, 1, 5);
		Vector3 p = GameObject.Find("my_iti").transform.position;
		// With mahou 1, a tile one unit from the player on each axis is refused: it stays, bamen
		// stays 9, and no use is spent. A farther tile spawns teki101 there.
		GameObject near = Tile("chikai", 5, p.x + 1, p.y + 1);
		Play.Tap(near);
		Engine.Step(20);
		Assert.True(near);
		Assert.Equal((9, 5), (Gadget.bamen, Gadget.gajye_cost[3]));
		Fire(Tile("yuka5", 5, 3, 2));
		At("teki101", 3, 2, 0);
		Assert.Equal(0, Gadget.bamen);

		// With mahou 0, mode 5 instead moves the player's three objects onto the tile and leaves
		// box105 there.
		Arm(9, 5, 0, 5);
		Fire(Tile("yuka5", 5, -3, 3));
		foreach (string m in new[] { "my_iti", "mokuteki", "my_sugata" })
			Assert.Equal((-3f, 3f), (GameObject.Find(m).transform.position.x, GameObject.Find(m).transform.position.y));
		At("box105", -3, 3, 0);
		Assert.Equal(0, Gadget.bamen);

		Arm(9, 1, 0, 5);
		Fire(Tile("yuka1", 1, 0, 3));
		GameObject ake = Clone("aketakagi");
		// The aketakagi clone fades at 0.1 above the tile at z -10 while bamen is 10, and is gone
		// with bamen 0 after 40 frames.
		Engine.Step(10);
		Assert.Equal(10, Gadget.bamen);
		Assert.True(ake.renderer.material.color.a < 1);
		At(ake, 0, 3.1f, -10);
		Engine.Step(30);
		Assert.True(ake == null);
		Assert.Equal(0, Gadget.bamen);
	}

	static GameObject Ring(int kata, float x, float y)
	{
		// A ring sits at z -1, in front of the tiles, and its kata is the mode it answers to.
		GameObject r = Make("waku", x, y, -1, typeof(Renderer), typeof(WallSensor));
		r.GetComponent<WallSensor>().kata = kata;
		return r;
	}

	[Fact]
	public void AWallUnderTheRingOrTileBlocksTheGadget()
	{
		Field();
		GameObject wall = Make("kabe", -2, 2, 0, typeof(Collider));
		wall.tag = "kabe";
		wall.transform.localScale = new Vector3(1, 1, 0);
		// Rings 0 and 1 answer to mode 7; ring 1 is over the wall, and ring 2 answers to mode 1.
		GameObject[] rings = { Ring(7, 2, 2), Ring(7, -2, 2), Ring(1, 0, 3) };
		GameObject tile = Tile("yuka", 7, -2, 2);
		Arm(9, 7, 201, 2);
		Play.Tap(tile);
		Engine.Step(20);
		Assert.True(tile);
		Assert.Equal(9, Gadget.bamen);
		// While armed, only ring 0, the matching ring off the wall, shows mate_no01; the tile on
		// the wall does not fire. Once bamen is 0, ring 0 goes back to mate_no02.
		Assert.Equal(new[] { "mate_no01", "mate_no02", "mate_no02" }, rings.Select(r => r.renderer.material.name));
		Gadget.bamen = 0;
		Engine.Step();
		Assert.Equal("mate_no02", rings[0].renderer.material.name);
	}

	[Fact]
	public void TheEventClearsBoxesWithSparklesButBox046()
	{
		Field(100);
		GameObject box = Make("box010", 1, 1, 0, typeof(SparkleOnDestroy)), keep = Make("box046", -1, 1, 0, typeof(SparkleOnDestroy));
		Gadget.EventState = 1;
		// The event clears boxes only while eria is 100: box010 leaves sparkles at its x and y at
		// z -39, and box046 stays.
		Gadget.eria = 0;
		Engine.Step();
		Assert.True(box);
		Gadget.eria = 100;
		Engine.Step();
		Assert.True(box == null);
		Assert.True(keep);
		At("kirakira", 1, 1, -39);
		At("kirakira2", 1, 1, -39);
	}

	[Fact]
	public void EffectsAppearAtThePlayerAndGo()
	{
		Field();
		GameObject.Find("my_sugata").transform.position = new Vector3(1, 2, 0);
		// Sparkles appear at my_sugata at z -20. Damage digits appear at z -50, at x offsets of
		// 0.5, 0 and -0.5 and 0.2 lower. The hit effect appears at batorumyugoki's position.
		batorumyugoki.PositionX = -1;
		batorumyugoki.PositionY = 3;
		Engine.Step();
		Gadget g = Camera.main.GetComponent<Gadget>();
		g.SpawnSparkles(); g.SpawnSparkle3(); g.SpawnSparkle4(); g.SpawnDamage1(); g.SpawnDamage10(); g.SpawnDamage100(); g.SpawnHitEffect();
		foreach (string k in new[] { "kirakira", "kirakira2", "kirakira3", "kirakira4" }) At(k, 1, 2, -20);
		At("dame1", 0.5f, 1.8f, -50);
		At("dame10", 0, 1.8f, -50);
		At("dame100", -0.5f, 1.8f, -50);
		At("yarare", -1, 3, -50);
		// After 60 frames three of the sparkles have played and each clone still exists; one frame
		// later all are gone while the templates stay.
		Engine.Step(60);
		Assert.Equal(new[] { "kirakira(Clone)", "kirakira3(Clone)", "kirakira4(Clone)" }, Engine.played.Select(p => p.source));
		Assert.Equal(4, new[] { "kirakira", "kirakira2", "kirakira3", "kirakira4" }.Count(k => Clones(k).Length == 1));
		Engine.Step();
		Assert.Equal(4, new[] { "kirakira", "kirakira2", "kirakira3", "kirakira4" }.Count(k => Clones(k).Length == 0 && GameObject.Find(k)));

		Arm(9, 2, 0, 2);
		Fire(Tile("yuka", 2, 2, 2));
		GameObject bom = Clone("bom"), bom2 = Clone("bom2");
		Engine.Step(10);
		// Ten frames in, bom has grown past 1.5 and begun to fade, and bom2 has shrunk below 0.9;
		// 40 frames later both clones are gone.
		Assert.True(bom.transform.localScale.x > 1.5f && bom.renderer.material.color.a < 1);
		Assert.True(bom2.transform.localScale.x < 0.9f);
		Engine.Step(40);
		Assert.True(bom == null && bom2 == null);
		Assert.True(GameObject.Find("bom") && GameObject.Find("bom2"));
	}
}
