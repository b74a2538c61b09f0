using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// J14-J20: level 1 as the example builds it, with the field objects that the jobs' scripts need
// added as the game's scenes hold them; my_iti walks where a held finger leads it.
public class FieldTests
{
	static GameObject Find(string name) { return GameObject.Find(name); }
	static Vector3 At(string name) { return Find(name).transform.position; }
	/// <summary>
	/// Gadget sits on Main Camera, not on an object of its own.
	/// </summary>
	static Gadget TheGadget() { return Find("Main Camera").GetComponent<Gadget>(); }
	static Vector2 Offset(GameObject g) { return g.renderer.material.GetTextureOffset("_MainTex"); }

	// Level 1 (its layout drawn with a set seed), past the frames in which Gadget leaves bamen 9999 for 0 (the field).
	static void Floor()
	{
		// Seeded before Play.Floor because the layout is drawn from it.
		Random.source = new System.Random(6);
		Play.Floor(1);
		// Scene 9999 ends after 50 frames. The 51st frame is the first on the field, bamen 0.
		Engine.Step(51);
	}

	static GameObject Make(string name, float x, float y, params System.Type[] parts)
	{
		return Levels.Make(name, new Vector3(x, y, 0), parts);
	}

	// A finger held where the field shows (x, y): mokuteki goes there and my_iti walks to it.
	static void Walk(float x, float y, int frames = 40)
	{
		for (int i = 0; i < frames; i++)
		{
			// Converted again each frame, because the camera follows the player and the same world
			// point moves on screen.
			Vector3 p = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
			Engine.Press(p.x, p.y);
			Engine.Step();
		}
		Engine.Release();
	}

	// serihu's text in the box, as the last frame drew it.
	static string Said()
	{
		// Null when no label is drawn there. Two labels at that spot would throw.
		return Engine.drawn.Where(d => d.kind == "Label" && d.rect.x == 10 && d.rect.y == 768).Select(d => d.text).SingleOrDefault();
	}

	[Fact]
	public void WalkingIntoAnNpcSetsTheTalkAndItFacesThePlayer()
	{
		// Prefs are deleted so gamedata3 cannot already hold 1 from an earlier run.
		File.Delete(Play.Prefs);
		Floor();
		GameObject npc = Make("nonp", 1.5f, -1.44f, typeof(Collider), typeof(Renderer), typeof(DialogueTrigger));
		npc.transform.localScale = new Vector3(1, 1, 3); // a box deep enough to meet my_iti in front of it or behind
		DialogueTrigger talk = npc.GetComponent<DialogueTrigger>();
		(talk.DialogueId, talk.gool, talk.Portrait, talk.kotoba, talk.kotoba2) = (7, 1, 2, "やあ。", "またね");
		GameObject still = Make("nonp3", -3, 2, typeof(Collider), typeof(Renderer), typeof(nonpugoki));
		Walk(1.5f, -1.44f);
		// A trigger sets two lines, so Text3 is left empty.
		Assert.Equal((7, "やあ。", "またね", "", 2), (Gadget.komando2, serihu.Text1, serihu.Text2, serihu.Text3, serihu.tatie));
		Assert.Equal(1, PlayerPrefs.GetInt("gamedata3"));
		Assert.Equal(0.25f, Offset(npc).y); // the player on its left
		Walk(1.5f, 1.5f);
		Assert.Equal(0f, Offset(npc).y); // above it
		Assert.Equal(0, Gadget.komando2);
		Assert.Equal(new Vector2(0, 0.75f), Offset(still)); // nonpugoki faces front, its next step after 206 frames
		// Made after Floor, it has waited 40 + 40 walking frames. 126 more makes 206.
		Engine.Step(126);
		Assert.Equal(new Vector2(0.25f, 0.75f), Offset(still));
	}

	static void Tap()
	{
		// The text box is the button with an empty caption.
		Assert.True(Engine.ClickButton(""), "no text box");
		Engine.Step();
	}

