/*
 * Builds a tile number from katakana chosen by four Gadget selectors, then behaves like a pickup.
 * Start fills slots 0 to 11 of Characters from Gadget.tukue, tukue2, tukue3 and tukue4, converts
 * each kana to a number in waku, and lets KanaId pick one of those numbers as TileIndex. Update
 * turns TileIndex into a texture offset each frame. When a collider carrying pyidou stays in the
 * trigger, the number goes into the first Gadget.aitm slot equal to 99, and FixedUpdate then plays
 * koukaon and destroys the object. The selectors are read only in Start, so they must be set
 * before it runs.
 */
using UnityEngine;

[System.Serializable]
public class kakera2 : MonoBehaviour 
{
	public float TensDigit;
	public float OnesDigit;
	/// <summary>
	/// Chooses which waku entry becomes TileIndex. Values 1 to 18 are mapped at the end of Start,
	/// and any other value leaves TileIndex unchanged.
	/// </summary>
	public int KanaId;
	/// <summary>
	/// Tile number shown by Update and stored into Gadget.aitm. With the lookup table below, it
	/// ranges from 0 to 74.
	/// </summary>
	public int TileIndex;
	/// <summary>
	/// Only written as the slot counter in OnTriggerStay, where it always finishes at 32.
	/// </summary>
	public int Category;
	/// <summary>
	/// Loop index for the kana lookup in Start, kept as a field.
	/// </summary>
	public int ScanIndex;
	/// <summary>
	/// Pickup state: 0 while waiting and set to 1 when a slot is filled. After that it rises by one
	/// every fixed step until the object is destroyed.
	/// </summary>
	public int owari;
	/// <summary>
	/// Holds one kana string per slot. Of the 35 entries allocated, Start only fills and reads
	/// indices 0 to 11, and a slot stays null when its selector is outside 1 to 19.
	/// </summary>
	public string[] Characters;
	/// <summary>
	/// Numeric code for each Characters entry, with the same indexing. Entries default to 0, so a
	/// null or unlisted kana reads the same as ア.
	/// </summary>
	public int[] waku;
	public AudioClip koukaon;
	/// <summary>
	/// The digit fields hold 0.1 until the first Update overwrites them. Both arrays are created
	/// here so Start can index them directly.
	/// </summary>
	public kakera2 ()
	{
		TensDigit = 0.1F;
		OnesDigit = 0.1F;
		this.Characters = new string[35];
		waku = new int[35];
	}
	
	/// <summary>
	/// Plays koukaon only when a clip is assigned, and needs an AudioSource on the same GameObject.
	/// </summary>
	public void PlaySound ()
	{
		if ( koukaon )
		{
			GetComponent<AudioSource>().clip = koukaon;
			GetComponent<AudioSource> ().Play();
		}
	}
	
