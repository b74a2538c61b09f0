using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// J22-J24: a battle on level 1. The battle's objects and the templates they clone are made as the
// scene holds them; the turn order, command and enemy stats are set as the missing parts would.
public class BattleTests
{
	static int Clones(string name) { return Engine.objects.Count(g => g.name == name + "(Clone)"); }
	static string Mat(string name) { return GameObject.Find(name).renderer.material.name; }
	static Vector2 Offset(GameObject g) { return g.renderer.material.GetTextureOffset("_MainTex"); }

	// Level 1 with the battle's objects; batorumyugoki (the player in battle) stands right of the camera.
	static void Battle(int command = 1, int enemies = 1)
	{
		// Gadget's arrays are static and outlive a test. They are cleared first so stats from an
		// earlier battle, or from an earlier Battle() call in the same test, cannot leak in.
		foreach (Array a in new Array[] { Gadget.EnemyHitPoints, Gadget.tekinoe, Gadget.tekitaisei, Gadget.EnemyOpposed, Gadget.tekiitai, Gadget.EnemyTurnOrders,
			Gadget.EnemySkills, Gadget.EnemySkills2, Gadget.EnemySkills3, Gadget.tekiatk, Gadget.tekimp, Gadget.mydame, Gadget.GadgetSlot1, Gadget.gajye_cost })
			Array.Clear(a, 0, a.Length);
		Play.Floor(1);
		// Seeded after Play.Floor, so the battle's random draws repeat whatever the level's layout
		// drew before.
		UnityEngine.Random.source = new System.Random(1);
		// Everything is placed relative to the camera, so it stays in view wherever the layout put
		// the camera.
		float cx = Camera.main.transform.position.x, cy = Camera.main.transform.position.y;
		Make("batorumyugoki", cx + 3, cy - 2, -10, typeof(Renderer), typeof(AudioSource), typeof(batorumyugoki));
		for (int i = 1; i <= 4; i++)
			Make("teki" + i, -500, -500, -10, typeof(Collider), typeof(Rigidbody), typeof(AudioSource), typeof(Renderer), typeof(EnemyBehaviour)).GetComponent<EnemyBehaviour>().EnemyIndex = i;
		Make("buki", -1000, -1000, -39, typeof(Renderer), typeof(WeaponController));
		Make("TouchMover", -1000, 0, -40, typeof(Collider), typeof(Rigidbody), typeof(AudioSource), typeof(Renderer), typeof(TouchMover));
		Make("TouchReleaseSound", cx - 3, cy - 6, -40, typeof(Collider), typeof(Rigidbody), typeof(AudioSource), typeof(TouchReleaseSound));
		Make("RotatingFrameA", cx, cy - 6, -40, typeof(Renderer), typeof(RotatingFrameA));
		Make("RotatingFrameB", cx - 3, cy - 6, -40, typeof(Renderer), typeof(RotatingFrameB));
		// keta picks the digit place, 0 being the ones. With HitPoints 123, HpDisplay0 shows the
		// 3, HpDisplay1 the 2 and HpDisplay2 the 1.
		for (int k = 0; k < 3; k++) Make("HpDisplay" + k, cx + 2 - k * 0.5f, cy - 5, -40, typeof(Renderer), typeof(HpDisplay)).GetComponent<HpDisplay>().keta = k;
		Make("tekisenaka", cx, cy, 50, typeof(Renderer), typeof(tekisenaka)).GetComponent<tekisenaka>().TekiIndex = 1;
		Make("tekisenaka2", cx, cy, 60, typeof(Renderer), typeof(tekisenaka2)).GetComponent<tekisenaka2>().TekiIndex = 1;
		Make("ChainSwitchMain", cx - 4, cy + 7, -40, typeof(Renderer), typeof(ChainSwitchMain));
		Make("ChainRecorder", cx - 4, cy + 7, -40, typeof(ChainRecorder));
		Make("ChainFollowerMain", 0, 0, -41, typeof(Renderer), typeof(ChainFollowerMain));
		string[] n = { "One", "Two", "Three", "Four" };
		for (int i = 0; i < 4; i++)
		{
			Type sw = Type.GetType("ChainSwitch" + n[i] + ", Assembly-CSharp"), fo = Type.GetType("ChainFollower" + n[i] + ", Assembly-CSharp");
			// The types are looked up by name in Assembly-CSharp, so a renamed ChainSwitch or
			// ChainFollower class makes sw or fo null here.
			sw.GetField("hasi").SetValue(Make("ChainSwitch" + n[i], cx - 4, cy + 6 - i * 0.5f, -40, typeof(Renderer), sw).GetComponent(sw), 0);
			Make("ChainFollower" + n[i], 0, 0, -41, typeof(Renderer), fo);
		}
		Make("batorumaku", -100, -100, -30, typeof(Renderer), typeof(batorumaku));
		// Templates, out of sight.
		foreach (string t in new[] { "mukou", "mydame10a", "mydame10b", "mydame10c", "mydame1a", "mydame1b", "mydame1c" }) Make(t, -500, 0, 0, typeof(Renderer));
		Make("buki2", -500, 0, 0, typeof(Renderer), typeof(buki2));
		for (int i = 1; i <= 4; i++) Make("bukiz" + i, -500, 0, 0, typeof(Renderer), typeof(bukiz));
		Make("bom", -500, 0, 0, typeof(Renderer), typeof(AudioSource), typeof(GrowAndFade));
		Make("dame1", -500, 0, 0, typeof(Renderer), typeof(dame1));
		Make("dame10", -500, 0, 0, typeof(Renderer), typeof(dame10));
		Make("dame100", -500, 0, 0, typeof(Renderer), typeof(dame100));
		Make("tekibuki", -500, 0, 0, typeof(Renderer), typeof(tekibuki));
		Make("tekibuki2", -500, 0, 0, typeof(Renderer), typeof(tekibuki2));
		Make("rosia", -500, 0, 0, typeof(Renderer), typeof(AudioSource), typeof(rosia2));
		Make("rosia2", -500, 0, 0, typeof(Renderer), typeof(rosia3));
		Make("kirakira", -500, 0, 0, typeof(Renderer), typeof(AudioSource), typeof(kirakirakesu));
		Make("kirakira2", -500, 0, 0, typeof(Renderer), typeof(sugukieru));
		// Gadget state is set after all the objects exist, and one Step follows so their first
		// frame runs with it.
		Gadget.batorukomando = command;
		Gadget.EnemyCount = enemies;
		Gadget.batorubamen = 0;
		Gadget.TurnOrder = 0;
		Gadget.sentaku = 0;
		Gadget.Power = 10;
		Gadget.Element = 1;
		Gadget.tekikoudou = 0;
		// Only slots 1..enemies get hit points and a turn order. With Battle(3, 2), enemies 1 and
		// 2 each hold 30 hit points and turn order 100.
		for (int i = 1; i <= enemies; i++) { Gadget.EnemyHitPoints[i] = 30; Gadget.tekinoe[i] = 1; Gadget.EnemyTurnOrders[i] = 100; }
		Engine.Step();
	}