	[Fact]
	public void TalkRevealsLettersAndATapTurnsThePageOrCloses()
	{
		Floor();
		Make("serihu", 0, 0, typeof(serihu));
		(serihu.Text1, serihu.Text2, serihu.Text3, serihu.tatie) = ("あ、い。#う", "えお", "", 1);
		Gadget.bamen = 11; // the talk command, not in this code
		serihu.StepCounter = 1;
		Engine.Step(4);
		Assert.Equal("あ、", Said());
		Assert.Contains(Engine.drawn, d => d.kind == "Label" && d.image && d.image.name == "Portrait1");
		Engine.Step(8);
		Assert.Equal("あ、", Said()); // a pause after 、
		Engine.Step(1);
		Assert.Equal("あ、い", Said());
		Engine.Step(2 + 16);
		Assert.Equal("あ、い。", Said()); // a longer one after 。
		Engine.Step(3);
		// '#' breaks the line.
		Assert.Equal("あ、い。\nう", Said());
		Tap();
		Engine.Step(2);
		Assert.Equal("え", Said());
		// A tap turns the page even mid-reveal. Text3 is empty, so the tap after page two closes
		// the talk.
		Tap();
		Assert.Equal((0, 0, 0), (Gadget.bamen, serihu.StepCounter, serihu.PageIndex));
		Engine.Step();
		Assert.Null(Said());
		Assert.DoesNotContain(Engine.drawn, d => d.kind == "Box");
		Gadget.bamen = 11; // the next talk starts again at its first page
		serihu.StepCounter = 1;
		Engine.Step(2);
		Assert.Equal("あ", Said());
		Tap();
		// The page index starts from 0 again, so this tap goes to page 1.
		Assert.Equal((11, 1), (Gadget.bamen, serihu.PageIndex));
	}

	[Fact]
	public void PadsLightUnderThePlayerAndWarpItThere()
	{
		Floor();
		GameObject pad = Make("zoon", 1.5f, -1.44f, typeof(Collider), typeof(Renderer), typeof(ToggleMaterialSwitch));
		GameObject pad2 = Make("zoon2", -1.5f, 1.5f, typeof(Collider), typeof(Renderer), typeof(zoon2));
		Walk(1.5f, -1.44f);
		Assert.Equal(("mate_no02", 1, 1.5f, -1.44f), (pad.renderer.material.name, Gadget.WarpFlag, Gadget.WarpX, Gadget.WarpY));
		Assert.Equal(("mate_no01", 0), (pad2.renderer.material.name, Gadget.WarpFlag2));
		Walk(-1.5f, 1.5f);
		Assert.Equal(("mate_no01", 0), (pad.renderer.material.name, Gadget.WarpFlag));
		Assert.Equal(("mate_no02", 1, -1.5f, 1.5f), (pad2.renderer.material.name, Gadget.WarpFlag2, Gadget.WarpX2, Gadget.WarpY2));
		TheGadget().ApplyWarpPrimary();
		foreach (string name in new[] { "my_iti", "mokuteki", "my_sugata" }) Assert.Equal((1.5f, -1.44f), (At(name).x, At(name).y));
		Assert.Equal((1.5f, -1.44f), (myitigime.TargetX, myitigime.TargetY));
		TheGadget().ApplyWarpSecondary();
		foreach (string name in new[] { "my_iti", "mokuteki", "my_sugata" }) Assert.Equal((-1.5f, 1.5f), (At(name).x, At(name).y));
		Assert.Equal((-1.5f, 1.5f), (myitigime.TargetX, myitigime.TargetY));
	}

	[Fact]
	public void SwitchTileClonesHoldTheirSlotOpenWhileThePlayerStandsOnThem()
	{
		Floor();
		Gadget.doaakeru[0] = 7;
		foreach (string name in new[] { "box002", "box054" })
			Make(name, 0, -1.44f, typeof(Collider), typeof(Renderer), typeof(DoorBox)).transform.localScale = new Vector3(1, 1, 5);
		// z 3 is set so the step below can show the clone moved to z 2. Only the clone, not the
		// named templates, tracks doaakeru[3].
		GameObject tile = (GameObject)Object.Instantiate(Find("box054"), new Vector3(1.5f, -1.44f, 3), Quaternion.identity);
		Engine.Step();
		Assert.Equal((2f, 0), (tile.transform.position.z, Gadget.doaakeru[3]));
		Walk(1.5f, -1.44f);
		Assert.Equal((1, "mate_no02"), (Gadget.doaakeru[3], tile.renderer.material.name));
		Assert.Equal(("box002", 7), (Find("box002").renderer.material.name, Gadget.doaakeru[0])); // the templates stay as they are
		Walk(-2, -1.44f);
		Assert.Equal((0, "mate_no01"), (Gadget.doaakeru[3], tile.renderer.material.name));
	}

