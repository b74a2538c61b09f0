/*
 * Draws a dialogue box with a typewriter effect while Gadget.bamen is 11, driven by static fields
 * set elsewhere: Text1 to Text4 hold pages, PageIndex picks one, tatie the portrait, and
 * StepCounter starts the reveal. FixedUpdate splits the current page into one-character strings
 * and raises its reveal count at a pace set by mati. OnGUI joins the revealed characters, turns #
 * into a line break and sets mati from the last one, so punctuation slows the next step. Clicking
 * turns the page; the click after the last non-empty page sets bamen to 0 and resets the counters.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class serihu : MonoBehaviour
{
	public int ScreenCenterX;

	public int PortraitY;

	public int TextBoxY;

	public int CharIndex;

	public int herupu = 1;

	/// <summary>
	/// Reveal delay after 、; with mati at 8 the next character needs 9 physics steps, and maru does
	/// the same after 。.
	/// </summary>
	public int CommaPause = 8;

	public int maru = 16;

	public int PortraitSize;

	/// <summary>
	/// FixedUpdate only reads this: while it is 0 the delay and all reveal counts are held at 0,
	/// and any positive value lets the reveal run.
	/// </summary>
	[NonSerialized]
	public static int StepCounter;

	/// <summary>
	/// 1 to 3 draws Portrait1 to Portrait3; any other value draws no portrait.
	/// </summary>
	[NonSerialized]
	public static int tatie;

	/// <summary>
	/// DelayCounter must exceed this, so one character appears every mati + 1 steps.
	/// </summary>
	public int mati = 1;

	public int DelayCounter;

	public int RevealedCount1;

	public int RevealedCount2;

	public int RevealedCount3;

	public int RevealedCount4;

	/// <summary>
	/// Page 0 to 3 selects Text1 to Text4; other values draw no text.
	/// </summary>
	[NonSerialized]
	public static int PageIndex;

	/// <summary>
	/// Set to 1 by OnGUI when the page shown is the last one with text, so the next click closes
	/// the dialogue.
	/// </summary>
	[NonSerialized]
	public static int kutinasi;

	public string hako = string.Empty;

	public string hako2 = string.Empty;

	public string hako3 = string.Empty;

	public string hako4 = string.Empty;

	/// <summary>
	/// One character per entry, so each page text must be at most 100 characters; stale entries
	/// past the length are never read.
	/// </summary>
	public string[] mojikakera1 = new string[100];

	public string[] mojikakera2 = new string[100];

	public string[] mojikakera3 = new string[100];

	public string[] mojikakera4 = new string[100];

	public string DisplayText = string.Empty;

	public int TextLength1;

	public int TextLength2;

	public int TextLength3;

	public int TextLength4;

	public GUISkin mainmenuSkin;

	public GUISkin mainmenuSkin2;

	public Texture2D Portrait1;

	public Texture2D Portrait2;

	public Texture2D Portrait3;

	public Texture2D Portrait4;

	public Texture2D Portrait5;

	[NonSerialized]
	public static string Text1 = string.Empty;

	[NonSerialized]
	public static string Text2 = string.Empty;

	[NonSerialized]
	public static string Text3 = string.Empty;

	[NonSerialized]
	public static string Text4 = string.Empty;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void FixedUpdate()
	{
		TextLength1 = Text1.Length;
		TextLength2 = Text2.Length;
		TextLength3 = Text3.Length;
		TextLength4 = Text4.Length;
		// Holding StepCounter at 0 keeps every page at zero characters shown.
		if (StepCounter == 0)
		{
			DelayCounter = 0;
			RevealedCount1 = 0;
			RevealedCount2 = 0;
			RevealedCount3 = 0;
			RevealedCount4 = 0;
		}
		if (PageIndex == 0)
		{
			for (CharIndex = 0; CharIndex < TextLength1; CharIndex++)
			{
				mojikakera1[CharIndex] = Text1.Substring(CharIndex, 1);
			}
			if (StepCounter > 0)
			{
				DelayCounter++;
			}
			// With mati 1, DelayCounter goes 1, then 2, which exceeds 1, so a character is
			// revealed every second step.
			if (DelayCounter > mati)
			{
				DelayCounter = 0;
				RevealedCount1++;
			}
			// Keeps the count within the text length, which OnGUI relies on when indexing the
			// array.
			if (RevealedCount1 > TextLength1)
			{
				RevealedCount1 = TextLength1;
			}
		}
		if (PageIndex == 1)
		{
			for (CharIndex = 0; CharIndex < TextLength2; CharIndex++)
			{
				mojikakera2[CharIndex] = Text2.Substring(CharIndex, 1);
			}
			if (StepCounter > 0)
			{
				DelayCounter++;
			}
			if (DelayCounter > mati)
			{
				DelayCounter = 0;
				RevealedCount2++;
			}
			if (RevealedCount2 > TextLength2)
			{
				RevealedCount2 = TextLength2;
			}
		}
		if (PageIndex == 2)
		{
			for (CharIndex = 0; CharIndex < TextLength3; CharIndex++)
			{
				mojikakera3[CharIndex] = Text3.Substring(CharIndex, 1);
			}
			if (StepCounter > 0)
			{
				DelayCounter++;
			}
			if (DelayCounter > mati)
			{
				DelayCounter = 0;
				RevealedCount3++;
			}
			if (RevealedCount3 > TextLength3)
			{
				RevealedCount3 = TextLength3;
			}
		}
		if (PageIndex == 3)
		{
			for (CharIndex = 0; CharIndex < TextLength4; CharIndex++)
			{
				mojikakera4[CharIndex] = Text4.Substring(CharIndex, 1);
			}
			if (StepCounter > 0)
			{
				DelayCounter++;
			}
			if (DelayCounter > mati)
			{
				DelayCounter = 0;
				RevealedCount4++;
			}
			if (RevealedCount4 > TextLength4)
			{
				RevealedCount4 = TextLength4;
			}
		}
	}

	public virtual void OnGUI()
	{
		// Integer division: at 1080 pixels high the portrait is 810 square at y 270, and the text
		// box starts at y 864.
		PortraitSize = UnityEngine.Screen.height / 4 * 3;
		ScreenCenterX = UnityEngine.Screen.width / 2;
		PortraitY = UnityEngine.Screen.height - PortraitSize;
		TextBoxY = UnityEngine.Screen.height / 5 * 4;
		// Layout is computed on every call, but nothing is drawn unless bamen is 11.
		if (Gadget.bamen != 11)
		{
			return;
		}
		if (tatie == 1)
		{
			GUI.Label(new Rect(0f, PortraitY, PortraitSize, PortraitSize), Portrait1);
		}
		if (tatie == 2)
		{
			GUI.Label(new Rect(0f, PortraitY, PortraitSize, PortraitSize), Portrait2);
		}
		if (tatie == 3)
		{
			GUI.Label(new Rect(0f, PortraitY, PortraitSize, PortraitSize), Portrait3);
		}
		GUI.skin = mainmenuSkin;
		GUI.Box(new Rect(5f, TextBoxY, UnityEngine.Screen.width - 10, UnityEngine.Screen.height - TextBoxY - 5), string.Empty);
		GUI.skin = mainmenuSkin2;
		if (PageIndex == 0 && Text1 != string.Empty)
		{
			hako = string.Empty;
			// The visible string is rebuilt from scratch on each call from the first
			// RevealedCount1 characters.
			for (CharIndex = 0; CharIndex < RevealedCount1; CharIndex++)
			{
				if (mojikakera1[CharIndex] != "#")
				{
					hako = RuntimeServices.op_Addition(hako, mojikakera1[CharIndex]);
				}
				if (mojikakera1[CharIndex] == "#")
				{
					hako = RuntimeServices.op_Addition(hako, "\n");
				}
				// mati is reset per character, so after the loop it reflects only the last
				// revealed one, and its pause applies before the next character.
				mati = 1;
				if (mojikakera1[CharIndex] == "、")
				{
					mati = CommaPause;
				}
				if (mojikakera1[CharIndex] == "。")
				{
					mati = maru;
				}
			}
			DisplayText = hako;
			GUI.Label(new Rect(10f, TextBoxY, UnityEngine.Screen.width - 20, UnityEngine.Screen.height - TextBoxY - 10), DisplayText);
			if (Text2 == string.Empty)
			{
				kutinasi = 1;
			}
		}
		if (PageIndex == 1 && Text2 != string.Empty)
		{
			hako2 = string.Empty;
			for (CharIndex = 0; CharIndex < RevealedCount2; CharIndex++)
			{
				if (mojikakera2[CharIndex] != "#")
				{
					hako2 = RuntimeServices.op_Addition(hako2, mojikakera2[CharIndex]);
				}
				if (mojikakera2[CharIndex] == "#")
				{
					hako2 = RuntimeServices.op_Addition(hako2, "\n");
				}
				mati = 1;
				if (mojikakera2[CharIndex] == "、")
				{
					mati = CommaPause;
				}
				if (mojikakera2[CharIndex] == "。")
				{
					mati = maru;
				}
			}
			DisplayText = hako2;
			GUI.Label(new Rect(10f, TextBoxY, UnityEngine.Screen.width - 20, UnityEngine.Screen.height - TextBoxY - 10), DisplayText);
			if (Text3 == string.Empty)
			{
				kutinasi = 1;
			}
		}
		if (PageIndex == 2 && Text3 != string.Empty)
		{
			hako3 = string.Empty;
			for (CharIndex = 0; CharIndex < RevealedCount3; CharIndex++)
			{
				if (mojikakera3[CharIndex] != "#")
				{
					hako3 = RuntimeServices.op_Addition(hako3, mojikakera3[CharIndex]);
				}
				if (mojikakera3[CharIndex] == "#")
				{
					hako3 = RuntimeServices.op_Addition(hako3, "\n");
				}
				mati = 1;
				if (mojikakera3[CharIndex] == "、")
				{
					mati = CommaPause;
				}
				if (mojikakera3[CharIndex] == "。")
				{
					mati = maru;
				}
			}
			DisplayText = hako3;
			GUI.Label(new Rect(10f, TextBoxY, UnityEngine.Screen.width - 20, UnityEngine.Screen.height - TextBoxY - 10), DisplayText);
			if (Text4 == string.Empty)
			{
				kutinasi = 1;
			}
		}
		if (PageIndex == 3 && Text4 != string.Empty)
		{
			hako4 = string.Empty;
			for (CharIndex = 0; CharIndex < RevealedCount4; CharIndex++)
			{
				if (mojikakera4[CharIndex] != "#")
				{
					hako4 = RuntimeServices.op_Addition(hako4, mojikakera4[CharIndex]);
				}
				if (mojikakera4[CharIndex] == "#")
				{
					hako4 = RuntimeServices.op_Addition(hako4, "\n");
				}
				mati = 1;
				if (mojikakera4[CharIndex] == "、")
				{
					mati = CommaPause;
				}
				if (mojikakera4[CharIndex] == "。")
				{
					mati = maru;
				}
			}
			DisplayText = hako4;
			GUI.Label(new Rect(10f, TextBoxY, UnityEngine.Screen.width - 20, UnityEngine.Screen.height - TextBoxY - 10), DisplayText);
			kutinasi = 1;
		}
		// An invisible button covering the text area; PageIndex is advanced before kutinasi is
		// checked, so closing also resets it to 0 along with StepCounter.
		if (GUI.Button(new Rect(10f, TextBoxY, UnityEngine.Screen.width - 20, UnityEngine.Screen.height - TextBoxY - 10), string.Empty))
		{
			PageIndex++;
			if (kutinasi == 1)
			{
				Gadget.bamen = 0;
				StepCounter = 0;
				PageIndex = 0;
				kutinasi = 0;
			}
		}
	}
}