	static void StepUntil(Func<bool> done, int most = 300)
	{
		// Stops as soon as done() holds, and fails after most frames (300 unless given).
		for (int i = 0; i < most && !done(); i++) Engine.Step();
		Assert.True(done(), "not reached");
	}

	// Taps enemy 1 with the attack command and steps until the thrown weapon reaches it, leaving afterimages (buki2).
	static int afterimages;
	static void Attack()
	{
		afterimages = 0;
		Gadget.batorubamen = 1;
		// The player's turn gauge is full enough to act. An attack resets it to 0.
		Gadget.TurnOrder = 5000;
		Play.Tap(GameObject.Find("teki1"));
		Engine.Step();
		Assert.Equal((1, 3), (Gadget.tekierabu, Gadget.batorubamen));
		Assert.Contains(Engine.played, p => p.source == "teki1" && p.clip == "koukaon");
		// Keeps the peak count of buki2 clones, since they may be gone by the time the hit lands.
		StepUntil(() => { afterimages = Math.Max(afterimages, Clones("buki2")); return Gadget.tekiitai[1] == 10; });
		Assert.True(GameObject.Find("buki").transform.position.x < GameObject.Find("teki1").transform.position.x);
	}

	[Fact]
	public void TappedEnemyIsHitByTheThrownWeapon()
	{
		Battle();
		Gadget.batorubamen = 1;
		Engine.Step();
		Assert.Equal(("mate_no01", "mate_no02"), (Mat("RotatingFrameA"), Mat("RotatingFrameB")));
		Attack();
		// Power 10 takes 30 to 20. The enemy's turn order drops from 100 to 95.
		Assert.Equal((20, 95, 0), (Gadget.EnemyHitPoints[1], Gadget.EnemyTurnOrders[1], Gadget.TurnOrder));
		Assert.Equal(new[] { 1, 1, 1, 1, 0 }, new[] { "bom", "dame1", "dame10", "dame100", "mukou" }.Select(Clones));
		Assert.Equal(1, afterimages);
		Engine.Step();
		Assert.Equal((0, 0), (Gadget.batorubamen, Clones("buki2")));
		// The weapon and its afterimage change pose once every eleven ticks.
		WeaponController buki = GameObject.Find("buki").GetComponent<WeaponController>();
		buki2 image = GameObject.Find("buki2").GetComponent<buki2>();
		int turns = 0, imageTurns = 0;
		// Eleven ticks must hold exactly one pose change, both for the weapon and for its
		// afterimage.
		for (int i = 0; i < 11; i++)
		{
			float pose = buki.FrameY, imagePose = image.frameY;
			Engine.Step();
			if (pose != buki.FrameY) turns++;
			if (imagePose != image.frameY) imageTurns++;
		}
		Assert.Equal((1, 1), (turns, imageTurns));
		Assert.Equal("mate_no02", Mat("RotatingFrameA"));

		// Battle() rebuilds the level, so each case starts from 30 hit points.
		Battle();
		Gadget.tekitaisei[1] = 1;
		Attack();
		// With tekitaisei 1 the same hit does 5: 30 to 25.
		Assert.Equal(25, Gadget.EnemyHitPoints[1]);

		Battle();
		Gadget.EnemyOpposed[1] = 1;
		Attack();
		// An opposed enemy takes nothing, and mukou appears instead of bom.
		Assert.Equal((30, 0, 1), (Gadget.EnemyHitPoints[1], Clones("bom"), Clones("mukou")));
	}

