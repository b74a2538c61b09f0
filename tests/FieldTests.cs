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
	static Gadget Gadget() { return Find("Main Camera").GetComponent<Gadget>(); }
	static Vector2 Offset(GameObject g) { return g.renderer.material.GetTextureOffset("_MainTex"); }

	// Level 1, past the frames in which Gadget leaves bamen 9999 for 0 (the field).
	static void Floor()
	{
		Play.Floor(1);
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
			Vector3 p = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
			Engine.Press(p.x, p.y);
			Engine.Step();
		}
		Engine.Release();
	}

	// serihu's text in the box, as the last frame drew it.
	static string Said()
	{
		return Engine.drawn.Where(d => d.kind == "Label" && d.rect.x == 10 && d.rect.y == 768).Select(d => d.text).SingleOrDefault();
	}

	[Fact]
	public void WalkingIntoAnNpcSetsTheTalkAndItFacesThePlayer()
	{
		File.Delete(Play.Prefs);
		Floor();
		GameObject npc = Make("nonp", 1.5f, -1.44f, typeof(Collider), typeof(Renderer), typeof(DialogueTrigger));
		npc.transform.localScale = new Vector3(1, 1, 3); // a box deep enough to meet my_iti in front of it or behind
		DialogueTrigger talk = npc.GetComponent<DialogueTrigger>();
		(talk.DialogueId, talk.gool, talk.Portrait, talk.kotoba, talk.kotoba2) = (7, 1, 2, "やあ。", "またね");
		Walk(1.5f, -1.44f);
		Assert.Equal((7, "やあ。", "またね", "", 2), (global::Gadget.komando2, serihu.Text1, serihu.Text2, serihu.Text3, serihu.tatie));
		Assert.Equal(1, PlayerPrefs.GetInt("gamedata3"));
		Assert.Equal(0.25f, Offset(npc).y); // the player on its left
		Walk(1.5f, 1.5f);
		Assert.Equal(0f, Offset(npc).y); // above it
		Assert.Equal(0, global::Gadget.komando2);
	}
}
