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
	static string[] Labels() { return Engine.drawn.Where(d => d.kind == "Label" && d.text != null).Select(d => d.text).ToArray(); }
	static string Story() { return Engine.drawn.Last().text; }

	static void At(float x, float y, GameObject g)
	{
		Vector3 p = Play.OnScreen(g);
		Assert.Equal((x, y), ((float)Math.Round(p.x, 2), (float)Math.Round(p.y, 2)));
	}

	// The stairs' own part is not in the repository: it holds komando after pyidou clears it each fixed frame.
	class Komando : MonoBehaviour { public int value; void FixedUpdate() { Gadget.komando = value; } }

	[Fact]
	public void StoryTypesTurnsPagesOnlyWhenWholeAndStartsTheDungeon()
	{
		Play.Level(0);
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
		Engine.Click(5, 955);
		Engine.Step();
		Assert.Equal("主は、と", Story());
		Engine.Step(200);
		Assert.Equal("主は、とても気まぐれなお方であった。\n新たに世界を造っては、滅ぼしてを繰り返してきた。", Story());
		Engine.Click(5, 955);
		Engine.Step(15);
		Assert.StartsWith("主は、我", Story());
		Engine.Step(200);
		Engine.touches.Add(new Touch(TouchPhase.Moved, new Vector2(5, 5)));
		Engine.Step();
		Engine.touches.Clear();
		Engine.Step(200);
		Assert.StartsWith("最後の日を決定付ける", Story());
		Engine.Click(5, 955);
		Engine.Step(200);
		Assert.StartsWith("その全ての楽器を", Story());
		Assert.Equal(0, Engine.loadedLevel);
		Engine.Click(5, 955);
		Engine.Step();
		Assert.Equal(1, Engine.loadedLevel);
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
		Assert.Equal(-50, depth.transform.position.z);
		Assert.Equal(new Vector3(-100, -100, -50), stairs.transform.position);
		Assert.Equal(new Vector3(0, 0, -50), panel.transform.position);
		komando.value = 1;
		Gadget.bamen = 4001;
		Engine.Step();
		At(320, 280, stairs);
		At(320, 280, panel);
		komando.value = 0;
		Gadget.bamen = 0;
		Engine.Step();
		Assert.Equal(new Vector3(-100, -100, -50), stairs.transform.position);
		Assert.Equal(new Vector3(-100, -100, -50), panel.transform.position);
	}

	[Fact]
	public void OverlaysShowGameOverTheFloorCardAndMissionComplete()
	{
		Play.Floor(1);
		Gadget.bamen = 599;
		Engine.Step(200);
		Assert.Contains("G A M E   O V E R", Labels());
		Assert.Equal(1, Engine.loadedLevel);
		Engine.Step();
		Assert.Equal(0, Engine.loadedLevel);
		foreach (var (kaisou, eria, card) in new[] { (3, 0, "バアルの修練場　第3階層"), (11, 0, "Mission Complete!"), (23, 0, "アスタロテ宮殿　第3階層"), (2, 100, "最果ての迷宮　第2階層") })
		{
			Play.Floor(kaisou, eria);
			Gadget.bamen = 7777;
			Engine.Step();
			Assert.Contains(card, Labels());
		}
		Engine.Step(199);
		Assert.Equal(1, Engine.loadedLevel);
		Engine.Step();
		Assert.Equal(0, Engine.loadedLevel);
		Play.Floor(3);
		Gadget.bamen = 7777;
		Gadget.yarareta = 1;
		Engine.Step();
		Assert.Empty(Labels());
		Gadget.bamen = 1009;
		Engine.Step(300);
		Assert.Equal(new[] { "Mission Complete!" }, Labels());
		Assert.Equal(1, Engine.loadedLevel);
	}
}
