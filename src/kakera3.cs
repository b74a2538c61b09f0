/*
 * Start turns each piece into one tile. It reads the starting z position as a slot number, picks a
 * list of strings by Gadget.PuzzleState and Gadget.kaisou, and converts each string to a number in
 * waku. It then takes the number at that slot as TileIndex. Update shows that tile by shifting the
 * texture offset across a 10 by 10 grid. When a pyidou collider stays in the trigger, TileIndex
 * goes into the first Gadget.aitm entry holding 99. The owari counter then runs in FixedUpdate: it
 * plays the clip once and then destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class kakera3 : MonoBehaviour {
 /// <summary>
 /// This holds TileIndex / 10 and is recomputed every Update, so the constructor value only lasts
 /// until the first frame.
 /// </summary>
 public float TileRow;
 /// <summary>
 /// This holds TileIndex % 10 and is also recomputed every Update.
 /// </summary>
 public float TileColumn;
 public int Slot;
  /// <summary>
  /// This comes from waku[retu] in Start. It selects the texture cell and is the value stored in
  /// Gadget.aitm on pickup.
  /// </summary>
  public int TileIndex;
   /// <summary>
   /// This is the slot number, taken from the z position at Start and truncated to an int.
   /// </summary>
   public int retu;
    /// <summary>
    /// This is the loop counter for scanning Gadget.aitm in OnTriggerStay.
    /// </summary>
    public int FreeSlotIndex;
    /// <summary>
    /// This is the loop counter for converting Characters into waku in Start.
    /// </summary>
    public int CharIndex;
    /// <summary>
    /// This has 60 entries. Indices that the selected list does not assign stay null and match no
    /// case in the conversion loop.
    /// </summary>
    public string[] Characters;
   /// <summary>
   /// Entries whose string is null, empty or unlisted keep the array default of 0, which is the
   /// same number "ア" produces. For example, kaisou 1 sets only indices 0 to 2, so a piece in slot
   /// 5 gets tile 0.
   /// </summary>
   public int[] waku;
  /// <summary>
  /// A value of 0 means not yet picked up. Pickup sets it to 1, and FixedUpdate then counts it up:
  /// the clip plays at 2 and the object is destroyed once it passes 10.
  /// </summary>
  public int owari;
    /// <summary>
    /// This clip is played once, one physics step after pickup.
    /// </summary>
    public AudioClip koukaon;

    /// <summary>
    /// Both arrays hold 60 entries. Start reads Characters up to index 49 and waku up to index 48,
    /// so every index used stays in range.
    /// </summary>
    public kakera3() {
        TileRow = 0.1f;
        TileColumn = 0.1f;
		Characters = new string[60];
		waku = new int[60];

    }

    // 音を鳴らす関数
    public virtual void PlaySound() {
        // A Unity object converts to false when null or destroyed, so a missing clip skips
        // playback. Playback goes through the object's audio component.
        if(koukaon) {
            audio.clip = koukaon;
            audio.Play();
        }
    }

    public virtual void Start() {
    	// Clearing owari here makes a fresh piece collectable however the field was serialized.
    	owari = 0;
       // The placement depth encodes the slot. The cast truncates toward zero, so z 3.7 gives slot
       // 3. Slots below 0 or above 48 match no case below, and TileIndex keeps its prior value.
       retu = (int)transform.position.z;

    	Vector3 pos = transform.position;
    	// Depth is zeroed only after the slot has been read, so all pieces end up in one plane.
    	// Swapping these steps would read slot 0 for every piece.
    	pos.z = 0;
      transform.position = pos;

	// This list fills indices 0 to 20. Any PuzzleState other than -1 or 0 fills nothing, so every
	// piece gets tile 0.
	if(Gadget.PuzzleState == -1){
	Characters[0] = "ム";
	Characters[1] = "ゲ";
	Characters[2] = "ン";
	Characters[3] = "ツ";
	Characters[4] = "カ";

	Characters[5] = "メ";
	Characters[6] = "コ";
	Characters[7] = "ピ";
	Characters[8] = "ー";
	Characters[9] = "ー";

	Characters[10] = "カ";
	Characters[11] = "イ";
	Characters[12] = "ヘ";
	Characters[13] = "イ";
	Characters[14] = "ケ";

	Characters[15] = "ヘ";
	Characters[16] = "イ";
	Characters[17] = "ブ";
	Characters[18] = "ロ";
	Characters[19] = "ブ";
	Characters[20] = "タ";
    }

  // kaisou selects the list. A kaisou value with no block here leaves every entry null, so every
  // waku entry stays 0.
  if(Gadget.PuzzleState == 0){


	if(Gadget.kaisou == 1){
	Characters[0] = "カ";
	Characters[1] = "ギ";
	Characters[2] = "モ";
    }



	if(Gadget.kaisou == 2){
	Characters[0] = "ハ";
	Characters[1] = "カ";
	Characters[2] = "ギ";
	Characters[3] = "シ";
    }


	if(Gadget.kaisou == 3){
	Characters[0] = "ハ";
	Characters[1] = "ン";
	Characters[2] = "ギ";
	Characters[3] = "ー";
	Characters[4] = "ハ";

	Characters[5] = "マ";
	Characters[6] = "カ";
	Characters[7] = "シ";
    }


	if(Gadget.kaisou == 4){
	Characters[0] = "ブ";
	Characters[1] = "キ";
	Characters[2] = "カ";
	Characters[3] = "エ";
	Characters[4] = "ン";

	Characters[5] = "カ";
	Characters[6] = "タ";
	Characters[7] = "ナ";
	Characters[8] = "ク";
	Characters[9] = "ス";

	Characters[10] = "リ";
    }


	if(Gadget.kaisou == 5){
	Characters[0] = "ハ";
	Characters[1] = "シ";
	Characters[2] = "ー";
	Characters[3] = "ー";
	Characters[4] = "ン";

	Characters[5] = "マ";
	Characters[6] = "ハ";
	Characters[7] = "バ";
	Characters[8] = "ツ";
	Characters[9] = "サ";

	Characters[10] = "キ";
    }


	if(Gadget.kaisou == 6){
	Characters[0] = "ア";
	Characters[1] = "イ";
	Characters[2] = "ウ";
	Characters[3] = "エ";
	Characters[4] = "オ";

	Characters[5] = "カ";
	Characters[6] = "キ";
	Characters[7] = "ク";
	Characters[8] = "ケ";
	Characters[9] = "コ";

	Characters[10] = "サ";
	Characters[11] = "シ";
	Characters[12] = "ス";
	Characters[13] = "セ";
	Characters[14] = "ソ";

	Characters[15] = "タ";
	Characters[16] = "チ";
	Characters[17] = "ツ";
	Characters[18] = "テ";
	Characters[19] = "ト";

	Characters[20] = "ナ";
	Characters[21] = "ニ";
	Characters[22] = "ヌ";
	Characters[23] = "ネ";
	Characters[24] = "ノ";

	Characters[25] = "ー";
	Characters[26] = "ー";
	Characters[27] = "ハ";
	Characters[28] = "ヒ";
	Characters[29] = "フ";

	Characters[30] = "ヘ";
	Characters[31] = "ホ";
    }


	if(Gadget.kaisou == 7){
	Characters[0] = "カ";
	Characters[1] = "ス";
	Characters[2] = "ピ";
	Characters[3] = "タ";
	Characters[4] = "ア";

	Characters[5] = "ナ";
	Characters[6] = "オ";
	Characters[7] = "ノ";
	Characters[8] = "ル";
	Characters[9] = "ス";

	Characters[10] = "オ";
	Characters[11] = "ー";
	Characters[12] = "イ";
	Characters[13] = "ノ";
	Characters[14] = "ヒ";

	Characters[15] = "ア";
	Characters[16] = "ホ";
    }


	if(Gadget.kaisou == 8){
	Characters[0] = "カ";
	Characters[1] = "ナ";
	Characters[2] = "ズ";
	Characters[3] = "チ";
	Characters[4] = "キ";

	Characters[5] = "キ";
	Characters[6] = "ー";
	Characters[7] = "ー";
	Characters[8] = "シ";
	Characters[9] = "シ";

	Characters[10] = "ハ";
	Characters[11] = "ハ";
	Characters[12] = "デ";
	Characters[13] = "ス";
	// Empty strings, like nulls, match no case in the conversion loop and leave tile 0.
	Characters[14] = "";
	Characters[15] = "";
    }


	if(Gadget.kaisou == 9){
	Characters[0] = "ハ";
	Characters[1] = "シ";
	Characters[2] = "ハ";

	Characters[3] = "シ";
	Characters[4] = "コ";
	Characters[5] = "ピ";
	Characters[6] = "ー";
	Characters[7] = "ハ";

	Characters[8] = "シ";
	Characters[9] = "プ";
	Characters[10] = "ー";
	Characters[11] = "ワ";
	Characters[12] = "ー";

	Characters[13] = "プ";
	Characters[14] = "";
	Characters[14] = "";
	Characters[15] = "";
	Characters[16] = "";
	Characters[17] = "";

	Characters[18] = "";
	Characters[19] = "";
    }


	if(Gadget.kaisou == 10){
	Characters[0] = "ミ";
	Characters[1] = "コ";
	Characters[2] = "リ";
	Characters[3] = "イ";
	Characters[4] = "ズ";

	Characters[5] = "オ";
	Characters[6] = "ア";
	Characters[7] = "ス";
	Characters[8] = "サ";
	Characters[9] = "カ";

	Characters[10] = "ギ";
    }



	if(Gadget.kaisou == 21){
	Characters[0] = "フ";
	Characters[1] = "ネ";
	Characters[2] = "マ";
	Characters[3] = "ル";
	Characters[4] = "ク";

	Characters[5] = "ギ";
	Characters[6] = "コ";
	Characters[7] = "ピ";
	Characters[8] = "カ";
	Characters[9] = "ー";

	Characters[10] = "ナ";
    }

	if(Gadget.kaisou == 22){
	Characters[0] = "ツ";
	Characters[1] = "ギ";
	Characters[2] = "サ";
	Characters[3] = "ミ";
	Characters[4] = "マ";

	Characters[5] = "ヒ";
	Characters[6] = "ハ";
	Characters[7] = "ン";
	Characters[8] = "ズ";
	Characters[9] = "バ";

	Characters[10] = "カ";
	Characters[11] = "ー";
	Characters[12] = "ハ";
	Characters[13] = "シ";
    }




	if(Gadget.kaisou == 23){
	Characters[0] = "カ";
	Characters[1] = "サ";
	Characters[2] = "ー";
	Characters[3] = "プ";
	Characters[4] = "エ";

	Characters[5] = "ク";
	Characters[6] = "ス";
	Characters[7] = "カ";
	Characters[8] = "リ";
	Characters[9] = "ヤ";

	Characters[10] = "ー";
	Characters[11] = "ワ";
	Characters[12] = "ナ";
	Characters[13] = "カ";
	Characters[14] = "サ";

	Characters[15] = "キ";
	Characters[16] = "バ";
	Characters[17] = "ツ";
	Characters[18] = "コ";
	Characters[19] = "バ";

	Characters[20] = "キ";
    }




	if(Gadget.kaisou == 24){

	Characters[0] = "ア";
	Characters[1] = "イ";
	Characters[2] = "ウ";
	Characters[3] = "エ";
	Characters[4] = "オ";

	Characters[5] = "カ";
	Characters[6] = "キ";
	Characters[7] = "ク";
	Characters[8] = "ケ";
	Characters[9] = "コ";

	Characters[10] = "サ";
	Characters[11] = "シ";
	Characters[12] = "ス";
	Characters[13] = "セ";
	Characters[14] = "ソ";

	Characters[15] = "タ";
	Characters[16] = "チ";
	Characters[17] = "ツ";
	Characters[18] = "テ";
	Characters[19] = "ト";

	Characters[20] = "ナ";
	Characters[21] = "ニ";
	Characters[22] = "ヌ";
	Characters[23] = "ネ";
	Characters[24] = "ノ";

	Characters[25] = "ー";
	Characters[26] = "ー";
	Characters[27] = "ハ";
	Characters[28] = "ヒ";
	Characters[29] = "フ";

	Characters[30] = "ヘ";
	Characters[31] = "ホ";
    }



	// These indices are assigned out of order, but each is set once, so the result equals filling
	// indices 0 to 12 in sequence.
	if(Gadget.kaisou == 25){
	Characters[3] = "ン";

	Characters[2] = "ブ";

	Characters[1] = "レ";

	Characters[0] = "イ";

	Characters[6] = "ン";

	Characters[5] = "イ";

	Characters[4] = "ナ";

	Characters[9] = "ド";

	Characters[8] = "ン";

	Characters[7] = "ハ";

	Characters[12] = "ド";

	Characters[11] = "ツ";

	Characters[10] = "レ";
    }

// This is the longest list, covering indices 0 to 46. It still falls inside the 50 entries the
// conversion loop reads.
if(Gadget.kaisou == 26){

	Characters[0] = "イ";

	Characters[1] = "ロ";

	Characters[2] = "ハ";

	Characters[3] = "ニ";

	Characters[4] = "ホ";

	Characters[5] = "ヘ";

	Characters[6] = "ト";

	Characters[7] = "チ";

	Characters[8] = "リ";

	Characters[9] = "ヌ";

	Characters[10] = "ル";

	Characters[11] = "オ";

	Characters[12] = "ワ";

	Characters[13] = "カ";

	Characters[14] = "ヨ";

	Characters[15] = "タ";

	Characters[16] = "レ";

	Characters[17] = "ソ";

	Characters[31] = "ツ";

	Characters[30] = "ネ";

	Characters[29] = "ナ";

	Characters[28] = "ラ";

	Characters[27] = "ム";

	Characters[26] = "ウ";

	Characters[25] = "イ";

	Characters[24] = "ノ";

	Characters[23] = "オ";

	Characters[22] = "ク";

	Characters[21] = "ヤ";

	Characters[20] = "マ";

	Characters[19] = "ケ";

	Characters[18] = "フ";

	Characters[32] = "コ";

	Characters[33] = "エ";

	Characters[34] = "テ";

	Characters[35] = "ア";

	Characters[36] = "サ";

	Characters[37] = "キ";

	Characters[38] = "ユ";

	Characters[39] = "メ";

	Characters[40] = "ミ";

	Characters[41] = "シ";

	Characters[42] = "エ";

	Characters[43] = "ヒ";

	Characters[44] = "モ";

	Characters[45] = "セ";

	Characters[46] = "ス";
}


	if(Gadget.kaisou == 27){
	Characters[0] = "ワ";
	Characters[1] = "ギ";
	Characters[2] = "カ";
	Characters[3] = "ハ";
	Characters[4] = "キ";

	Characters[5] = "ー";
	Characters[6] = "サ";
	Characters[7] = "ネ";
	Characters[8] = "プ";
	Characters[9] = "リ";

	Characters[10] = "ン";
	}
	if(Gadget.kaisou == 28){
	Characters[0] = "ミ";
	Characters[1] = "ー";
	Characters[2] = "キ";
	Characters[3] = "ー";
	Characters[4] = "コ";

	Characters[5] = "ズ";
	Characters[6] = "ピ";
	Characters[7] = "ー";
	Characters[8] = "カ";
	Characters[9] = "ギ";

	Characters[10] = "ヒ";
	Characters[11] = "シ";
	}
	if(Gadget.kaisou == 29){
	Characters[0] = "グ";
	Characters[1] = "ン";
	Characters[2] = "グ";
	Characters[3] = "ル";
	Characters[4] = "ニ";

	Characters[5] = "ー";
	Characters[6] = "キ";
	Characters[7] = "ボ";
	Characters[8] = "ム";
	Characters[9] = "ワ";

	Characters[10] = "ー";
	Characters[11] = "プ";
	Characters[12] = "ワ";
	Characters[13] = "ー";
	Characters[14] = "プ";
	}
	if(Gadget.kaisou == 30){
	Characters[0] = "ス";
	Characters[1] = "イ";
	Characters[2] = "カ";
	Characters[3] = "カ";
	Characters[4] = "ル";

	Characters[5] = "ビ";
	Characters[6] = "カ";
	Characters[7] = "レ";
	Characters[8] = "ー";
	Characters[9] = "ボ";

	Characters[10] = "ー";
	Characters[11] = "ト";
	Characters[12] = "リ";
	Characters[13] = "ン";
	Characters[14] = "ゴ";

	Characters[15] = "プ";
	Characters[16] = "リ";
	Characters[17] = "ン";
	Characters[18] = "ワ";
	Characters[19] = "タ";

	Characters[20] = "ア";
	Characters[21] = "メ";
	}



	if(Gadget.kaisou == 41){
	Characters[0] = "ミ";

	Characters[1] = "ズ";

	Characters[2] = "タ";

	Characters[3] = "イ";

	Characters[4] = "ツ";

	Characters[5] = "キ";

	Characters[6] = "テ";

	Characters[7] = "ン";

	Characters[8] = "ガ";
}

}





// Each of the first 50 entries is compared against every case. The listed strings are distinct, so
// at most one case matches, and its number is stored at the same index. For example, "カ" gives 5,
// so a piece in that slot shows row 0, column 5.
CharIndex = 0;
while (CharIndex < 50) {
if (Characters[CharIndex] == "ア") waku[CharIndex] = 0;
if (Characters[CharIndex] == "イ") waku[CharIndex] = 1;
if (Characters[CharIndex] == "ウ") waku[CharIndex] = 2;
if (Characters[CharIndex] == "エ") waku[CharIndex] = 3;
if (Characters[CharIndex] == "オ") waku[CharIndex] = 4;
if (Characters[CharIndex] == "カ") waku[CharIndex] = 5;
if (Characters[CharIndex] == "キ") waku[CharIndex] = 6;
if (Characters[CharIndex] == "ク") waku[CharIndex] = 7;
if (Characters[CharIndex] == "ケ") waku[CharIndex] = 8;
if (Characters[CharIndex] == "コ") waku[CharIndex] = 9;
if (Characters[CharIndex] == "サ") waku[CharIndex] = 10;
if (Characters[CharIndex] == "シ") waku[CharIndex] = 11;
if (Characters[CharIndex] == "ス") waku[CharIndex] = 12;
if (Characters[CharIndex] == "セ") waku[CharIndex] = 13;
if (Characters[CharIndex] == "ソ") waku[CharIndex] = 14;
if (Characters[CharIndex] == "タ") waku[CharIndex] = 15;
if (Characters[CharIndex] == "チ") waku[CharIndex] = 16;
if (Characters[CharIndex] == "ツ") waku[CharIndex] = 17;
if (Characters[CharIndex] == "テ") waku[CharIndex] = 18;
if (Characters[CharIndex] == "ト") waku[CharIndex] = 19;
if (Characters[CharIndex] == "ナ") waku[CharIndex] = 20;
if (Characters[CharIndex] == "ニ") waku[CharIndex] = 21;
if (Characters[CharIndex] == "ヌ") waku[CharIndex] = 22;
if (Characters[CharIndex] == "ネ") waku[CharIndex] = 23;
if (Characters[CharIndex] == "ノ") waku[CharIndex] = 24;

if (Characters[CharIndex] == "ハ") waku[CharIndex] = 25;
if (Characters[CharIndex] == "ヒ") waku[CharIndex] = 26;
if (Characters[CharIndex] == "フ") waku[CharIndex] = 27;
if (Characters[CharIndex] == "ヘ") waku[CharIndex] = 28;
if (Characters[CharIndex] == "ホ") waku[CharIndex] = 29;

if (Characters[CharIndex] == "マ") waku[CharIndex] = 30;
if (Characters[CharIndex] == "ミ") waku[CharIndex] = 31;
if (Characters[CharIndex] == "ム") waku[CharIndex] = 32;
if (Characters[CharIndex] == "メ") waku[CharIndex] = 33;
if (Characters[CharIndex] == "モ") waku[CharIndex] = 34;
// The numbering is not contiguous. No case produces 36, 38 or 49, so those cells of the texture
// grid are never selected by this loop.
if (Characters[CharIndex] == "ヤ") waku[CharIndex] = 35;
if (Characters[CharIndex] == "ユ") waku[CharIndex] = 37;
if (Characters[CharIndex] == "ヨ") waku[CharIndex] = 39;
if (Characters[CharIndex] == "ラ") waku[CharIndex] = 40;
if (Characters[CharIndex] == "リ") waku[CharIndex] = 41;
if (Characters[CharIndex] == "ル") waku[CharIndex] = 42;
if (Characters[CharIndex] == "レ") waku[CharIndex] = 43;
if (Characters[CharIndex] == "ロ") waku[CharIndex] = 44;
if (Characters[CharIndex] == "ワ") waku[CharIndex] = 45;
if (Characters[CharIndex] == "ヲ") waku[CharIndex] = 46;
if (Characters[CharIndex] == "ン") waku[CharIndex] = 47;
if (Characters[CharIndex] == "ー") waku[CharIndex] = 48;
if (Characters[CharIndex] == "ガ") waku[CharIndex] = 50;
if (Characters[CharIndex] == "ギ") waku[CharIndex] = 51;
if (Characters[CharIndex] == "グ") waku[CharIndex] = 52;
if (Characters[CharIndex] == "ゲ") waku[CharIndex] = 53;
if (Characters[CharIndex] == "ゴ") waku[CharIndex] = 54;
if (Characters[CharIndex] == "ザ") waku[CharIndex] = 55;
if (Characters[CharIndex] == "ジ") waku[CharIndex] = 56;
if (Characters[CharIndex] == "ズ") waku[CharIndex] = 57;
if (Characters[CharIndex] == "ゼ") waku[CharIndex] = 58;
if (Characters[CharIndex] == "ゾ") waku[CharIndex] = 59;
if (Characters[CharIndex] == "ダ") waku[CharIndex] = 60;
if (Characters[CharIndex] == "ヂ") waku[CharIndex] = 61;
if (Characters[CharIndex] == "ヅ") waku[CharIndex] = 62;
if (Characters[CharIndex] == "デ") waku[CharIndex] = 63;
if (Characters[CharIndex] == "ド") waku[CharIndex] = 64;
if (Characters[CharIndex] == "バ") waku[CharIndex] = 65;
if (Characters[CharIndex] == "ビ") waku[CharIndex] = 66;
if (Characters[CharIndex] == "ブ") waku[CharIndex] = 67;
if (Characters[CharIndex] == "ベ") waku[CharIndex] = 68;
if (Characters[CharIndex] == "ボ") waku[CharIndex] = 69;
if (Characters[CharIndex] == "パ") waku[CharIndex] = 70;
if (Characters[CharIndex] == "ピ") waku[CharIndex] = 71;
if (Characters[CharIndex] == "プ") waku[CharIndex] = 72;

if (Characters[CharIndex] == "ペ") waku[CharIndex] = 73;
if (Characters[CharIndex] == "ポ") waku[CharIndex] = 74;

// The increment is the last statement, so each index is checked against every case before the loop
// moves on. The loop stops after index 49.
CharIndex++;
}


// This chain amounts to TileIndex = waku[retu] for retu 0 to 48. For example, kaisou 1 with retu 2
// gives Characters[2] "モ", then waku 34, then TileIndex 34.
if(retu == 0) TileIndex =  waku[0] ;
if(retu == 1) TileIndex =  waku[1] ;
if(retu == 2) TileIndex =  waku[2] ;
if(retu == 3) TileIndex =  waku[3] ;
if(retu == 4) TileIndex =  waku[4] ;
if(retu == 5) TileIndex =  waku[5] ;
if(retu == 6) TileIndex =  waku[6] ;
if(retu == 7) TileIndex =  waku[7] ;
if(retu == 8) TileIndex =  waku[8] ;
if(retu == 9) TileIndex =  waku[9] ;
if(retu == 10) TileIndex =  waku[10] ;
if(retu == 11) TileIndex =  waku[11] ;
if(retu == 12) TileIndex =  waku[12] ;
if(retu == 13) TileIndex =  waku[13] ;
if(retu == 14) TileIndex =  waku[14] ;
if(retu == 15) TileIndex =  waku[15] ;
if(retu == 16) TileIndex =  waku[16] ;
if(retu == 17) TileIndex =  waku[17] ;
if(retu == 18) TileIndex =  waku[18] ;
if(retu == 19) TileIndex =  waku[19] ;
if(retu == 20) TileIndex =  waku[20] ;
if(retu == 21) TileIndex =  waku[21] ;
if(retu == 22) TileIndex =  waku[22] ;
if(retu == 23) TileIndex =  waku[23] ;
if(retu == 24) TileIndex =  waku[24] ;
if(retu == 25) TileIndex =  waku[25] ;
if(retu == 26) TileIndex =  waku[26] ;
if(retu == 27) TileIndex =  waku[27] ;
if(retu == 28) TileIndex =  waku[28] ;
if(retu == 29) TileIndex =  waku[29] ;
if(retu == 30) TileIndex =  waku[30] ;

if(retu == 31) TileIndex =  waku[31] ;
if(retu == 32) TileIndex =  waku[32] ;
if(retu == 33) TileIndex =  waku[33] ;
if(retu == 34) TileIndex =  waku[34] ;
if(retu == 35) TileIndex =  waku[35] ;
if(retu == 36) TileIndex =  waku[36] ;
if(retu == 37) TileIndex =  waku[37] ;
if(retu == 38) TileIndex =  waku[38] ;
if(retu == 39) TileIndex =  waku[39] ;

if(retu == 40) TileIndex =  waku[40] ;
if(retu == 41) TileIndex =  waku[41] ;
if(retu == 42) TileIndex =  waku[42] ;
if(retu == 43) TileIndex =  waku[43] ;
if(retu == 44) TileIndex =  waku[44] ;
if(retu == 45) TileIndex =  waku[45] ;
if(retu == 46) TileIndex =  waku[46] ;
if(retu == 47) TileIndex =  waku[47] ;
if(retu == 48) TileIndex =  waku[48] ;



    }

    public virtual void FixedUpdate() {
      // The counter advances only after pickup has set it to 1. It plays the sound at 2 and
      // destroys the object at 11, ten physics steps after pickup.
      if(owari > 0)owari++;
    	if(owari == 2)PlaySound();
    	if(owari > 10) Destroy(gameObject);
    }

    public virtual void Update() {
       // Integer division and modulo happen before conversion to float. TileIndex 34 gives row 3,
       // column 4, and the offset below becomes (0.4, 0.3).
       TileRow = TileIndex / 10;
       TileColumn = TileIndex % 10;

      // Each cell spans 0.1 in texture coordinates, so column and row divided by 10 move the main
      // texture to the chosen cell of the 10 by 10 grid.
      renderer.material.SetTextureOffset ("_MainTex", new Vector2(TileColumn/10 , TileRow/10) );

    }

    public virtual void OnTriggerStay(Collider collider) {
        // Only colliders carrying a pyidou component count as a pickup. Every other contact
        // returns at once.
        pyidou pyidou_ = (pyidou) collider.GetComponent(typeof(pyidou)) ;
        if(pyidou_ == null)return ;


        // OnTriggerStay fires on every physics step while the colliders touch. This owari check
        // makes a piece store its tile at most once.
        if(owari == 0){
        FreeSlotIndex = 0;
	// A value of 99 marks a free entry among the 32 scanned. The owari check inside the loop keeps
	// later free entries untouched after the first is filled. If no entry is 99, owari stays 0 and
	// the next step tries again.
	while(FreeSlotIndex < 32){
		if(Gadget.aitm[FreeSlotIndex] == 99 && owari == 0) {
			Gadget.aitm[FreeSlotIndex] = TileIndex;
      owari = 1;
      }
	FreeSlotIndex++;
	}
	}
    }
}