	[Fact]
	public void AttackAllSendsOneWeaponToEachLivingEnemy()
	{
		Battle(3, 2);
		Gadget.batorubamen = 1;
		Gadget.TurnOrder = 5000;
		Play.Tap(GameObject.Find("TouchMover"));
		Engine.Step();
		Assert.Equal(6, Gadget.batorubamen);
		Engine.Step();
		// Only two enemies are alive, so bukiz1 and bukiz2 are cloned but not bukiz3.
		Assert.Equal((8, 1, 1, 0), (Gadget.batorubamen, Clones("bukiz1"), Clones("bukiz2"), Clones("bukiz3")));
		StepUntil(() => Gadget.batorubamen == 0);
		Assert.Equal((20, 20, 0), (Gadget.EnemyHitPoints[1], Gadget.EnemyHitPoints[2], Gadget.TurnOrder));
	}

	[Fact]
	public void ItemHealsThePlayer()
	{
		Battle(2);
		Gadget.HitPoints = 50;
		Gadget.Power = 20;
		Gadget.GadgetSlot1[0] = 1;
		Gadget.gajye_cost[0] = 3;
		Gadget.batorubamen = 1;
		Gadget.TurnOrder = 5000;
		Play.Tap(GameObject.Find("TouchReleaseSound"));
		Assert.Equal(("mate_no02", "mate_no01"), (Mat("RotatingFrameA"), Mat("RotatingFrameB")));
		Engine.Step(2);
		// Power 20 heals 50 to 70. The item in slot 0 goes from 3 uses to 2.
		Assert.Equal((70, 2, 0), (Gadget.HitPoints, Gadget.gajye_cost[0], Gadget.TurnOrder));
		Assert.Equal((1, 1), (Clones("kirakira"), Clones("kirakira2")));
		Assert.Equal("mate_no02", Mat("RotatingFrameB"));
		StepUntil(() => Gadget.batorubamen == 0);
		Assert.Equal(70, Gadget.HitPoints);
	}