	[Fact]
	public void BossSpotStartsTheBossBattleOnce()
	{
		Floor();
		GameObject spot = Make("boostaimen", 1.5f, -1.44f, typeof(Collider), typeof(boostaimen));
		// A stale tekinoe[2] must be cleared by the spot.
		Gadget.tekinoe[2] = 9;
		Walk(1.5f, -1.44f);
		Assert.Equal((1, 500, 0, 0, 0, 6), (Gadget.EnemyCount, Gadget.tekinoe[1], Gadget.tekinoe[2], Gadget.tekinoe[3], Gadget.tekinoe[4], Gadget.bamen));
		Assert.True(spot == null);
		GameObject boss = Make("boosani", 3, 3, typeof(Renderer), typeof(boosani));
		// The first frame change comes 10 frames after creation, then one every 11 frames, in a
		// cycle of four.
		Engine.Step(10);
		Assert.Equal(new Vector2(0, 0), Offset(boss));
		foreach (Vector2 frame in new[] { new Vector2(0, 0.5f), new Vector2(0.5f, 0), new Vector2(0.5f, 0.5f), new Vector2(0, 0) })
		{
			Engine.Step(11);
			Assert.Equal(frame, Offset(boss));
		}
	}

	[Fact]
	public void WaterUnderThePlayerRaisesTheWave()
	{
		Floor();
		Find("my_iti").AddComponent<settimen>(); // the sensor that moves with the player
		GameObject water = Make("namiuti", 1.5f, -1.44f, typeof(Collider), typeof(Renderer), typeof(namiuti));
		GameObject still = Make("namiuti2", 3, 3, typeof(Renderer), typeof(namiuti2));
		Engine.Step(7);
		// Both kinds of water show at alpha 0.6. The material turns every 8 frames.
		Assert.Equal(("mate_no01", 0.6f, 0.6f, 0f), (water.renderer.material.name, water.renderer.material.color.a, still.renderer.material.color.a, Gadget.WaveHeight));
		foreach (string name in new[] { "mate_no02", "mate_no03", "mate_no01" })
		{
			Engine.Step(8);
			Assert.Equal((name, 0.6f), (water.renderer.material.name, water.renderer.material.color.a));
		}
		Walk(1.5f, -1.44f, 30);
		Engine.Step(20);
		Assert.Equal(1, Gadget.WaveHeight);
		Walk(-2, -1.44f, 20); // off the water after 5 frames
		// WaveHeight stays 1 for a while after the player leaves the water, then drops.
		Assert.Equal(1, Gadget.WaveHeight);
		Engine.Step(10);
		Assert.Equal(0, Gadget.WaveHeight);
	}

	// The rain's templates, far off the field as in the scene, and a cloud over the player, who has walked a little.
	static GameObject Rain()
	{
		Walk(0, -1.44f, 20);
		Vector3 p = At("my_iti");
		Make("ametubu", 100, 100, typeof(Collider), typeof(Rigidbody), typeof(Renderer), typeof(ametubu));
		Make("hajikeru", 100, 100, typeof(Renderer), typeof(PopOutScaler));
		Make("don", 100, 100, typeof(Renderer), typeof(ConditionalGrow));
		Make("koukaon02", 100, 100, typeof(AudioSource), typeof(koukaon02));
		Make("dame1", 100, 100, typeof(Renderer), typeof(dame1));
		return Make("amagumo", p.x, p.y + 3.5f, typeof(Renderer), typeof(amagumo));
	}

	static int Count(string name) { return Engine.objects.Count(g => g.name == name); }