	public void Start ()
	{
		// Clearing owari makes the object wait for a collision before FixedUpdate starts counting.
		owari = 0;
		// Gadget.tukue from 1 to 19 chooses a three-kana group for slots 0 to 2. The checks have
		// no else, but each tests a different value, so at most one group is written.
		if ( Gadget.tukue == 1 )
		{
			Characters[0]="ホ";
			Characters[1]="ノ";
			Characters[2]="オ";
		}
		if ( Gadget.tukue == 2 )
		{
			Characters[0]="カ";
			Characters[1]="エ";
			Characters[2]="ン";
		}
		if ( Gadget.tukue == 3 )
		{
			Characters[0]="フ";
			Characters[1]="ラ";
			Characters[2]="ア";
		}
		if ( Gadget.tukue == 4 )
		{
			Characters[0]="ア";
			Characters[1]="レ";
			Characters[2]="シ";
		}
		if ( Gadget.tukue == 5 )
		{
			Characters[0]="ヒ";
			Characters[1]="イ";
			Characters[2]="ル";
		}
		if ( Gadget.tukue == 6 )
		{
			Characters[0]="ア";
			Characters[1]="ー";
			Characters[2]="ス";
		}
		if ( Gadget.tukue == 7 )
		{
			Characters[0]="フ";
			Characters[1]="ブ";
			Characters[2]="キ";
		}
		if ( Gadget.tukue == 8 )
		{
			Characters[0]="ケ";
			Characters[1]="ー";
			Characters[2]="ル";
		}
		if ( Gadget.tukue == 9 )
		{
			Characters[0]="ダ";
			Characters[1]="ー";
			Characters[2]="ク";
		}
		if ( Gadget.tukue == 10 )
		{
			Characters[0]="ハ";
			Characters[1]="シ";
			Characters[2]="ゴ";
		}
		if ( Gadget.tukue == 11 )
		{
			Characters[0]="カ";
			Characters[1]="タ";
			Characters[2]="ナ";
		}
		if ( Gadget.tukue == 12 )
		{
			Characters[0]="ヨ";
			Characters[1]="イ";
			Characters[2]="チ";
		}
		if ( Gadget.tukue == 13 )
		{
			Characters[0]="バ";
			Characters[1]="ナ";
			Characters[2]="ナ";
		}
		if ( Gadget.tukue == 14 )
		{
			Characters[0]="ワ";
			Characters[1]="ー";
			Characters[2]="プ";
		}
		if ( Gadget.tukue == 15 )
		{
			Characters[0]="テ";
			Characters[1]="レ";
			Characters[2]="ポ";
		}
		if ( Gadget.tukue == 16 )
		{
			Characters[0]="ク";
			Characters[1]="ル";
			Characters[2]="マ";
		}
		if ( Gadget.tukue == 17 )
		{
			Characters[0]="ク";
			Characters[1]="ノ";
			Characters[2]="リ";
		}
		if ( Gadget.tukue == 18 )
		{
			Characters[0]="キ";
			Characters[1]="ス";
			Characters[2]="コ";
		}
		if ( Gadget.tukue == 19 )
		{
			Characters[0]="パ";
			Characters[1]="ス";
			Characters[2]="タ";
		}
		// Gadget.tukue2 fills slots 3 to 5 in the same way.
		if ( Gadget.tukue2 == 1 )
		{
			Characters[3]="ミ";
			Characters[4]="カ";
			Characters[5]="ン";
		}
		if ( Gadget.tukue2 == 2 )
		{
			Characters[3]="リ";
			Characters[4]="ン";
			Characters[5]="ゴ";
		}
		if ( Gadget.tukue2 == 3 )
		{
			Characters[3]="ド";
			Characters[4]="ボ";
			Characters[5]="ガ";
		}
		if ( Gadget.tukue2 == 4 )
		{
			Characters[3]="ブ";
			Characters[4]="ド";
			Characters[5]="ウ";
		}
		if ( Gadget.tukue2 == 5 )
		{
			Characters[3]="ピ";
			Characters[4]="ー";
			Characters[5]="チ";
		}
		if ( Gadget.tukue2 == 6 )
		{
			Characters[3]="ア";
			Characters[4]="イ";
			Characters[5]="ス";
		}
		if ( Gadget.tukue2 == 7 )
		{
			Characters[3]="プ";
			Characters[4]="ラ";
			Characters[5]="ス";
		}
		if ( Gadget.tukue2 == 8 )
		{
			Characters[3]="オ";
			Characters[4]="メ";
			Characters[5]="ガ";
		}
		if ( Gadget.tukue2 == 9 )
		{
			Characters[3]="ダ";
			Characters[4]="ー";
			Characters[5]="ク";
		}
		if ( Gadget.tukue2 == 10 )
		{
			Characters[3]="ダ";
			Characters[4]="ガ";
			Characters[5]="ー";
		}
		if ( Gadget.tukue2 == 11 )
		{
			Characters[3]="ス";
			Characters[4]="ピ";
			Characters[5]="ア";
		}
		if ( Gadget.tukue2 == 12 )
		{
			Characters[3]="ク";
			Characters[4]="ラ";
			Characters[5]="ブ";
		}
		if ( Gadget.tukue2 == 13 )
		{
			Characters[3]="ユ";
			Characters[4]="ミ";
			Characters[5]="ヤ";
		}
		if ( Gadget.tukue2 == 14 )
		{
			Characters[3]="キ";
			Characters[4]="ズ";
			Characters[5]="チ";
		}
		if ( Gadget.tukue2 == 15 )
		{
			Characters[3]="ツ";
			Characters[4]="バ";
			Characters[5]="サ";
		}
		if ( Gadget.tukue2 == 16 )
		{
			Characters[3]="ボ";
			Characters[4]="タ";
			Characters[5]="ン";
		}
		if ( Gadget.tukue2 == 17 )
		{
			Characters[3]="テ";
			Characters[4]="ン";
			Characters[5]="シ";
		}
		if ( Gadget.tukue2 == 18 )
		{
			Characters[3]="ダ";
			Characters[4]="ブ";
			Characters[5]="ル";
		}
		if ( Gadget.tukue2 == 19 )
		{
			Characters[3]="オ";
			Characters[4]="バ";
			Characters[5]="ケ";
		}
		// Gadget.tukue3 fills only slots 6 and 7, with two kana per choice.
		if ( Gadget.tukue3 == 1 )
		{
			Characters[6]="オ";
			Characters[7]="ノ";
		}
		if ( Gadget.tukue3 == 2 )
		{
			Characters[6]="シ";
			Characters[7]="リ";
		}
		if ( Gadget.tukue3 == 3 )
		{
			Characters[6]="カ";
			Characters[7]="マ";
		}
		if ( Gadget.tukue3 == 4 )
		{
			Characters[6]="ボ";
			Characters[7]="ウ";
		}
		if ( Gadget.tukue3 == 5 )
		{
			Characters[6]="メ";
			Characters[7]="ガ";
		}
		if ( Gadget.tukue3 == 6 )
		{
			Characters[6]="キ";
			Characters[7]="ー";
		}
		if ( Gadget.tukue3 == 7 )
		{
			Characters[6]="ゴ";
			Characters[7]="ギ";
		}
		if ( Gadget.tukue3 == 8 )
		{
			Characters[6]="バ";
			Characters[7]="ラ";
		}
		if ( Gadget.tukue3 == 9 )
		{
			Characters[6]="モ";
			Characters[7]="モ";
		}
		if ( Gadget.tukue3 == 10 )
		{
			Characters[6]="タ";
			Characters[7]="コ";
		}
		if ( Gadget.tukue3 == 11 )
		{
			Characters[6]="イ";
			Characters[7]="カ";
		}
		if ( Gadget.tukue3 == 12 )
		{
			Characters[6]="イ";
			Characters[7]="ヌ";
		}
		if ( Gadget.tukue3 == 13 )
		{
			Characters[6]="パ";
			Characters[7]="ン";
		}
		if ( Gadget.tukue3 == 14 )
		{
			Characters[6]="ア";
			Characters[7]="オ";
		}
		if ( Gadget.tukue3 == 15 )
		{
			Characters[6]="ア";
			Characters[7]="ユ";
		}
		if ( Gadget.tukue3 == 16 )
		{
			Characters[6]="ク";
			Characters[7]="ソ";
		}
		if ( Gadget.tukue3 == 17 )
		{
			Characters[6]="ア";
			Characters[7]="シ";
		}
		if ( Gadget.tukue3 == 18 )
		{
			Characters[6]="ル";
			Characters[7]="ー";
		}
		if ( Gadget.tukue3 == 19 )
		{
			Characters[6]="ラ";
			Characters[7]="ム";
		}
		// Gadget.tukue4 fills slots 8 to 11, with four kana per choice.
		if ( Gadget.tukue4 == 1 )
		{
			Characters[8]="フ";
			Characters[9]="ア";
			Characters[10]="イ";
			Characters[11]="ア";
		}
		if ( Gadget.tukue4 == 2 )
		{
			Characters[8]="サ";
			Characters[9]="ン";
			Characters[10]="ダ";
			Characters[11]="ー";
		}
		if ( Gadget.tukue4 == 3 )
		{
			Characters[8]="リ";
			Characters[9]="カ";
			Characters[10]="バ";
			Characters[11]="リ";
		}
		if ( Gadget.tukue4 == 4 )
		{
			Characters[8]="ス";
			Characters[9]="ラ";
			Characters[10]="イ";
			Characters[11]="ム";
		}
		if ( Gadget.tukue4 == 5 )
		{
			Characters[8]="コ";
			Characters[9]="モ";
			Characters[10]="ボ";
			Characters[11]="ウ";
		}
		if ( Gadget.tukue4 == 6 )
		{
			Characters[8]="ボ";
			Characters[9]="メ";
			Characters[10]="バ";
			Characters[11]="ー";
		}
		if ( Gadget.tukue4 == 7 )
		{
			Characters[8]="バ";
			Characters[9]="ー";
			Characters[10]="ス";
			Characters[11]="ト";
		}
		if ( Gadget.tukue4 == 8 )
		{
			Characters[8]="フ";
			Characters[9]="ル";
			Characters[10]="ネ";
			Characters[11]="ツ";
		}
		if ( Gadget.tukue4 == 9 )
		{
			Characters[8]="キ";
			Characters[9]="ン";
			Characters[10]="カ";
			Characters[11]="ン";
		}
		if ( Gadget.tukue4 == 10 )
		{
			Characters[8]="ブ";
			Characters[9]="ミ";
			Characters[10]="ス";
			Characters[11]="ト";
		}
		if ( Gadget.tukue4 == 11 )
		{
			Characters[8]="ラ";
			Characters[9]="ー";
			Characters[10]="メ";
			Characters[11]="ン";
		}
		if ( Gadget.tukue4 == 12 )
		{
			Characters[8]="ボ";
			Characters[9]="ツ";
			Characters[10]="ク";
			Characters[11]="ス";
		}
		if ( Gadget.tukue4 == 13 )
		{
			Characters[8]="カ";
			Characters[9]="ツ";
			Characters[10]="ド";
			Characters[11]="ン";
		}
		if ( Gadget.tukue4 == 14 )
		{
			Characters[8]="シ";
			Characters[9]="ー";
			Characters[10]="ル";
			Characters[11]="ド";
		}
		if ( Gadget.tukue4 == 15 )
		{
			Characters[8]="コ";
			Characters[9]="ウ";
			Characters[10]="セ";
			Characters[11]="キ";
		}
		if ( Gadget.tukue4 == 16 )
		{
			Characters[8]="タ";
			Characters[9]="イ";
			Characters[10]="ヨ";
			Characters[11]="ウ";
		}
		if ( Gadget.tukue4 == 17 )
		{
			Characters[8]="ク";
			Characters[9]="エ";
			Characters[10]="カ";
			Characters[11]="ス";
		}
		if ( Gadget.tukue4 == 18 )
		{
			Characters[8]="グ";
			Characters[9]="ン";
			Characters[10]="ニ";
			Characters[11]="ル";
		}
		if ( Gadget.tukue4 == 19 )
		{
			Characters[8]="ヤ";
			Characters[9]="ノ";
			Characters[10]="ヨ";
			Characters[11]="チ";
		}
		// Converts slots 0 to 11 into numbers by string comparison. Every test runs, yet at most
		// one matches because the listed kana are distinct; for example, ホ gives 29 and ン gives
		// 47.
		for(ScanIndex=0; ScanIndex<12; ScanIndex++)
		{
			if ( Characters[ScanIndex] == "ア" ) waku[ScanIndex] = 0;
			if ( Characters[ScanIndex] == "イ" ) waku[ScanIndex] = 1;
			if ( Characters[ScanIndex] == "ウ" ) waku[ScanIndex] = 2;
			if ( Characters[ScanIndex] == "エ" ) waku[ScanIndex] = 3;
			if ( Characters[ScanIndex] == "オ" ) waku[ScanIndex] = 4;
			if ( Characters[ScanIndex] == "カ" ) waku[ScanIndex] = 5;
			if ( Characters[ScanIndex] == "キ" ) waku[ScanIndex] = 6;
			if ( Characters[ScanIndex] == "ク" ) waku[ScanIndex] = 7;
			if ( Characters[ScanIndex] == "ケ" ) waku[ScanIndex] = 8;
			if ( Characters[ScanIndex] == "コ" ) waku[ScanIndex] = 9;
			if ( Characters[ScanIndex] == "サ" ) waku[ScanIndex] = 10;
			if ( Characters[ScanIndex] == "シ" ) waku[ScanIndex] = 11;
			if ( Characters[ScanIndex] == "ス" ) waku[ScanIndex] = 12;
			if ( Characters[ScanIndex] == "セ" ) waku[ScanIndex] = 13;
			if ( Characters[ScanIndex] == "ソ" ) waku[ScanIndex] = 14;
			if ( Characters[ScanIndex] == "タ" ) waku[ScanIndex] = 15;
			if ( Characters[ScanIndex] == "チ" ) waku[ScanIndex] = 16;
			if ( Characters[ScanIndex] == "ツ" ) waku[ScanIndex] = 17;
			if ( Characters[ScanIndex] == "テ" ) waku[ScanIndex] = 18;
			if ( Characters[ScanIndex] == "ト" ) waku[ScanIndex] = 19;
			if ( Characters[ScanIndex] == "ナ" ) waku[ScanIndex] = 20;
			if ( Characters[ScanIndex] == "ニ" ) waku[ScanIndex] = 21;
			if ( Characters[ScanIndex] == "ヌ" ) waku[ScanIndex] = 22;
			if ( Characters[ScanIndex] == "ネ" ) waku[ScanIndex] = 23;
			if ( Characters[ScanIndex] == "ノ" ) waku[ScanIndex] = 24;
			if ( Characters[ScanIndex] == "ハ" ) waku[ScanIndex] = 25;
			if ( Characters[ScanIndex] == "ヒ" ) waku[ScanIndex] = 26;
			if ( Characters[ScanIndex] == "フ" ) waku[ScanIndex] = 27;
			if ( Characters[ScanIndex] == "ヘ" ) waku[ScanIndex] = 28;
			if ( Characters[ScanIndex] == "ホ" ) waku[ScanIndex] = 29;
			if ( Characters[ScanIndex] == "マ" ) waku[ScanIndex] = 30;
			if ( Characters[ScanIndex] == "ミ" ) waku[ScanIndex] = 31;
			if ( Characters[ScanIndex] == "ム" ) waku[ScanIndex] = 32;
			if ( Characters[ScanIndex] == "メ" ) waku[ScanIndex] = 33;
			if ( Characters[ScanIndex] == "モ" ) waku[ScanIndex] = 34;
			if ( Characters[ScanIndex] == "ヤ" ) waku[ScanIndex] = 35;
			// The numbering skips 36 and 38, so ヤ is 35, ユ is 37 and ヨ is 39. The Start method in
			// kakera redraws those same two numbers, along with 49.
			if ( Characters[ScanIndex] == "ユ" ) waku[ScanIndex] = 37;
			if ( Characters[ScanIndex] == "ヨ" ) waku[ScanIndex] = 39;
			if ( Characters[ScanIndex] == "ラ" ) waku[ScanIndex] = 40;
			if ( Characters[ScanIndex] == "リ" ) waku[ScanIndex] = 41;
			if ( Characters[ScanIndex] == "ル" ) waku[ScanIndex] = 42;
			if ( Characters[ScanIndex] == "レ" ) waku[ScanIndex] = 43;
			if ( Characters[ScanIndex] == "ロ" ) waku[ScanIndex] = 44;
			if ( Characters[ScanIndex] == "ワ" ) waku[ScanIndex] = 45;
			if ( Characters[ScanIndex] == "ヲ" ) waku[ScanIndex] = 46;
			if ( Characters[ScanIndex] == "ン" ) waku[ScanIndex] = 47;
			if ( Characters[ScanIndex] == "ー" ) waku[ScanIndex] = 48;
			// 49 is skipped as well, so the voiced kana start at 50, right after ー at 48.
			if ( Characters[ScanIndex] == "ガ" ) waku[ScanIndex] = 50;
			if ( Characters[ScanIndex] == "ギ" ) waku[ScanIndex] = 51;
			if ( Characters[ScanIndex] == "グ" ) waku[ScanIndex] = 52;
			if ( Characters[ScanIndex] == "ゲ" ) waku[ScanIndex] = 53;
			if ( Characters[ScanIndex] == "ゴ" ) waku[ScanIndex] = 54;
			if ( Characters[ScanIndex] == "ザ" ) waku[ScanIndex] = 55;
			if ( Characters[ScanIndex] == "ジ" ) waku[ScanIndex] = 56;
			if ( Characters[ScanIndex] == "ズ" ) waku[ScanIndex] = 57;
			if ( Characters[ScanIndex] == "ゼ" ) waku[ScanIndex] = 58;
			if ( Characters[ScanIndex] == "ゾ" ) waku[ScanIndex] = 59;
			if ( Characters[ScanIndex] == "ダ" ) waku[ScanIndex] = 60;
			if ( Characters[ScanIndex] == "ヂ" ) waku[ScanIndex] = 61;
			if ( Characters[ScanIndex] == "ヅ" ) waku[ScanIndex] = 62;
			if ( Characters[ScanIndex] == "デ" ) waku[ScanIndex] = 63;
			if ( Characters[ScanIndex] == "ド" ) waku[ScanIndex] = 64;
			if ( Characters[ScanIndex] == "バ" ) waku[ScanIndex] = 65;
			if ( Characters[ScanIndex] == "ビ" ) waku[ScanIndex] = 66;
			if ( Characters[ScanIndex] == "ブ" ) waku[ScanIndex] = 67;
			if ( Characters[ScanIndex] == "ベ" ) waku[ScanIndex] = 68;
			if ( Characters[ScanIndex] == "ボ" ) waku[ScanIndex] = 69;
			if ( Characters[ScanIndex] == "パ" ) waku[ScanIndex] = 70;
			if ( Characters[ScanIndex] == "ピ" ) waku[ScanIndex] = 71;
			if ( Characters[ScanIndex] == "プ" ) waku[ScanIndex] = 72;
			if ( Characters[ScanIndex] == "ペ" ) waku[ScanIndex] = 73;
			// ポ at 74 is the highest code, so TileIndex never exceeds 74 here and always fits the
			// two-digit split in Update.
			if ( Characters[ScanIndex] == "ポ" ) waku[ScanIndex] = 74;
		}
		// KanaId 1 to 3 read slots 0 to 2, and 4 to 7 and 15 to 18 both read slots 8 to 11. 8 and
		// 11 read slot 6, 9 and 10 read slot 7, and 12 to 14 read slots 5 down to 3. For example,
		// with tukue 1 the slots hold ホ, ノ, オ, so KanaId 2 gives waku[1] = 24.
		if ( KanaId == 8 ) TileIndex = waku[6];
		if ( KanaId == 9 ) TileIndex = waku[7];
		if ( KanaId == 10 ) TileIndex = waku[7];
		if ( KanaId == 11 ) TileIndex = waku[6];
		if ( KanaId == 1 ) TileIndex = waku[0];
		if ( KanaId == 2 ) TileIndex = waku[1];
		if ( KanaId == 3 ) TileIndex = waku[2];
		if ( KanaId == 12 ) TileIndex = waku[5];
		if ( KanaId == 13 ) TileIndex = waku[4];
		if ( KanaId == 14 ) TileIndex = waku[3];
		if ( KanaId == 4 ) TileIndex = waku[8];
		if ( KanaId == 5 ) TileIndex = waku[9];
		if ( KanaId == 6 ) TileIndex = waku[10];
		if ( KanaId == 7 ) TileIndex = waku[11];
		if ( KanaId == 15 ) TileIndex = waku[8];
		if ( KanaId == 16 ) TileIndex = waku[9];
		if ( KanaId == 17 ) TileIndex = waku[10];
		if ( KanaId == 18 ) TileIndex = waku[11];
	}
	
