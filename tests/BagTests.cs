using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// J10-J13: letters picked up into the bag, the bag button, the word screen and spelling, on level 1
// with the objects these scripts read added as the scene holds them; driven by frames and taps.
public class BagTests
{
	static readonly System.Type C = typeof(Collider), R = typeof(Rigidbody), A = typeof(AudioSource), V = typeof(Renderer);
	GameObject[] tiles = new GameObject[8], slots = new GameObject[7];

	static GameObject Find(string name) { return GameObject.Find(name); }
	static int Count(string name) { return Engine.objects.Count(g => g.name == name); }
	static Vector2 Shows(int n) { return new Vector2(n % 10 / 10f, n / 10 / 10f); }
	static Vector2 Offset(GameObject g) { return g.renderer.material.GetTextureOffset("_MainTex"); }
	static bool Played(string source) { return Engine.played.Any(s => s.source == source && s.clip == "koukaon"); }
	static void Tap(GameObject g, int then = 1) { Play.Tap(g); Engine.Step(then); }

	// Floor 1 past its title card, an empty bag (the title menu's reset) and the word screen's objects.
	void Field(int kaisou = 1)
	{
		Gadget.itembox = Gadget.RestFlag = Gadget.PuzzleState = 0;
		Play.Floor(kaisou);
		for (int i = 0; i < 50; i++) Gadget.aitm[i] = 99;
		Make("hikari", 0, 0, 0, typeof(tomosibi));
		Make("koukaon04", 0, 0, 0, A, typeof(koukaon04));
		Make("kaban", 0, 0, 0, C, R, A, V, typeof(kaban), typeof(LightTouchTrigger));
		Make("kaban2", 0, 0, 0, V, typeof(kaban2));
		Make("kaban3", 0, 0, 0, V, typeof(kaban3));
		Make("haribote1", 0, 0, 0, V, typeof(haribote1));
		Make("ScreenSwitcher", -1, -7, 0, C, R, A, typeof(ScreenSwitcher));
		Make("waku", -1000, 0, 0, C, R, A, V, typeof(Fingertip));
		Make("con", -1000, 0, 0, V);
		Make("con2", -1000, 0, 0, V);
		Make("pointa", 0, 5.8f, 0, V, typeof(pointa));
		Make("ScreenAnchorFollower", 0, 0, 0, V, typeof(ScreenAnchorFollower));
		Make("gousei", 1, -6, 0, C, R, A, typeof(gousei));
		Make("GadgetInfo", 0, 0, 0, typeof(GadgetInfo));
		for (int n = 0; n < 8; n++)
		{
			tiles[n] = Make("tile" + n, -3.5f + n, -8, 0, C, V, typeof(TilePlacer));
			tiles[n].GetComponent<TilePlacer>().narabi = n;
		}
		for (int i = 0; i < 7; i++)
		{
			slots[i] = Make("moji" + i, -3 + i, 6, 0, V, typeof(DigitDisplay));
			slots[i].GetComponent<DigitDisplay>().Index = i;
		}
		Make("TileRemover", -4.5f, -6.5f, -30, C, R, A, typeof(TileRemover));
		Make("GameResetter", -3, -6.5f, -30, C, R, A, typeof(GameResetter));
		Engine.Step(52);
		Assert.Equal(0, Gadget.bamen);
	}

	// A pickup laid on the player's body.
	static GameObject Pickup(System.Type script, float z = 0)
	{
		Vector3 p = Find("my_iti").transform.position;
		return Make(script.Name, p.x, p.y, z, C, A, V, script);
	}

	[Fact]
	public void PlayerOnAKakeraBagsItsLetter()
	{
		Field();
		GameObject k = Pickup(typeof(kakera));
		Engine.Step();
		int n = k.GetComponent<kakera>().TileIndex;
		Assert.Equal(Shows(n), Offset(k));
		Engine.Step();
		Assert.Equal(new[] { n, 99 }, Gadget.aitm.Take(2));
		Engine.Step(9);
		Assert.True(k);
		Assert.True(Played("kakera"));
		Engine.Step();
		Assert.False(k);
	}

	[Fact]
	public void WordAndFloorPickupsFillTheNextSlotsAndAFullBagLeavesThemLying()
	{
		Field();
		(Gadget.tukue, Gadget.tukue2, Gadget.tukue3, Gadget.tukue4) = (1, 1, 1, 1);
		Pickup(typeof(kakera2)).GetComponent<kakera2>().KanaId = 13;	// ミ[カ]ン
		Engine.Step(2);
		Pickup(typeof(kakera3), 2);	// floor 1: カギ[モ]
		Engine.Step(2);
		Assert.Equal(new[] { 5, 34, 99 }, Gadget.aitm.Take(3));
		for (int i = 0; i < 32; i++) Gadget.aitm[i] = 7;
		Engine.Step(10);
		Engine.played.Clear();
		GameObject k = Pickup(typeof(kakera));
		Engine.Step(12);
		Assert.True(k);
		Assert.Empty(Engine.played);
		Assert.All(Gadget.aitm.Take(32), a => Assert.Equal(7, a));
		Field(9);
		Pickup(typeof(kakera3), 13);	// floor 9: ワー[プ]
		Engine.Step(2);
		Assert.Equal(72, Gadget.aitm[0]);
	}