	// Steps until the cloud has let one drop fall, then takes it where no rain falls.
	static GameObject Drop(GameObject cloud)
	{
		Vector3 p = cloud.transform.position;
		while (Count("ametubu(Clone)") == 0) Engine.Step();
		// The cloud is moved off the field so only this drop is counted.
		cloud.transform.position = new Vector3(-300, 2, 0);
		GameObject drop = Find("ametubu(Clone)");
		// A drop starts 1 below the cloud and within 1 of it sideways.
		Assert.Equal(p.y - 1, drop.transform.position.y);
		Assert.InRange(drop.transform.position.x, p.x - 1, p.x + 1);
		return drop;
	}

	[Fact]
	public void RainFromACloudHurtsThePlayer()
	{
		Floor();
		Gadget.HitPoints = 100;
		GameObject cloud = Rain();
		Drop(cloud);
		Engine.Step(30);
		Assert.Equal((100, 1), (Gadget.HitPoints, Count("ametubu(Clone)"))); // none from a cloud at x -300
		Engine.Step(1);
		// The drop lands on the 31st frame and does 3: 100 to 97.
		Assert.Equal((97, 3, 0), (Gadget.HitPoints, Gadget.dame, Count("ametubu(Clone)")));
		GameObject digit = Find("dame1(Clone)"), don = Find("don(Clone)");
		float y = digit.transform.position.y, size = don.transform.localScale.x;
		Engine.Step();
		Assert.True(digit.transform.position.y > y && don.transform.localScale.x > size);
		Assert.Contains(Engine.played, p => p.source == "koukaon02(Clone)" && p.clip == "koukaon");
		Assert.Equal(new Vector2(0.75f, 0.75f), Offset(digit)); // the digit 3
		Engine.Step(200);
		Assert.Equal(0, Engine.objects.Count(g => g.name.EndsWith("(Clone)")));
	}

	[Fact]
	public void UnderTheUmbrellaCurseRainSparesThePlayerAndSplashes()
	{
		Floor();
		Gadget.HitPoints = 100;
		Gadget.noroi = 12;
		GameObject cloud = Rain();
		Drop(cloud);
		Engine.Step(45);
		// With noroi 12 the drop does no harm. It lives 46 frames before it splashes.
		Assert.Equal((100, 0, 1, 0), (Gadget.HitPoints, Count("don(Clone)"), Count("ametubu(Clone)"), Count("hajikeru(Clone)")));
		Engine.Step(); // a drop that lasts 46 frames splashes
		Assert.Equal((0, 1), (Count("ametubu(Clone)"), Count("hajikeru(Clone)")));
		Engine.Step(50);
		Assert.Equal(0, Count("hajikeru(Clone)"));
		Make("kasa", 0, 0, typeof(Collider), typeof(RandomScaleJitter2)); // follows the player under noroi 12
		cloud.transform.position = At("my_iti") + new Vector3(0, 3.5f, 0);
		Drop(cloud);
		Engine.Step(25);
		// With kasa over the player the drop splashes within 25 frames.
		Assert.Equal((0, 1), (Count("ametubu(Clone)"), Count("hajikeru(Clone)")));
	}

	[Fact]
	public void AnEnemyTouchingASideSensorSetsTheSideThePlayerStandsAt()
	{
		Floor();
		(Gadget.tekinomuki, Gadget.EnemyCount, Gadget.batorubamen, Gadget.EnemyHitPoints[1]) = (0, 0, 0, 10);
		Make("hureru", 1.5f, -1.44f, typeof(Collider), typeof(hureru)).GetComponent<hureru>().EnemyDirection = 2;
		GameObject enemy = Make("teki", 3, 3, typeof(Collider), typeof(Rigidbody), typeof(Renderer), typeof(AudioSource), typeof(EnemyBehaviour));
		enemy.GetComponent<EnemyBehaviour>().EnemyIndex = 1;
		Walk(1.5f, -1.44f);
		Assert.Equal(0, Gadget.tekinomuki); // the player is no enemy
		enemy.transform.position = new Vector3(1.5f, -1.44f, 0);
		Engine.Step();
		Assert.Equal(2, Gadget.tekinomuki);
		Gadget.batorux = 3;
		TheGadget().itigime();
		// batorux 3 moves all three player objects to x 1.9. The comparison is to 4 decimal
		// places.
		foreach (string name in new[] { "my_iti", "mokuteki", "my_sugata" }) Assert.Equal(1.9f, At(name).x, 4);
	}
}
