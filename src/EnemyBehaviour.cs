/*
 * Runs one enemy slot each physics frame. It maps Gadget.tekinoe to a material, tints and bobs the
 * body while Gadget.tekiitai counts down, and moves the shared Gadget.batorubamen state through an
 * action (states 101 to 111) when this slot matches Gadget.tekikoudou. Actions write damage into
 * Gadget.HitPoints and Gadget.mydame, spawn effect clones found by name, and finish by setting
 * batorubamen to 0 and clearing this slot's EnemyTurnOrders entry. In other states the body is
 * placed relative to batorumyugoki's position according to EnemyCount and EnemyIndex. A click or
 * touch on the selected object sets osu, and on the next frame osu fills Gadget.dame and sets
 * batorubamen to 2.
 */
using UnityEngine;

[System.Serializable]
public class EnemyBehaviour : MonoBehaviour {
	/// <summary>
	/// Material table indexed by sugata: sugata N gets mate_no(N+1) for N from 0 to 21.
	/// </summary>
	public Material mate_no01;
	public Material mate_no02;
	public Material mate_no03;
	public Material mate_no04;
	public Material mate_no05;
	public Material mate_no06;
	public Material mate_no07;
	public Material mate_no08;
	public Material mate_no09;
	public Material mate_no10;
	public Material mate_no11;
	public Material mate_no12;
	public Material mate_no13;
	public Material mate_no14;
	public Material mate_no15;
	public Material mate_no16;
	public Material mate_no17;
	public Material mate_no18;
	public Material mate_no19;
	public Material mate_no20;
	public Material mate_no21;
	public Material mate_no22;
	public Material mate_no23;
	public Material mate_no24;
	/// <summary>
	/// Material index, rebuilt every frame from Gadget.tekinoe; a tekinoe code with no entry keeps
	/// the previous value.
	/// </summary>
	public int sugata;
	/// <summary>
	/// Shared by two rolls: 1 to 3 picks a skill table in state 101, and 1 to 4 picks a stat preset
	/// in state 110.
	/// </summary>
	public int RandomRoll;
	/// <summary>
	/// Slot number used to index every Gadget array and haneru, so it must stay between 0 and 5;
	/// slot 5 follows batorumyugoki instead of being laid out.
	/// </summary>
	public int EnemyIndex;
	/// <summary>
	/// Frame counter for state 107; reset to 0 on entry and exit.
	/// </summary>
	public int cnt;
	/// <summary>
	/// Action code rolled in state 101; state 105 reads it again to choose the damage rule for
	/// koudou 7.
	/// </summary>
	public int koudou;
	/// <summary>
	/// Action phase: 0 while moving out, 1 on the way back, 2 when done; state 101 resets it to 0.
	/// </summary>
	public int Facing;
	/// <summary>
	/// Vertical bob per slot, added to y in the layout block and set from the tekiitai countdown.
	/// </summary>
	private float[] haneru = new float[6];
	private float aitex = 1;
	private float aitey = 1;
	private int osu;
	/// <summary>
	/// Value for the green and blue channels of the tint; lower values make the body redder.
	/// </summary>
	private float iro = 1;
	/// <summary>
	/// Animation frame from 0 to 3, advanced when komacnt passes komamati.
	/// </summary>
	private int koma;
	private int komacnt;
	private int komamati;
	/// <summary>
	/// Position recorded when the action starts; the return leg snaps x back to sx and steps y
	/// toward sy.
	/// </summary>
	private float sx;
	private float sy;
	/// <summary>
	/// Extra x offset that grows during state 107; it is applied only to slot 1 when EnemyCount is
	/// 1.
	/// </summary>
	private float odorix;
	/// <summary>
	/// Position of the enemy that last ran the osu == 1 step.
	/// </summary>
	public static float tekix; 
	public static float tekiy; 
	/// <summary>
	/// Positions of slots 1 to 4, written every frame by the matching instance.
	/// </summary>
	public static float Slot1X; 
	public static float Slot1Y; 
	public static float Slot2X; 
	public static float Slot2Y; 
	public static float Slot3X; 
	public static float Slot3Y; 
	public static float Slot4X; 
	public static float Slot4Y; 
	/// <summary>
	/// Clip for PlaySound, used when this enemy is picked; koukaon2 plays when state 106 moves on
	/// to 107.
	/// </summary>
	public AudioClip koukaon;
	public AudioClip koukaon2;
	/// <summary>
	/// Plays only if a clip is assigned; the assignment to audio.clip stops any clip already
	/// playing on that source.
	/// </summary>
	public virtual void PlaySound () {
		if(koukaon)
		{
			audio.clip = koukaon;
			audio.Play ();
			
		}
	}
	public virtual void PlaySecondarySound () {
		if(koukaon2)
		{
			audio.clip = koukaon2;
			audio.Play ();
			
		}
	}
	/// <summary>
	/// Clones the scene object named "rosia" at this enemy's x and y with z at -40.
	/// </summary>
	public virtual void SpawnRosia () {
		GameObject prefab;
		prefab = GameObject.Find ("rosia");
		prefab = (GameObject)Instantiate (prefab, new Vector3(transform.position.x,transform.position.y,-40),Quaternion.identity);
		
	}
	public virtual void SpawnRosia2 () {
		GameObject prefab;
		prefab = GameObject.Find ("rosia2");
		prefab = (GameObject)Instantiate (prefab, new Vector3(transform.position.x,transform.position.y,-40),Quaternion.identity);
	}
	
	
	public virtual void SpawnBomb () {
		GameObject prefab;
		prefab = GameObject.Find ("bom");
		prefab = (GameObject)Instantiate (prefab, new Vector3(transform.position.x,transform.position.y,-40),Quaternion.identity);
	}
	/// <summary>
	/// Chooses the "a", "b" or "c" object by EnemyIndex 1 to 3; any other index spawns nothing. It
	/// is placed 1 unit left of the one from SpawnMydame1Set, which sits at x - 0.5.
	/// </summary>
	public virtual void SpawnMydame10Set () {
		if(EnemyIndex==1)
		{
			GameObject prefab;
			prefab = GameObject.Find ("mydame10a");
			prefab = (GameObject)Instantiate (prefab, new Vector3(transform.position.x-1,transform.position.y-0.2f,-40),Quaternion.identity);
		}
		if(EnemyIndex==2)
		{
			GameObject prefab;
			prefab = GameObject.Find ("mydame10b");
			prefab = (GameObject)Instantiate (prefab, new Vector3(transform.position.x-1,transform.position.y-0.2f,-40),Quaternion.identity);
		}
		if(EnemyIndex==3)
		{
			GameObject prefab;
			prefab = GameObject.Find ("mydame10c");
			prefab = (GameObject)Instantiate (prefab, new Vector3(transform.position.x-1,transform.position.y-0.2f,-40),Quaternion.identity);
		}
	}
	public virtual void SpawnMydame1Set () {
		if(EnemyIndex==1)
		{
			GameObject prefab;
			prefab = GameObject.Find ("mydame1a");
			prefab = (GameObject)Instantiate (prefab, new Vector3(transform.position.x-0.5f,transform.position.y-0.2f,-40),Quaternion.identity);
		}
		if(EnemyIndex==2)
		{
			GameObject prefab;
			prefab = GameObject.Find ("mydame1b");
			prefab = (GameObject)Instantiate (prefab, new Vector3(transform.position.x-0.5f,transform.position.y-0.2f,-40),Quaternion.identity);
		}
		if(EnemyIndex==3)
		{
			GameObject prefab;
			prefab = GameObject.Find ("mydame1c");
			prefab = (GameObject)Instantiate (prefab, new Vector3(transform.position.x-0.5f,transform.position.y-0.2f,-40),Quaternion.identity);
		}
	}
	/// <summary>
	/// Same as SpawnBomb, but placed at aitex and aitey instead of at this enemy.
	/// </summary>
	public virtual void SpawnBombAtTarget () {
		GameObject prefab;
		prefab = GameObject.Find ("bom");
		prefab = (GameObject)Instantiate (prefab, new Vector3(aitex,aitey,-40),Quaternion.identity);
	}
	/// <summary>
	/// Same offsets as SpawnMydame10Set, taken from aitex and aitey; state 105 uses it.
	/// </summary>
	public virtual void SpawnMydame10AtTarget () {
		if(EnemyIndex==1)
		{
			GameObject prefab;
			prefab = GameObject.Find ("mydame10a");
			prefab = (GameObject)Instantiate (prefab, new Vector3(aitex-1,aitey-0.2f,-40),Quaternion.identity);
		}
		if(EnemyIndex==2)
		{
			GameObject prefab;
			prefab = GameObject.Find ("mydame10b");
			prefab = (GameObject)Instantiate (prefab, new Vector3(aitex-1,aitey-0.2f,-40),Quaternion.identity);
		}
		if(EnemyIndex==3)
		{
			GameObject prefab;
			prefab = GameObject.Find ("mydame10c");
			prefab = (GameObject)Instantiate (prefab, new Vector3(aitex-1,aitey-0.2f,-40),Quaternion.identity);
		}
	}
	public virtual void SpawnMydame1AtTarget () {
		if(EnemyIndex==1)
		{
			GameObject prefab;
			prefab = GameObject.Find ("mydame1a");
			prefab = (GameObject)Instantiate (prefab, new Vector3(aitex-0.5f,aitey-0.2f,-40),Quaternion.identity);
		}
		if(EnemyIndex==2)
		{
			GameObject prefab;
			prefab = GameObject.Find ("mydame1b");
			prefab = (GameObject)Instantiate (prefab, new Vector3(aitex-0.5f,aitey-0.2f,-40),Quaternion.identity);
		}
		if(EnemyIndex==3)
		{
			GameObject prefab;
			prefab = GameObject.Find ("mydame1c");
			prefab = (GameObject)Instantiate (prefab, new Vector3(aitex-0.5f,aitey-0.2f,-40),Quaternion.identity);
		}
	}
	