	[Fact]
	public void BagButtonOpensTheBagAndRestsTheDrag()
	{
		Field();
		GameObject kaban = Find("kaban");
		Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(48, 51, 0)).x, kaban.transform.position.x);
		Tap(kaban);
		Assert.Equal((1, 30), (Gadget.itembox, Gadget.RestFlag));
		Assert.True(Played("kaban"));
		GameObject flash = Find("hikari(Clone)");
		Engine.Step(2);
		Assert.True(flash);
		Engine.Step();
		Assert.False(flash);
		Assert.Equal((-1000f, -100f), (kaban.transform.position.x, Find("kaban3").transform.position.x));
		Engine.Step(26);
		Assert.Equal(1, Gadget.RestFlag);
		Engine.Step();
		Assert.Equal(0, Gadget.RestFlag);
	}

	static GameObject Key(int code) { return Engine.objects.Single(g => g.name == "waku(Clone)" && g.GetComponent<Fingertip>().CellCode == code); }
	static float PointaX() { return Find("pointa").transform.position.x; }

	[Fact]
	public void WordScreenLaysKeysMovesThePointerAndGouseiClosesIt()
	{
		Field();
		Make("GridSpawner", 0, 0, 0, typeof(GridSpawner));
		(Gadget.houbi, pointa.pointo, Gadget.gajye_setumei[0], Gadget.gajye_cost[0]) = (0, 0, "炎", 3);
		for (int i = 0; i < 7; i++) Gadget.namae[i] = i < 3 ? "ホノオ"[i].ToString() : "";
		Tap(Find("ScreenSwitcher"));
		Assert.Equal(3, Gadget.bamen);
		Assert.True(Played("ScreenSwitcher"));
		Engine.Step();
		int[] codes = Enumerable.Range(0, 77).Select(c => c == 36 || c == 38 || c == 49 ? -100 : c).OrderBy(c => c).ToArray();
		Assert.Equal(codes, Engine.objects.Where(g => g.name == "waku(Clone)").Select(g => g.GetComponent<Fingertip>().CellCode).OrderBy(c => c));
		Assert.Contains("[ホノオ]のガジェットを練成した！", Engine.drawn.Select(d => d.text));
		Assert.Contains("炎\n使用回数3回。", Engine.drawn.Select(d => d.text));
		Tap(Key(12), 2);
		Assert.Equal((1, 12, -2.5f), (pointa.pointo, pointa.erabu, PointaX()));
		Tap(Key(75), 2);
		Assert.Equal((0, 99, -3.5f), (pointa.pointo, pointa.erabu, PointaX()));
		int cons = Count("con(Clone)");
		Tap(Find("gousei"));
		Assert.Equal(2, Gadget.bamen);
		Assert.Equal((cons + 1, cons + 1, 0), (Count("con(Clone)"), Count("con2(Clone)"), Count("waku(Clone)")));
	}

	[Fact]
	public void PointerStopsAtSevenAndKey75AtZero()
	{
		Field();
		Make("GridSpawner", 0, 0, 0, typeof(GridSpawner));
		Tap(Find("ScreenSwitcher"), 2);
		pointa.pointo = 6;
		Tap(Key(0));
		Tap(Key(1), 2);
		Assert.Equal((7, 2.5f), (pointa.pointo, PointaX()));
		pointa.pointo = 0;
		Tap(Key(75));
		Assert.Equal(0, pointa.pointo);
	}

	int[] Word() { return Gadget.mojiset.Take(7).ToArray(); }

	// Letters in bag slots 0..7 and the tiles showing them.
	void Bag(int kaisou = 1)
	{
		Field(kaisou);
		int[] letters = { 5, 24, 10, 29, 31, 47, 12, 40 };
		letters.CopyTo(Gadget.aitm, 0);
		Engine.Step();
	}

	[Fact]
	public void TappedTilesSpellTheWordOnce()
	{
		Bag();
		Tap(tiles[0]);
		Tap(tiles[1], 2);
		Assert.Equal(new[] { 5, 24, 99, 99, 99, 99, 99 }, Word());
		Assert.Equal(Shows(24), Offset(slots[1]));
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), tiles[0].renderer.material.color);
		Assert.True(Played("koukaon04(Clone)"));
		Engine.Step(20);
		Tap(tiles[0]);
		Assert.Equal(99, Gadget.mojiset[2]);
	}

	[Fact]
	public void EighthLetterReplacesTheLastBackspaceFreesItAndResetDropsUsedLetters()
	{
		Bag();
		for (int n = 0; n < 8; n++) Tap(tiles[n]);
		Assert.Equal(new[] { 5, 24, 10, 29, 31, 47, 40 }, Word());
		Assert.Equal((99, 6), (Gadget.poti[6], Gadget.poti[7]));
		Tap(Find("TileRemover"));
		Assert.Equal(new[] { 5, 24, 10, 29, 31, 47, 99 }, Word());
		Assert.Equal(99, Gadget.poti[7]);
		Assert.True(Played("TileRemover"));
		Tap(Find("GameResetter"));
		Assert.All(Word(), m => Assert.Equal(99, m));
		Assert.Equal(new[] { 99, 99, 99, 99, 99, 99, 12, 40 }, Gadget.aitm.Take(8));
		Assert.Equal(0, Gadget.bamen);
		Pickup(typeof(kakera3), 2);	// floor 1: カギ[モ], into the dropped slot 0
		Engine.Step(2);
		Tap(tiles[0]);
		Assert.Equal(34, Gadget.mojiset[0]);
	}

	[Fact]
	public void BackspaceOnALaterFloorFreesThatFloorsTiles()
	{
		Bag();
		for (int n = 0; n < 4; n++) Tap(tiles[n]);
		Bag(2);
		Tap(tiles[5]);
		Tap(tiles[6], 20);
		Tap(Find("TileRemover"), 10);
		Tap(Find("TileRemover"));
		Assert.Equal((99, 99), (Gadget.poti[5], Gadget.poti[6]));
		Tap(tiles[6]);
		Tap(tiles[5]);
		Assert.Equal(new[] { 12, 47, 99 }, Word().Take(3));
	}
}
