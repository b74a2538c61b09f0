/*
 * Each test deletes the temporary prefs file, loads the title level, runs one frame, then clicks
 * MainMenu's buttons by their drawn text. It checks the outcome in Engine.drawn, Engine.played,
 * PlayerPrefs and Gadget. The assembly attribute stops any tests in the assembly from running in
 * parallel, since they all share the engine's static state.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// J01-J03: the title scene (level 0) as the example builds it, driven by clicks on MainMenu's own buttons.
public class TitleTests
{
	void Start(int gamedata1 = 0)
	{
		File.Delete(Play.Prefs);
		Play.Level(0);
		// The value is set before the first frame, so the menu reads it on that frame. For
		// example, 3 shows "2 /10" and three floor buttons.
		if (gamedata1 > 0) PlayerPrefs.SetInt("gamedata1", gamedata1);
		Engine.Step();
	}

	static void Click(string text)
	{
		// ClickButton returns false when no drawn button has that text, and the message then names
		// the missing button.
		Assert.True(Engine.ClickButton(text), "no button " + text);
		Engine.Step();
	}

	static string[] Texts(string kind) { return Engine.drawn.Where(d => d.kind == kind).Select(d => d.text).ToArray(); }

	[Fact]
	public void TitleMenuOpensPagesAndReturns()
	{
		Gadget.HitPoints = 5;
		Gadget.aitm[3] = 7;
		Start();
		// Loading the title resets HitPoints and item slot 3, overwriting the values set before
		// it.
		Assert.Equal(100, Gadget.HitPoints);
		Assert.Equal(99, Gadget.aitm[3]);
		Assert.Equal(new[] { "バアルの修練場  0 /10", "最果ての迷宮  0 /1", "アスタロテ宮殿  0 /10", "履歴の削除", "作品情報" }, Texts("Button"));
		Click("作品情報");
		Engine.Step();
		Assert.Contains("このゲームをつくったひと：ヤマダ", Texts("Label"));
		Assert.Contains("更新履歴", Texts("Label"));
		Click("ＢＡＫＵ");
		Engine.Step();
		Assert.Equal(5, Texts("Button").Length);
		Engine.played.Clear();
		Click("最果ての迷宮  0 /1");
		Engine.Step();
		Assert.Contains("最果ての迷宮", Texts("Label"));
		Assert.Equal("koukaon", Engine.played.Single().clip);
	}

	[Fact]
	public void ProgressShowsFloorsAndAFloorStartsTheDungeon()
	{
		Start(3);
		Assert.Contains("バアルの修練場  2 /10", Texts("Button"));
		Click("バアルの修練場  2 /10");
		Engine.Step();
		Assert.Equal(new[] { "1", "2", "3", "戻" }, Texts("Button"));
		int loaded = -1;
		// This loader only records the level number, so the Gadget values the floor button set can
		// be checked without loading the dungeon.
		Engine.LevelLoader = n => loaded = n;
		Click("3");
		Assert.Equal(1, loaded);
		Assert.Equal((3, 0, 9999, 0), (Gadget.kaisou, Gadget.eria, Gadget.bamen, Gadget.yarareta));
	}

	[Fact]
	public void StartOfTheRandomDungeonSetsItsArea()
	{
		Start();
		Click("最果ての迷宮  0 /1");
		Engine.Step();
		Engine.LevelLoader = n => { };
		Click("ＳＴＡＲＴ");
		Assert.Equal((100, 1, 1), (Gadget.eria, Gadget.kaisou, Application.loadedLevel));
	}

	[Fact]
	public void DeleteRemovesTheSaveOnlyOnOk()
	{
		Start(4);
		PlayerPrefs.SetInt("gamedata2", 25);
		Click("履歴の削除");
		Engine.Step();
		Click("ＢＡＫＵ");
		// Backing out keeps the save intact.
		Assert.Equal(4, PlayerPrefs.GetInt("gamedata1"));
		Engine.Step();
		Click("履歴の削除");
		Engine.Step();
		Click("ＯＫ");
		// OK also removes every gamedata key from the prefs file on disk.
		Assert.DoesNotContain("gamedata", File.ReadAllText(Play.Prefs));
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("gamedata1"), PlayerPrefs.GetInt("gamedata2")));
		Engine.Step();
		Assert.Contains("バアルの修練場  0 /10", Texts("Button"));
	}
}
