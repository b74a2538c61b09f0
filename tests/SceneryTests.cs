/*
 * Each test loads a level through Play, builds the objects it needs with Levels.Make, then
 * advances the engine frame by frame with Engine.Step and checks transforms, texture offsets,
 * drawn labels, played sounds and the loaded level. Statics such as the Gadget fields,
 * MainMenu.PageIndex and myitigime.Facing live on between tests, so some tests put them back at
 * the end. The assembly attribute in TitleTests runs the tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// J04, J25-J28: the story screen on level 0; the stairs prompt, the overlays, the curse looks and the
// scenery on level 1, with the objects their scripts read made as the scene holds them.
public class SceneryTests
{
	static GameObject Make(string name, params Type[] c) { return Levels.Make(name, c); }
	static Vector2 Offset(GameObject g) { return g.renderer.material.GetTextureOffset("_MainTex"); }
	/// <summary>
	/// Label draws with null text are dropped, so only labels that carry text count in the overlay
	/// checks.
	/// </summary>
	static string[] Labels() { return Engine.drawn.Where(d => d.kind == "Label" && d.text != null).Select(d => d.text).ToArray(); }
	/// <summary>
	/// Story reads the last drawn item of any kind, so the story screen must draw its text last in
	/// the frame.
	/// </summary>
	static string Story() { return Engine.drawn.Last().text; }

	static void At(float x, float y, GameObject g)
	{
		Vector3 p = Play.OnScreen(g);
		// Rounding both axes to two decimals lets projected positions equal whole pixel values
		// such as (320, 280).
		Assert.Equal((x, y), ((float)Math.Round(p.x, 2), (float)Math.Round(p.y, 2)));
	}

	// The stairs' own part is not in the repository: it holds komando after pyidou clears it each fixed frame.
	class Komando : MonoBehaviour { public int value; void FixedUpdate() { Gadget.komando = value; } }

	[Fact]
	public void StoryTypesTurnsPagesOnlyWhenWholeAndStartsTheDungeon()
	{
		Play.Level(0);
		// With PageIndex 0 nothing types: after six frames the text is still empty and the sign
		// has not moved.
		MainMenu.PageIndex = 0;
		Make("arasuji", typeof(arasuji));
		GameObject sign = Make("kanban", typeof(kanban));
		Engine.Step(6);
		Assert.Equal("", Story());
		Assert.Equal(0, sign.transform.position.x);
		MainMenu.PageIndex = 1;
		Engine.Step(12);
		Assert.Equal("主は、と", Story());
		Assert.Equal(-1.2f, sign.transform.position.x, 3);
		// A click at (5, 955) while the page is still typing leaves the text unchanged. The same
		// click turns the page only once the whole page is shown.
		Engine.Click(5, 955);
		Engine.Step();
		Assert.Equal("主は、と", Story());
		Engine.Step(200);
		Assert.Equal("主は、とても気まぐれなお方であった。\n新たに世界を造っては、滅ぼしてを繰り返してきた。", Story());
		Engine.Click(5, 955);
		Engine.Step(15);
		Assert.StartsWith("主は、我", Story());
		Engine.Step(200);
		// A moved touch also turns the page, since the text that follows is from a later page.
		Engine.touches.Add(new Touch(TouchPhase.Moved, new Vector2(5, 5)));
		Engine.Step();
		Engine.touches.Clear();
		Engine.Step(200);
		Assert.StartsWith("最後の日を決定付ける", Story());
		Engine.Click(5, 955);
		Engine.Step(200);
		Assert.StartsWith("その全ての楽器を", Story());
		// Level 0 stays loaded through the last page, and the click after it loads level 1.
		Assert.Equal(0, Application.loadedLevel);
		Engine.Click(5, 955);
		Engine.Step();
		Assert.Equal(1, Application.loadedLevel);
		// PageIndex is static, so it is put back for the other tests.
		MainMenu.PageIndex = 0;
	}

	[Fact]
	public void StairsPromptAndPanelsStand200PixelsBelowTheCentreWhileAsked()
	{
		Play.Floor(1);
		GameObject stairs = Make("kaidan", typeof(kaidan));
		GameObject panel = Make("ScreenAnchorFollowerAlt", typeof(ScreenAnchorFollowerAlt));
		GameObject depth = Make("DepthOffsetStart", typeof(DepthOffsetStart));
		Komando komando = Make("komando", typeof(Komando)).GetComponent<Komando>();
		Engine.Step();
		// All three objects share z -50 on the first frame. Before any prompt, the stairs wait at
		// (-100, -100) and the panel at the origin.
		Assert.Equal(-50, depth.transform.position.z);
		Assert.Equal(new Vector3(-100, -100, -50), stairs.transform.position);
		Assert.Equal(new Vector3(0, 0, -50), panel.transform.position);
		komando.value = 1;
		Gadget.bamen = 4001;
		Engine.Step();
		// The screen from Play.Level is 640×960, so its centre is (320, 480), and 200 pixels below
		// it is (320, 280).
		At(320, 280, stairs);
		At(320, 280, panel);
		komando.value = 0;
		Gadget.bamen = 0;
		Engine.Step();
		// Clearing komando and bamen sends both objects to (-100, -100, -50), including the panel,
		// which had started at the origin.
		Assert.Equal(new Vector3(-100, -100, -50), stairs.transform.position);
		Assert.Equal(new Vector3(-100, -100, -50), panel.transform.position);
	}

	[Fact]
	public void OverlaysShowGameOverTheFloorCardAndMissionComplete()
	{
		Play.Floor(1);
		// With bamen 599, level 1 still stands after 200 frames, and the next frame returns to the
		// title.
		Gadget.bamen = 599;
		Engine.Step(200);
		Assert.Contains("G A M E   O V E R", Labels());
		Assert.Equal(1, Application.loadedLevel);
		Engine.Step();
		Assert.Equal(0, Application.loadedLevel);
		// Each floor and area pair picks its own card text. Floor 11 on area 0 shows the
		// completion text instead of a floor name.
		foreach (var (kaisou, eria, card) in new[] { (3, 0, "バアルの修練場　第3階層"), (11, 0, "Mission Complete!"), (23, 0, "アスタロテ宮殿　第3階層"), (2, 100, "最果ての迷宮　第2階層") })
		{
			Play.Floor(kaisou, eria);
			Gadget.bamen = 7777;
			Engine.Step();
			Assert.Contains(card, Labels());
		}
		// Counting the loop's own step, level 0 loads on the 201st frame after bamen is set to
		// 7777.
		Engine.Step(199);
		Assert.Equal(1, Application.loadedLevel);
		Engine.Step();
		Assert.Equal(0, Application.loadedLevel);
		Play.Floor(3);
		Gadget.bamen = 7777;
		Gadget.yarareta = 1;
		Engine.Step();
		// With yarareta 1, no card is drawn at all.
		Assert.Empty(Labels());
		Gadget.bamen = 1009;
		Engine.Step(300);
		// Bamen 1009 shows only the completion label, and level 1 is still loaded 300 frames
		// later.
		Assert.Equal(new[] { "Mission Complete!" }, Labels());
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void CursesPickTheirOwnLooksAndTheFloorItsMaterial()
	{
		Play.Floor(1);
		// my_sugata already exists in the loaded level, so it is found rather than made.
		GameObject body = GameObject.Find("my_sugata");
		GameObject deco = Make("kazarituke", typeof(Renderer), typeof(kazarituke));
		GameObject ghost = Levels.Make("RandomScaleJitter2", new Vector3(5, 5, 5), typeof(RandomScaleJitter2));
		GameObject floor = Make("jimen", typeof(Renderer), typeof(jimen));
		Gadget.WaveHeight = 0;
		Engine.Step();
		Assert.Equal(new Vector2(0, .9f), Offset(body));
		// The body's look steps along x by 0.1 every six frames, .1, .2 and back to 0, with y held
		// at .9.
		foreach (float x in new[] { .1f, .2f, 0 })
		{
			Engine.Step(6);
			Assert.Equal(new Vector2(x, .9f), Offset(body));
		}
		Assert.Equal(new Vector3(5, 5, 5), ghost.transform.position);
		myitigime.Facing = 1;
		// Cells holds one (x, y) pair for each curse 0–10. For example, noroi 2 gives (cells[4],
		// cells[5]) = (.1, 0). From 11 on, the look falls back to (0, .7).
		float[] cells = { 0, .7f, 0, .5f, .1f, 0, 0, .1f, .1f, .2f, .2f, .4f, .4f, .4f, .4f, .6f, .4f, .8f, .4f, .1f, .3f, .7f };
		for (int n = 0; n < 22; n++)
		{
			Gadget.noroi = n;
			HashSet<Vector2> looks = new HashSet<Vector2>();
			// Over eighteen frames the set collects every look the decoration takes. Only curse 4
			// cycles it through x .6 to .9, and every other curse shows the single cell (.9, 0).
			for (int i = 0; i < 18; i++) { Engine.Step(); looks.Add(Offset(deco)); }
			Assert.Equal(n < 11 ? new Vector2(cells[2 * n], cells[2 * n + 1]) : new Vector2(0, .7f), Offset(body));
			Assert.Equal(n == 4 ? new[] { .6f, .7f, .8f, .9f }.Select(x => new Vector2(x, .9f)) : new[] { new Vector2(.9f, 0) }, looks.OrderBy(v => v.x));
		}
		// After the curses the ghost sits at the target: y is TargetY + 0.3, z is 0 and x is
		// within 0.02. Both scale axes are negative, near -1.
		Assert.Equal((myitigime.TargetY + 0.3f, 0), (ghost.transform.position.y, ghost.transform.position.z));
		Assert.InRange(ghost.transform.position.x - myitigime.TargetX, -0.02f, 0.02f);
		Assert.InRange(ghost.transform.localScale.x, -1.1f, -0.9f);
		Assert.InRange(ghost.transform.localScale.y, -1.1f, -0.9f);
		for (int y = 0; y < 3; y++)
		{
			Gadget.yukasita = y;
			Engine.Step();
			// yukasita 0, 1 and 2 give the floor the materials mate_no01, mate_no02 and mate_no03.
			Assert.Equal("mate_no0" + (y + 1), floor.renderer.material.name);
		}
		Gadget.yukasita = Gadget.noroi = 0;
	}

	[Fact]
	public void SceneryFlickersWithinItsRangesAndOneShotsGo()
	{
		Play.Floor(1);
		// Seed 9 makes the random flicker the same on every run.
		UnityEngine.Random.source = new System.Random(9);
		GameObject fire = Make("honoo", typeof(Renderer), typeof(honoo));
		GameObject sway = Make("yuragi", typeof(yuragi));
		GameObject jitter = Make("RandomScaleJitter", typeof(RandomScaleJitter));
		GameObject digit = Levels.Make("DigitTile", new Vector3(1, 1, 5), typeof(Renderer), typeof(DigitTile));
		GameObject[] sounds = { Make("koukaon01", typeof(AudioSource), typeof(koukaon01)), Make("koukaon03", typeof(AudioSource), typeof(koukaon03)), Make("koukaon04", typeof(AudioSource), typeof(koukaon04)) };
		GameObject image = Make("baazanzou", typeof(Afterimage));
		GameObject rise = Make("rosia", typeof(rosiaugoki));
		Engine.Step();
		// The sound objects made directly play nothing on their first frame.
		Assert.DoesNotContain(Engine.played, s => s.source.StartsWith("koukaon0"));
		Assert.Equal(new Vector2(0, .5f), Offset(fire));
		// The digit tile moves from z 5 to z 0 and flips x and y.
		Assert.Equal((new Vector3(1, 1, 0), new Vector3(-1, -1, 1)), (digit.transform.position, digit.transform.localScale));
		Assert.Equal(0.1f, rise.transform.position.y, 4);
		// Indices 0–2 are the sound clones and index 3 is the afterimage clone.
		GameObject[] clones = sounds.Append(image).Select(g => Object.Instantiate(g, Vector3.zero, Quaternion.identity)).ToArray();
		HashSet<Vector2> fires = new HashSet<Vector2>(), digits = new HashSet<Vector2>();
		HashSet<Vector3> sways = new HashSet<Vector3>();
		for (int i = 1; i <= 201; i++)
		{
			Engine.Step();
			fires.Add(Offset(fire));
			digits.Add(Offset(digit));
			sways.Add(sway.transform.localScale);
			Vector3 j = jitter.transform.localScale;
			Assert.Equal(j.x, j.y);
			Assert.InRange(j.x, 0.9f, 1.1f);
			// A destroyed Object converts to false, so the afterimage clone lasts 50 frames and
			// the first sound clone 200.
			Assert.Equal(i <= 50, (bool)clones[3]);
			Assert.Equal(i <= 200, (bool)clones[0]);
		}
		// Each clone plays once, under its "(Clone)" name.
		Assert.Equal(new[] { "koukaon01(Clone)", "koukaon03(Clone)", "koukaon04(Clone)" }, Engine.played.Where(s => s.clip == "koukaon" && s.source.StartsWith("koukaon0")).Select(s => s.source));
		Assert.True(clones.Take(3).All(c => !c) && sounds.All(g => g) && image);
		Assert.Equal(-20, image.transform.position.z);
		// The digit tile keeps one cell the whole time, at some n/10 along x and 0 along y.
		Assert.Contains(digits.Single(), Enumerable.Range(0, 10).Select(n => new Vector2(n / 10f, 0)));
		Assert.True(sways.Count > 100 && sways.All(s => s.x >= 1.2f && s.x <= 1.5f && s.y >= 1.2f && s.y <= 1.5f));
		// The object rises 0.1 per frame: after 202 frames, 202 × 0.1 = 20.2.
		Assert.Equal(20.2f, rise.transform.position.y, 2);
		for (int i = 0; i < 400; i++)
		{
			Engine.Step();
			fires.Add(Offset(fire));
		}
		// Over 602 frames the fire shows exactly the four half-texture cells.
		Assert.True(fires.SetEquals(new[] { new Vector2(0, .5f), new Vector2(0, 0), new Vector2(.5f, 0), new Vector2(.5f, .5f) }));
	}
}