	/// <summary>
	/// Placed at z 0, unlike the other spawns at -40; state 103 calls it once.
	/// </summary>
	public virtual void SpawnTekibuki () {
		
		GameObject prefab;
		prefab = GameObject.Find ("tekibuki");
		
		prefab = (GameObject)Instantiate (prefab, new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity);
		
	}
	
	public virtual void Start() {
	}
	public virtual void FixedUpdate () { 
		
		// Refreshed first so that the AtTarget spawns later in this frame use the current
		// position.
		aitex = batorumyugoki.PositionX;
		aitey = batorumyugoki.PositionY;
		// Maps the tekinoe code to a material index; for example tekinoe 5 gives sugata 7 and then
		// mate_no08. Codes 21 and 500 both give 17.
		if (Gadget.tekinoe [EnemyIndex] == 1)	sugata = 4;
		if (Gadget.tekinoe [EnemyIndex] == 2)	sugata = 2;
		if (Gadget.tekinoe [EnemyIndex] == 3)	sugata = 1;
		if (Gadget.tekinoe [EnemyIndex] == 4)	sugata = 0;
		if (Gadget.tekinoe [EnemyIndex] == 5)	sugata = 7;
		if (Gadget.tekinoe [EnemyIndex] == 6)	sugata = 6;
		if (Gadget.tekinoe [EnemyIndex] == 7)	sugata = 5;
		if (Gadget.tekinoe [EnemyIndex] == 8)	sugata = 8;
		if (Gadget.tekinoe [EnemyIndex] == 9)	sugata = 11;
		if (Gadget.tekinoe [EnemyIndex] == 10) sugata = 13;
		if (Gadget.tekinoe [EnemyIndex] == 11) sugata = 10;
		if (Gadget.tekinoe [EnemyIndex] == 12)	sugata = 9;
		if (Gadget.tekinoe [EnemyIndex] == 13)	sugata = 12;
		if (Gadget.tekinoe [EnemyIndex] == 14)	sugata = 15;
		if (Gadget.tekinoe [EnemyIndex] == 15)	sugata = 3;
		if (Gadget.tekinoe [EnemyIndex] == 16)	sugata = 14;
		if (Gadget.tekinoe [EnemyIndex] == 17)	sugata = 18;
		if (Gadget.tekinoe [EnemyIndex] == 18)	sugata = 19;
		if (Gadget.tekinoe [EnemyIndex] == 19)	sugata = 20;
		if (Gadget.tekinoe [EnemyIndex] == 20)	sugata = 21;	
		if (Gadget.tekinoe [EnemyIndex] == 21)	sugata = 17;	
		if (Gadget.tekinoe [EnemyIndex] == 101)	sugata = 0;
		if (Gadget.tekinoe [EnemyIndex] == 102)	sugata = 1;
		if (Gadget.tekinoe [EnemyIndex] == 103)	sugata = 2;
		if (Gadget.tekinoe [EnemyIndex] == 104)	sugata = 5;
		if (Gadget.tekinoe [EnemyIndex] == 201)	sugata = 16;
		if (Gadget.tekinoe [EnemyIndex] == 500)	sugata = 17;

		if(sugata==0)				renderer.material = mate_no01;
		if(sugata==1)				renderer.material = mate_no02;
		if(sugata==2)				renderer.material = mate_no03;
		if(sugata==3)				renderer.material = mate_no04;
		if(sugata==4)				renderer.material = mate_no05;
		if(sugata==5)				renderer.material = mate_no06;
		if(sugata==6)				renderer.material = mate_no07;
		if(sugata==7)				renderer.material = mate_no08;
		if(sugata==8)				renderer.material = mate_no09;
		if(sugata==9)				renderer.material = mate_no10;
		if(sugata==10)				renderer.material = mate_no11;
		if(sugata==11)				renderer.material = mate_no12;
		if(sugata==12)				renderer.material = mate_no13;
		if(sugata==13)				renderer.material = mate_no14;
		if(sugata==14)				renderer.material = mate_no15;
		if(sugata==15)				renderer.material = mate_no16;
		if(sugata==16)				renderer.material = mate_no17;
		if(sugata==17)				renderer.material = mate_no18;
		if(sugata==18)				renderer.material = mate_no19;
		if(sugata==19)				renderer.material = mate_no20;
		if(sugata==20)				renderer.material = mate_no21;
		if(sugata==21)				renderer.material = mate_no22;
		// A defeated slot from 1 to 4 is moved to x -1000. The layout block skips slots with HP
		// below 1, so it stays there.
		if(Gadget.EnemyHitPoints[EnemyIndex] <1 && EnemyIndex < 5)
		{
			Vector3 temp = transform.position;
			temp.x = -1000;
			transform.position = temp;
		}
		// As tekiitai counts 10 down to 1, iro goes from 1 to 0.5 at 5 and back up to 0.9, and the
		// bob goes up to 0.4 and back. At 5 the color is (1, 0.5, 0.5, 1).
		if(Gadget.tekiitai[EnemyIndex] ==10)
		{
			iro = 1;
			haneru[EnemyIndex] = 0.1f;
		}
		if(Gadget.tekiitai[EnemyIndex] ==9)
		{
			iro = 0.9f;
			haneru[EnemyIndex] = 0.2f;
		}
		if(Gadget.tekiitai[EnemyIndex] ==8)
		{
			iro = 0.8f;
			haneru[EnemyIndex] = 0.3f;
		}
		if(Gadget.tekiitai[EnemyIndex] ==7)
		{
			iro = 0.7f;
			haneru[EnemyIndex] = 0.35f;
		}
		if(Gadget.tekiitai[EnemyIndex] ==6)
		{
			iro = 0.6f;
			haneru[EnemyIndex] = 0.4f;
		}
		if(Gadget.tekiitai[EnemyIndex] ==5)
		{
				iro = 0.5f;
			haneru[EnemyIndex] = 0.4f;
		}
		if(Gadget.tekiitai[EnemyIndex] ==4)
		{
				iro = 0.6f;
			haneru[EnemyIndex] = 0.35f;
		}
		if(Gadget.tekiitai[EnemyIndex] ==3)
		{
				iro = 0.7f;
			haneru[EnemyIndex] = 0.3f;
		}
		if(Gadget.tekiitai[EnemyIndex] ==2)
		{
				iro = 0.8f;
			haneru[EnemyIndex] = 0.2f;
		}
		if(Gadget.tekiitai[EnemyIndex] ==1)
		{
				iro = 0.9f;
			haneru[EnemyIndex] = 0.1f;
		}
		if(Gadget.tekiitai[EnemyIndex] <1)
		{
			
				iro = 1;
			haneru[EnemyIndex] = 0;
		}
		
		// Decremented after it is read, so a hit set to 10 shows the level-10 tint for one frame,
		// then level 9, and so on.
		if(Gadget.tekiitai[EnemyIndex] >0)Gadget.tekiitai[EnemyIndex] = Gadget.tekiitai[EnemyIndex]-1;
		renderer.material.color = new Color(1,iro,iro,1);
		
		// Runs once when this slot gets the turn. It saves the start position, resets Facing, and
		// sets mydame to the base attack. Random.Range with ints leaves out the upper bound, so
		// RandomRoll is 1, 2 or 3.
		if(Gadget.batorubamen==101 && EnemyIndex == Gadget.tekikoudou)//最初のみ
		{
			Facing = 0;
			sx = transform.position.x;
			sy = transform.position.y;
			Gadget.mydame[EnemyIndex] = Gadget.tekiatk[EnemyIndex];
			if(Gadget.batorubamen==101)
			{
				RandomRoll = Random.Range(1,4); 
				
				if(RandomRoll==1)koudou = Gadget.EnemySkills[EnemyIndex];
				if(RandomRoll==2)koudou = Gadget.EnemySkills2[EnemyIndex];
				if(RandomRoll>2)koudou = Gadget.EnemySkills3[EnemyIndex];
				
				
				
			}
			// koudou 1 to 7 go to the weapon state 103 with tekizoku set to koudou + 1. An
			// unlisted koudou leaves batorubamen at 101, so the roll runs again on the next frame.
			if(koudou==0)Gadget.batorubamen = 102;
			if(koudou==1){Gadget.batorubamen = 103;tekibuki.tekizoku = 2;}
			if(koudou==2){Gadget.batorubamen = 103;tekibuki.tekizoku = 3;}
			if(koudou==3){Gadget.batorubamen = 103;tekibuki.tekizoku = 4;}
			if(koudou==4){Gadget.batorubamen = 103;tekibuki.tekizoku = 5;}
			if(koudou==5){Gadget.batorubamen = 103;tekibuki.tekizoku = 6;}
			if(koudou==6){Gadget.batorubamen = 103;tekibuki.tekizoku = 7;}
			if(koudou==7){Gadget.batorubamen = 103;tekibuki.tekizoku = 8;}
			if(koudou==10)Gadget.batorubamen = 106;
			if(koudou==11)Gadget.batorubamen = 110;
		}
		// Moving to 104 in the same frame keeps the weapon from spawning more than once.
		if(Gadget.batorubamen==103 && EnemyIndex == Gadget.tekikoudou ){
			SpawnTekibuki ();	
			
			Gadget.batorubamen = 104;
		}
		// Not limited to the acting slot, so the first instance to reach it rolls 1 to 4 and also
		// runs state 111 below in the same frame.
		if(Gadget.batorubamen==110)
		{
			RandomRoll =  Random.Range(1,5); 
			Gadget.batorubamen = 111;
			
		}
		if(Gadget.batorubamen==111)
		{
			// Replaces slot 1's stats and houbi with one of four fixed presets picked by
			// RandomRoll.
			if(RandomRoll==1)
			{
			Gadget.tekinoe[1] = 5;//種族
			Gadget.EnemyHitPoints[1] = 55;//最大HP
			Gadget.tekishp[1] = 55;//現在HP
			Gadget.EnemySpeeds[1] = 2;//速さ
			Gadget.tekiatk[1] = 18;//攻撃力
			Gadget.tekiexp[1] = 1;//得られる経験値
			Gadget.EnemyOpposed[1] = 0;//無効化できる属性
			Gadget.tekitaisei[1] = 0;//半減できる属性
			Gadget.EnemySkills[1] = 0;//使用する物理攻撃技
			Gadget.EnemySkills2[1] = 0;
			Gadget.EnemySkills3[1] = 0;
			Gadget.tekimp[1] = 21;//必殺技のパワー
			Gadget.houbi =5;//得られるホウビ
			}
			if(RandomRoll==2)
			{
			Gadget.tekinoe[1] = 11;//種族
			Gadget.EnemyHitPoints[1] = 62;//最大HP
			Gadget.tekishp[1] = 62;//現在HP
			Gadget.EnemySpeeds[1] = 1;//速さ
			Gadget.tekiatk[1] = 13;//攻撃力
			Gadget.tekiexp[1] = 1;//得られる経験値
			Gadget.EnemyOpposed[1] = 0;//無効化できる属性
			Gadget.tekitaisei[1] = 1;//半減できる属性
			Gadget.EnemySkills[1] = 0;//使用する物理攻撃技
			Gadget.EnemySkills2[1] = 0;
			Gadget.EnemySkills3[1] = 0;
			Gadget.tekimp[1] = 0;//必殺技のパワー
			Gadget.houbi =12;//得られるホウビ
			
			}
			if(RandomRoll==3)
			{
			Gadget.tekinoe[1] = 18;//種族
			Gadget.EnemyHitPoints[1] = 60;//最大HP
			Gadget.tekishp[1] = 60;//現在HP
			Gadget.EnemySpeeds[1] = 2;//速さ
			Gadget.tekiatk[1] = 7;//攻撃力
			Gadget.tekiexp[1] = 1;//得られる経験値
			Gadget.EnemyOpposed[1] = 0;//無効化できる属性
			Gadget.tekitaisei[1] = 0;//半減できる属性
			Gadget.EnemySkills[1] = 0;//使用する物理攻撃技
			Gadget.EnemySkills2[1] = 0;
			Gadget.EnemySkills3[1] = 3;
			Gadget.tekimp[1] = 11;//必殺技のパワー
			Gadget.houbi =11;//得られるホウビ
			
			}
			if(RandomRoll==4)
			{
			Gadget.tekinoe[1] = 13;//種族
			Gadget.EnemyHitPoints[1] = 80;//最大HP
			Gadget.tekishp[1] = 80;//現在HP
			Gadget.EnemySpeeds[1] = 2;//速さ
			Gadget.tekiatk[1] = 15;//攻撃力
			Gadget.tekiexp[1] = 1;//得られる経験値
			Gadget.EnemyOpposed[1] = 0;//無効化できる属性
			Gadget.tekitaisei[1] = 0;//半減できる属性
			Gadget.EnemySkills[1] = 0;//使用する物理攻撃技
			Gadget.EnemySkills2[1] = 0;
			Gadget.EnemySkills3[1] = 0;
			Gadget.tekimp[1] = 0;//必殺技のパワー
			Gadget.houbi =17;//得られるホウビ
			
			}
			// Ends the turn by clearing this instance's EnemyTurnOrders entry, which may not be
			// the acting slot's entry.
			Gadget.batorubamen = 0;
			Gadget.EnemyTurnOrders[EnemyIndex] = 0;
			
			
		}
		
		// With one enemy, starts the 107 sequence with its sound and first rosia spawn; otherwise
		// it falls back to the 102 attack.
		if(Gadget.batorubamen==106)
			if(Gadget.EnemyCount == 1)
			{
				Gadget.batorubamen = 107;
				odorix = 0;cnt=0;
				PlaySecondarySound ();
				SpawnRosia();
			}
			else
				Gadget.batorubamen = 102;
		
		
		// Runs 21 frames: odorix grows by 0.1 per frame to 2.1, and rosia2 spawns on even counts
		// (2 through 20), 10 times in all, before state 108.
		if(Gadget.batorubamen==107 && EnemyIndex == Gadget.tekikoudou)
		{
			
			cnt++;
			odorix = odorix +0.1f;
			if(cnt%2 ==0)	SpawnRosia2 ();
			
			if(cnt>20)
			{
				Gadget.batorubamen = 108;
				odorix = 0;cnt=0;
			}
			
		}
				
		// Adds a second enemy by setting EnemyCount to 2 and filling slot 2's stats, then ends the
		// turn.
		if(Gadget.batorubamen==108)
		{
				Gadget.EnemyCount = 2;
				
			
			
				Gadget.tekinoe[2] = 10;//種族
				Gadget.EnemyHitPoints[2] = 61;//最大HP
				Gadget.tekishp[2] = 61;//現在HP
				Gadget.EnemySpeeds[2] = 2;//速さ
				Gadget.tekiatk[2] = 7;//攻撃力
				Gadget.tekiexp[2] = 1;//得られる経験値
				Gadget.EnemyOpposed[2] = 0;//無効化できる属性
				Gadget.tekitaisei[2] = 0;//半減できる属性
				Gadget.EnemySkills[2] = 0;//使用する物理攻撃技
				Gadget.EnemySkills2[2] = 0;
				Gadget.EnemySkills3[2] = 0;
				Gadget.tekimp[2] = 9;//必殺技のパワー
			
			Gadget.batorubamen = 0;
			Gadget.EnemyTurnOrders[EnemyIndex] = 0;
		}
		
		
		// Damage is tekimp, or half of HitPoints for koudou 7. A noroi value from 13 to 18 cancels
		// it when tekizoku is the matching 2 to 7.
		if(Gadget.batorubamen==105 && EnemyIndex == Gadget.tekikoudou)
		{
			if(koudou!=7)Gadget.mydame[EnemyIndex] = Gadget.tekimp[EnemyIndex];
			
			if(koudou==7)
				Gadget.mydame[EnemyIndex] = Gadget.HitPoints/2;
			if(Gadget.noroi==13 && tekibuki.tekizoku==2)Gadget.mydame[EnemyIndex] = 0;
			if(Gadget.noroi==14 && tekibuki.tekizoku==3)Gadget.mydame[EnemyIndex] = 0;
			if(Gadget.noroi==15 && tekibuki.tekizoku==4)Gadget.mydame[EnemyIndex] = 0;
			if(Gadget.noroi==16 && tekibuki.tekizoku==5)Gadget.mydame[EnemyIndex] = 0;
			if(Gadget.noroi==17 && tekibuki.tekizoku==6)Gadget.mydame[EnemyIndex] = 0;
			if(Gadget.noroi==18 && tekibuki.tekizoku==7)Gadget.mydame[EnemyIndex] = 0;
				
			// Facing moves 0 to 1 and then 1 to 2 in the same frame, so the hit, the spawns and
			// the end of the turn all happen at once. Damage numbers spawn even when the bomb is
			// skipped at zero damage.
			if(Facing==0)
			{
				Facing =1;
				if(Gadget.mydame[EnemyIndex]>0)	SpawnBombAtTarget ();	
				SpawnMydame10AtTarget ();	
				SpawnMydame1AtTarget ();	
				
				// For koudou 7 with HitPoints at 40, mydame is 20 and HitPoints drops to 20.
				Gadget.HitPoints -= Gadget.mydame[EnemyIndex];
			
				
			}
			if(Facing==1)
			{
				Facing =2;
					
				Vector3 temp = transform.position;
				temp.x = sx;
				transform.position = temp;
				
				Gadget.batorubamen = 0;
				Gadget.EnemyTurnOrders[EnemyIndex] = 0;
			}
			
			
		}
		
		
		// Attack state. The enemy steps +0.2 in x and 0.2 in y toward batorumyugoki until its x
		// passes the target, hits once, then steps back toward sx and sy. When x drops below sx,
		// it snaps to sx and ends the turn.
		if(Gadget.batorubamen==102 && EnemyIndex == Gadget.tekikoudou)
		{
			if(batorumyugoki.PositionX<transform.position.x && Facing==0)
			{Facing =1;
				
				SpawnBomb ();	SpawnMydame10Set ();	SpawnMydame1Set ();	
				
				// noroi 19 halves the damage and stores the half in mydame; otherwise mydame keeps
				// the tekiatk value set in state 101.
				if(Gadget.noroi==19){
					Gadget.HitPoints -= Gadget.tekiatk[EnemyIndex]/2;
				Gadget.mydame[EnemyIndex] = Gadget.tekiatk[EnemyIndex]/2;
				}
				else
				Gadget.HitPoints -= Gadget.tekiatk[EnemyIndex];
					
				   
			}
			if(sx>transform.position.x && Facing==1)
			{Facing =2;
				Vector3 temp = transform.position;
				temp.x = sx;
				transform.position = temp;
				Gadget.batorubamen = 0;
				Gadget.EnemyTurnOrders[EnemyIndex] = 0;
			}
			if(Facing==0)
			{
				if(batorumyugoki.PositionY<transform.position.y)
				{
					Vector3 temp = transform.position;
					temp.y -= 0.2f;
					transform.position = temp;
				}
				if(batorumyugoki.PositionY>transform.position.y)
				{
					Vector3 temp = transform.position;
					temp.y += 0.2f;
					transform.position = temp;
				}
			}
			if(Facing==1)
			{
				if(sy<transform.position.y)
				{
					Vector3 temp = transform.position;
					temp.y -= 0.2f;
					transform.position = temp;
				}
				if(sy>transform.position.y)
				{
					Vector3 temp = transform.position;
					temp.y += 0.2f;
					transform.position = temp;
				}
			}
			// Local z is 0 on the way out and 2 on the way back.
			if(Facing==0)
			{
				Vector3 temp = transform.position;
				temp.x += 0.2f;
				transform.position = temp;
				
				temp = transform.localPosition;
         		temp.z = 0;
         		transform.localPosition = temp;
			}
			if(Facing==1)
			{
				Vector3 temp = transform.position;
				temp.x -= 0.2f;
				transform.position = temp;
				temp = transform.localPosition;
         		temp.z = 2;
         		transform.localPosition = temp;
			}
				
			
			
		}	
				
					// Slot 5 sits on batorumyugoki's position every frame.
					if(EnemyIndex==5)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX;
						temp.y = batorumyugoki.PositionY;
						transform.position = temp;
					}
					
					
					if(EnemyIndex==1)
					{
					Slot1X = transform.position.x;Slot1Y = transform.position.y;
					}
					