	// The enemy's turn with this skill: EnemySkills, EnemySkills2 and EnemySkills3 all hold it.
	static void EnemyTurn(int skill)
	{
		Battle();
		Gadget.HitPoints = 100;
		Gadget.tekiatk[1] = 12;
		Gadget.tekimp[1] = 20;
		// All three skill arrays hold the same skill, so whichever one the turn reads, the enemy
		// acts with it.
		Gadget.EnemySkills[1] = Gadget.EnemySkills2[1] = Gadget.EnemySkills3[1] = skill;
		Gadget.tekikoudou = 1;
		Gadget.batorubamen = 101;
		Engine.Step();
	}

	[Fact]
	public void EnemyLungesAtThePlayerAndWalksBack()
	{
		EnemyTurn(0);
		Assert.Equal(102, Gadget.batorubamen);
		StepUntil(() => Gadget.HitPoints != 100);
		// tekiatk 12 takes 100 to 88.
		Assert.Equal(88, Gadget.HitPoints);
		Assert.True(GameObject.Find("teki1").transform.position.x > batorumyugoki.PositionX - 0.2f);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { "bom", "mydame10a", "mydame1a" }.Select(Clones));
		StepUntil(() => Gadget.batorubamen == 0);
		// The enemy walks back to x -2.5 exactly, and its turn order is spent to 0.
		Assert.Equal((-2.5f, 0), (GameObject.Find("teki1").transform.position.x, Gadget.EnemyTurnOrders[1]));
	}

	[Fact]
	public void EnemyThrowsItsWeaponAtThePlayer()
	{
		EnemyTurn(1);
		Assert.Equal((104, 2, 1), (Gadget.batorubamen, tekibuki.tekizoku, Clones("tekibuki")));
		StepUntil(() => Clones("tekibuki2") > 0);
		StepUntil(() => Gadget.batorubamen != 104);
		Assert.Equal((105, 0, 100), (Gadget.batorubamen, Clones("tekibuki"), Gadget.HitPoints));
		Engine.Step();
		// The thrown weapon does 20: 100 to 80, one frame after batorubamen reaches 105.
		Assert.Equal((0, 80, 1), (Gadget.batorubamen, Gadget.HitPoints, Clones("bom")));
	}

	[Fact]
	public void EnemySummonsASecondEnemyOrTransforms()
	{
		EnemyTurn(10);
		Assert.Equal((107, 1), (Gadget.batorubamen, Clones("rosia")));
		Assert.Contains(Engine.played, p => p.source == "teki1" && p.clip == "koukaon2");
		StepUntil(() => Gadget.batorubamen == 0);
		Assert.True(Clones("rosia2") > 0);
		Assert.Contains(Engine.played, p => p.source == "rosia(Clone)" && p.clip == "koukaon");
		// The summoned second enemy gets tekinoe 10, 61 hit points and attack 7.
		Assert.Equal((2, 10, 61, 7), (Gadget.EnemyCount, Gadget.tekinoe[2], Gadget.EnemyHitPoints[2], Gadget.tekiatk[2]));
		Engine.Step();
		// Placed 6.5 left of the player one frame later. The comparison is to 3 decimal places.
		Assert.Equal(batorumyugoki.PositionX - 6.5f, GameObject.Find("teki2").transform.position.x, 3);

		EnemyTurn(11);
		Assert.Equal(0, Gadget.batorubamen);
		// The transform draws one of three forms from the seeded random, each with its own hit
		// points.
		Assert.Contains((Gadget.tekinoe[1], Gadget.EnemyHitPoints[1]), new[] { (5, 55), (11, 62), (18, 60) });
	}

	[Fact]
	public void EnemyFiveFollowsThePlayer()
	{
		Battle();
		Make("teki5", 0, 0, -10, typeof(Renderer), typeof(EnemyBehaviour)).GetComponent<EnemyBehaviour>().EnemyIndex = 5;
		Engine.Step(2);
		Assert.Equal((batorumyugoki.PositionX, batorumyugoki.PositionY), (GameObject.Find("teki5").transform.position.x, GameObject.Find("teki5").transform.position.y));
	}

	[Fact]
	public void BattleDisplayShowsHitPointsGaugesAndPoses()
	{
		Battle();
		GameObject[] hp = Enumerable.Range(0, 3).Select(k => GameObject.Find("HpDisplay" + k)).ToArray();
		Gadget.HitPoints = 123;
		Engine.Step();
		// Cells sit on a 4 by 4 sheet, digit d at (0.25 * (d % 4), 0.75 - 0.25 * (d / 4)). So 3 is
		// at (0.75, 0.75) and 1 at (0.25, 0.75).
		Assert.Equal(new[] { new Vector2(0.75f, 0.75f), new Vector2(0.5f, 0.75f), new Vector2(0.25f, 0.75f) }, hp.Select(Offset));
		Gadget.HitPoints = 7;
		Engine.Step();
		// For 7, the unused tens and hundreds show cell 10 at (0.5, 0.25), not a 0.
		Assert.Equal(new[] { new Vector2(0.75f, 0.5f), new Vector2(0.5f, 0.25f), new Vector2(0.5f, 0.25f) }, hp.Select(Offset));

		Gadget.EnemyTurnOrders[1] = 705;
		Engine.Step();
		Vector3 anchor = GameObject.Find("ChainSwitchOne").transform.position, chain = GameObject.Find("ChainFollowerOne").transform.position;
		// At turn order 705 the chain ends 100 * 0.1 - 0.1 = 9.9 right of its anchor, and the
		// switch still shows mate_no01.
		Assert.Equal((anchor.x + 100 * 0.1f - 0.1f, anchor.y), (chain.x, chain.y));
		Assert.Equal("mate_no01", Mat("ChainSwitchOne"));
		Gadget.EnemyTurnOrders[1] = 5000;
		Engine.Step();
		Assert.Equal("mate_no02", Mat("ChainSwitchOne"));

		// Scene 5 pulls the curtain onto the camera at z -30.
		Gadget.bamen = 5;
		Engine.Step();
		Vector3 cam = Camera.main.transform.position;
		Assert.Equal(new Vector3(cam.x, cam.y, -30), GameObject.Find("batorumaku").transform.position);
		Gadget.bamen = 0;

		Gadget.tekinoe[1] = 500;
		Engine.Step();
		Assert.Equal("mate_no03", Mat("tekisenaka"));
		// tekinoe 500 switches both backdrops and triples the front one's size.
		Assert.Equal(new Vector3(3, 3, 0.2f), GameObject.Find("tekisenaka").transform.localScale);
		Assert.Equal("mate_no01", Mat("tekisenaka2"));
		Gadget.tekinoe[1] = 6;
		Engine.Step();
		Assert.Equal(("mate_no02", "mate_no02"), (Mat("tekisenaka"), Mat("tekisenaka2")));

		Gadget.dame = 47;
		GameObject digit = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("dame10"), new Vector3(0, 0, -50), Quaternion.identity);
		Engine.Step(2);
		// dame 47 makes the tens clone show 4 at (0, 0.5). It rises to y 0.2 within two frames.
		Assert.Equal((new Vector2(0, 0.5f), 0.2f), (Offset(digit), digit.transform.position.y));
		Assert.True(digit.renderer.material.color.a < 1);
		Engine.Step(100);
		// A destroyed Unity object compares false, so this checks the clone is gone within 100
		// frames.
		Assert.False(digit);

		Assert.NotEqual(0.2f, Offset(GameObject.Find("batorumyugoki")).x);
		Gadget.batorubamen = 3;
		Engine.Step();
		// batorubamen 3 sets the battle sprite to the pose at (0.2, 0.9).
		Assert.Equal(new Vector2(0.2f, 0.9f), Offset(GameObject.Find("batorumyugoki")));
	}
}