	/// <summary>
	/// Counts fixed steps after pickup. On the first step owari becomes 2, which plays the sound
	/// once, and Destroy is called when it reaches 11, ten steps after the flag was set.
	/// </summary>
	public void FixedUpdate ()
	{
		if ( owari > 0 )
			owari++;
		if ( owari == 2 )
			PlaySound();
		if ( owari > 10 )
			Object.Destroy( this.gameObject );
	}
	
	/// <summary>
	/// Integer division and remainder split TileIndex into digits before they are stored as floats.
	/// For example, 24 gives tens 2 and ones 4 and an offset of (0.4, 0.2); the ones digit picks
	/// the horizontal tenth and the tens digit the vertical one.
	/// </summary>
	public void Update ()
	{
		TensDigit = TileIndex / 10;
		OnesDigit = TileIndex % 10;
		GetComponent<Renderer> ().material.SetTextureOffset( "_MainTex", new Vector2( OnesDigit / 10, TensDigit / 10 ) );
	}
	
	/// <summary>
	/// Ignores colliders without a pyidou component. While owari is 0, it scans Gadget.aitm indices
	/// 0 to 31 for the first entry equal to 99, writes TileIndex there and sets owari to 1. If no
	/// entry equals 99, nothing changes and the next OnTriggerStay tries again.
	/// </summary>
	public void OnTriggerStay ( Collider collider ) 
	{
		pyidou karada = ( pyidou ) collider.GetComponent( typeof( pyidou ) );
		if ( karada == null ) return;
		if ( owari == 0 )
		{
			// The owari test inside the loop stops further writes after the first match, though
			// the loop still runs on to 32.
			for ( Category = 0; Category < 32; Category++ )
			if ( Gadget.aitm[Category] == 99 && owari == 0 )
			{
				Gadget.aitm[Category] = TileIndex;
				owari = 1;
			}
		}
	}
}