					if(EnemyIndex==2)
					{
					Slot2X = transform.position.x;Slot2Y = transform.position.y;
					}
					if(EnemyIndex==3)
					{
					Slot3X = transform.position.x;Slot3Y = transform.position.y;
					}
					if(EnemyIndex==4)
					{
					Slot4X = transform.position.x;Slot4Y = transform.position.y;
					}
					
					
					//バトル開始位置決め
					if(Gadget.batorubamen!=101 && Gadget.batorubamen!=102 && Gadget.EnemyHitPoints[EnemyIndex] >0)
					{
						if(Gadget.EnemyCount==1)
						{
					if(EnemyIndex==1)
					{
						Vector3 temp = transform.position;
						// odorix moves slot 1 right during state 107.
						temp.x = batorumyugoki.PositionX - 5.5f+odorix;
						temp.y = batorumyugoki.PositionY+1.5f+haneru[1];
						transform.position = temp;
					}
					
					if(EnemyIndex==2)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX - 100;
						temp.y = batorumyugoki.PositionY - 100 +haneru[2];
						transform.position = temp;
						
					}
					if(EnemyIndex==3)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX - 100;
						temp.y = batorumyugoki.PositionY - 100 +haneru[3];
						transform.position = temp;
					}
					if(EnemyIndex==4)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX - 100;
						temp.y = batorumyugoki.PositionY - 100+haneru[4];
						transform.position = temp;
					}
					}
					if(Gadget.EnemyCount==2)
					{
						if(EnemyIndex==1)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX - 3.5f;
						temp.y = batorumyugoki.PositionY+1.5f+haneru[1];
						transform.position = temp;
					}
					
					if(EnemyIndex==2)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX -6.5f;
						temp.y = batorumyugoki.PositionY+1.5f+haneru[2];
						transform.position = temp;
						
					}
					if(EnemyIndex==3)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX - 100;
						temp.y = batorumyugoki.PositionY - 100+haneru[3];
						transform.position = temp;
					}
					if(EnemyIndex==4)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX - 100;
						temp.y = batorumyugoki.PositionY -100+haneru[4];
						transform.position = temp;
					}
					}
					
					if(Gadget.EnemyCount==3)
					{
						if(EnemyIndex==1)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX - 3;
						temp.y = batorumyugoki.PositionY+1+haneru[1];
						transform.position = temp;
					}
					
					if(EnemyIndex==2)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX -5;
						temp.y = batorumyugoki.PositionY+4+haneru[2];
						transform.position = temp;
						
					}
					if(EnemyIndex==3)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX - 6.5f;
						temp.y = batorumyugoki.PositionY+1+haneru[3];
						transform.position = temp;
					}
					if(EnemyIndex==4)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX - 100;
						temp.y = batorumyugoki.PositionY -100+haneru[4];
						transform.position = temp;
					}
					}
					if(Gadget.EnemyCount==4)
					{
						if(EnemyIndex==1)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX - 4;
						temp.y = batorumyugoki.PositionY+1+haneru[1];
						transform.position = temp;
					}
					
					if(EnemyIndex==2)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX -6;
						temp.y = batorumyugoki.PositionY+1+haneru[2];
						transform.position = temp;
						
					}
					if(EnemyIndex==3)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX - 4;
						temp.y = batorumyugoki.PositionY+4+haneru[3];
						transform.position = temp;
					}
					if(EnemyIndex==4)
					{
						Vector3 temp = transform.position;
						temp.x = batorumyugoki.PositionX - 6;
						temp.y = batorumyugoki.PositionY +4+haneru[4];
						transform.position = temp;
					}
					}
					}
					
					// komamati is a random wait from 2 to 24. With komamati 5, the frame advances
					// once komacnt reaches 7, cycling 0, 1, 2, 3, 0.
					komacnt = komacnt +1;
					if(komacnt> komamati+1){komamati =Random.Range(2,25);komacnt=0;
									koma = koma+1;if(koma>3)koma=0;	}
					
					// sugata 13 always holds frame 1. sugata 16 holds frame 1 while slot 1's HP is
					// above 99; below 100 it holds frame 0 and sets slot 1's speed to 1.
					if(sugata==13)koma=1;
					if(sugata==16 && Gadget.EnemyHitPoints[1]>99)koma=1;
					if(sugata==16 && Gadget.EnemyHitPoints[1]<100){koma=0;Gadget.EnemySpeeds[1] = 1;}
					
					//4コマアニメ
					if(koma==0)renderer.material.SetTextureOffset ("_MainTex", new Vector2(0, 0));
					// Each offset picks a quarter of the texture. Frames 1 and 3 use the same
					// offset, so the cycle shows three different cells.
					if(koma==1)renderer.material.SetTextureOffset ("_MainTex", new Vector2(0, 0.5f));
					if(koma==2)renderer.material.SetTextureOffset ("_MainTex", new Vector2(0.5f, 0.5f));
					if(koma==3)renderer.material.SetTextureOffset ("_MainTex", new Vector2(0, 0.5f));
					
					// Overrides the animation cell while tekiitai is still above 0 after this
					// frame's decrement.
					if(Gadget.tekiitai[EnemyIndex] >0)	renderer.material.SetTextureOffset ("_MainTex", new Vector2(0.5f, 0));
		
		
		// Cooldown: after the pick step sets osu to 2, it counts 3, 4, 5, 6 and then resets to 0,
		// so input is accepted again four frames later.
		if(osu>1)osu++;
		if(osu>5)osu = 0;
		
		
		// Runs the frame after input. It records this enemy as Gadget.tekierabu and computes dame
		// from Power: tekinoe 201 makes it 1 and a matching EnemyOpposed makes it 0. The
		// tekitaisei check comes last and wins, so with Power 20 it gives 10.
		if(osu==1)
		  {
			
			tekix = transform.position.x;
			tekiy = transform.position.y;
			
			Gadget.tekierabu = EnemyIndex;
			
			Gadget.dame = Gadget.Power;
			if(Gadget.tekinoe[EnemyIndex] ==201)Gadget.dame=1;
			
			if(Gadget.EnemyOpposed[Gadget.tekierabu] ==Gadget.Element ) 
			{
				Gadget.dame = 0;
			}
			
			if(Gadget.tekitaisei[Gadget.tekierabu] == Gadget.Element ) 
			{
				Gadget.dame = Gadget.Power/2;
			}
			Gadget.dame1 = Gadget.dame;Gadget.dame10 = Gadget.dame;	
			Gadget.batorubamen = 2;
			
			PlaySound();
			
			osu=2;
			
		   }
		  
		
		// Input counts only when batorukomando and batorubamen are both 1, this object is
		// Gadget.selectedGameObject, and osu is 0.
		if(Gadget.batorukomando ==1 && Gadget.batorubamen==1)
		{
		
				//タッチ
				  if (0 < Input.touchCount)
					{
					    if (Input.GetTouch(0).phase == TouchPhase.Moved && 
					        gameObject == Gadget.selectedGameObject && osu==0)
					    {
					        // A touch drag also makes the rigidbody non-kinematic; a touch start
					        // does not.
					        rigidbody.isKinematic = false;osu=1;
							
						}
							
					    if(Input.GetTouch(0).phase == TouchPhase.Began && 
					        gameObject == Gadget.selectedGameObject && osu==0)
					    {
					       osu=1;
						}
			}
			
		
		   // Mouse click does the same as a touch start.
		   if(gameObject == Gadget.selectedGameObject)
		   {
					//マウスデバッグ用
					if(Input.GetMouseButtonDown(0) && osu==0 )
					    {
					        
					        osu=1;
						}
		
		   }
			
		}
	}
}
