/*
 * Drives a battle sprite through a state machine held in the static Gadget.batorubamen. Update
 * handles the setup states 2, 4, 6, 7 and 8, and FixedUpdate flies the sprite toward an enemy and
 * applies the hit in state 3. Several states fall through to the next within one Update call,
 * because each check reads the value the block before it just wrote (6 to 7 to 8, and 4 to 5).
 * Gadget statics carry the shared battle data, such as the selected slot, costs, powers, damage
 * and hit points, and this class both reads and rewrites them. The Spawn methods clone named scene
 * objects at this object's position, and Fade controls both how visible the sprite is and when a
 * state returns to 0.
 */
using UnityEngine;

[System.Serializable]
public class WeaponController : MonoBehaviour {
	/// <summary>
	/// miso1 to miso3 hold the intermediate values of the share-of-max-HP heal calculation in state
	/// 4.
	/// </summary>
	public float miso1;
	public float miso2;
	public int miso3;
	/// <summary>
	/// itido guards one-shot steps, where 0 means the step has not run yet; in state 3 it also
	/// counts fixed steps after the hit.
	/// </summary>
	public int itido;
	public int Direction;
	/// <summary>
	/// Degrees turned about z on each FixedUpdate during state 3, chosen by katati.
	/// </summary>
	public int mawaru;
	/// <summary>
	/// Set only in state 4, to 1 or 4, for listed gadget ids; any other id leaves the previous
	/// value in place.
	/// </summary>
	public int SwapMode;
	/// <summary>
	/// Fade becomes the red, green, blue and alpha of the material colour on each fixed step; once
	/// below 0.1 it ends state 5 or sends the object offscreen.
	/// </summary>
	public float Fade=1.0f;
	/// <summary>
	/// bukix and FrameY are cell indices; FixedUpdate divides each by 10 to get the texture offset.
	/// </summary>
	public float bukix=1.0f;
	public float FrameY=1.0f;
	/// <summary>
	/// Static count of bukiz clones spawned in state 7; state 8 finishes only once it is below 1.
	/// </summary>
	public static int aite;
	/// <summary>
	/// FrameCounter counts fixed steps; AnimToggle flips every 11 of them and picks between two
	/// FrameY rows.
	/// </summary>
	public int FrameCounter;
	public int AnimToggle;
	/// <summary>
	/// Static and shared by all instances; each Update overwrites it with this object's position,
	/// so with several instances the last one to update wins.
	/// </summary>
	public static float CurrentX=1.0f;
	public static float CurrentY=1.0f;
	/// <summary>
	/// Static shape index shared by all instances; it selects the sprite cell and spin in
	/// FixedUpdate, and katati 16 turns the hit into an outright kill.
	/// </summary>
	public static int katati=1;
	/// <summary>
	/// Zero-based slot index (Gadget.sentaku minus one), used while rewriting that slot's fields.
	/// </summary>
	public int SelectedIndex;
	
	/// <summary>
	/// Each Spawn method clones a named scene object at this object's x and y with a fixed z, and
	/// none of them keeps the clone; only this one copies this object's rotation.
	/// </summary>
	public virtual void SpawnBuki2 (){
		GameObject kirakira=GameObject.Find("buki2");
		kirakira=(GameObject)Instantiate(kirakira, new Vector3(transform.position.x, transform.position.y, -39), transform.rotation); //始めの位置と角度なのだ
	}
	
	public virtual void SpawnBomb (){
		GameObject kirakira=GameObject.Find("bom");
		kirakira=(GameObject)Instantiate(kirakira, new Vector3(transform.position.x, transform.position.y, -40), Quaternion.identity); //始めの位置と角度なのだ
	}

	/// <summary>
	/// Hit-time damage numbers: dame10 sits 1 unit left and dame1 0.5 left, both 0.2 below.
	/// </summary>
	public virtual void SpawnDame10Hit (){
		GameObject ji=GameObject.Find("dame10");
		ji=(GameObject)Instantiate(ji, new Vector3(transform.position.x-1, transform.position.y-0.2f, -50), Quaternion.identity); //始めの位置と角度なのだ
	}

	public virtual void SpawnDame1Hit (){
		GameObject ji=GameObject.Find("dame1");
		ji=(GameObject)Instantiate(ji, new Vector3(transform.position.x-0.5f, transform.position.y-0.2f, -50), Quaternion.identity); //始めの位置と角度なのだ
	}	
	/// <summary>
	/// Same placement as SpawnDame10Hit; state 5 calls the Burst pair and the hit in FixedUpdate
	/// calls the Hit pair.
	/// </summary>
	public virtual void SpawnDame10Burst (){
		GameObject ji=GameObject.Find("dame10");
		ji=(GameObject)Instantiate(ji, new Vector3(transform.position.x-1, transform.position.y-0.2f, -50), Quaternion.identity); //始めの位置と角度なのだ
	}
	
	public virtual void SpawnDame1Burst (){
		GameObject ji=GameObject.Find("dame1");
		ji=(GameObject)Instantiate(ji, new Vector3(transform.position.x-0.5f, transform.position.y-0.2f, -50), Quaternion.identity); //始めの位置と角度なのだ
	}

	/// <summary>
	/// One bukiz clone per enemy slot 1 to 4, called from state 7 for each slot still above zero
	/// hit points.
	/// </summary>
	public virtual void SpawnBukiz1 (){
		GameObject ji=GameObject.Find("bukiz1");
		ji=(GameObject)Instantiate(ji, new Vector3(transform.position.x-0.5f, transform.position.y-0.2f, -50), Quaternion.identity); //始めの位置と角度なのだ
	}
	public virtual void SpawnBukiz2 (){
		GameObject ji=GameObject.Find("bukiz2");
		ji=(GameObject)Instantiate(ji, new Vector3(transform.position.x-0.5f, transform.position.y-0.2f, -50), Quaternion.identity); //始めの位置と角度なのだ
	}
	public virtual void SpawnBukiz3 (){
		GameObject ji=GameObject.Find("bukiz3");
		ji=(GameObject)Instantiate(ji, new Vector3(transform.position.x-0.5f, transform.position.y-0.2f, -50), Quaternion.identity); //始めの位置と角度なのだ
	}
	public virtual void SpawnBukiz4 (){
		GameObject ji=GameObject.Find("bukiz4");
		ji=(GameObject)Instantiate(ji, new Vector3(transform.position.x-0.5f, transform.position.y-0.2f, -50), Quaternion.identity); //始めの位置と角度なのだ
	}
	
	public virtual void SpawnMukou (){
		GameObject ji=GameObject.Find("mukou");
		ji=(GameObject)Instantiate(ji, new Vector3(transform.position.x, transform.position.y, -40), Quaternion.identity); //始めの位置と角度なのだ
	}	

	/// <summary>
	/// Clones both kirakira and kirakira2 at the same spot; called when the heal lands in state 5.
	/// </summary>
	public virtual void SpawnKirakira (){
		GameObject ji=GameObject.Find("kirakira");
		ji=(GameObject)Instantiate(ji, new Vector3(transform.position.x, transform.position.y, -20), Quaternion.identity); //始めの位置と角度なのだ
		GameObject taa=GameObject.Find("kirakira2");
		taa=(GameObject)Instantiate(taa, new Vector3(transform.position.x, transform.position.y, -20), Quaternion.identity); //始めの位置と角度なのだ
	}
	
	/// <summary>
	/// Sits further left than the dame10 (1) and dame1 (0.5) clones.
	/// </summary>
	public virtual void SpawnDame100 (){
		GameObject ji=GameObject.Find("dame100");
		ji=(GameObject)Instantiate(ji, new Vector3(transform.position.x-1.5f, transform.position.y-0.2f, -50), Quaternion.identity); //始めの位置と角度なのだ
	}
	
	
	
	
	
	public virtual void Start (){
	}
	
	// Update is called once per frame
	public virtual void Update (){
		
		// Recorded before any state logic, so it holds where the object stood at the start of the
		// frame, before the repositioning in states 2, 4 or 6 below.
		CurrentX = transform.position.x;
		CurrentY = transform.position.y;
		
		// Outside states 2 to 8, Fade drops by 0.05 a frame and is clamped at 0; starting from 1.0
		// it falls below 0.1 after roughly 19 frames, and from then on the object is parked at
		// (-1000, -1000) every frame.
		if (!(Gadget.batorubamen==2||Gadget.batorubamen==3||Gadget.batorubamen==4||Gadget.batorubamen==5||Gadget.batorubamen==6||Gadget.batorubamen==7||Gadget.batorubamen==8))
		{
			if(!(Fade<=0)) Fade = Fade - 0.05f; else Fade = 0;
			if(!(Fade>=0.1f))
			{
				Vector3 pos = transform.position;
				pos.x = -1000;
				pos.y = -1000;
				transform.position = pos;
			}
		}
		
		
		// State 6 places the object 1.5 left of batorumyugoki's position, resets itido and aite,
		// and moves to 7; the following checks read batorubamen again, so states 7 and 8 run in
		// this same call.
		if (Gadget.batorubamen==6)
		{
			Vector3 pos = transform.position;
			pos.x = batorumyugoki.PositionX-1.5f; //始めの位置と角度なのだ
			pos.y = batorumyugoki.PositionY;
			transform.position = pos;
			Fade=1;
			itido=0;
			aite=0;
			Gadget.batorubamen=7;
		}
		if (Gadget.batorubamen==7)
		{
			// itido makes the spawning run once; each living enemy in slots 1 to 4 gets a bukiz
			// clone and adds one to aite, so two living enemies leave aite at 2.
			if (itido==0)
			{
				itido=1;
				if (Gadget.EnemyHitPoints[1]>0)
				{
					SpawnBukiz1();
					aite=aite+1;
				}
				if (Gadget.EnemyHitPoints[2]>0)
				{
					SpawnBukiz2();
					aite=aite+1;
				}
				if (Gadget.EnemyHitPoints[3]>0)
				{
					SpawnBukiz3();
					aite=aite+1;
				}
				if (Gadget.EnemyHitPoints[4]>0)
				{
					SpawnBukiz4();
					aite=aite+1;
				}	
				Gadget.batorubamen=8;
			}
		}
		if (Gadget.batorubamen==8)
		{
			// Finishes only when aite is below 1. This class raises aite only after resetting it
			// in state 6, so if any enemy was alive at spawn time this branch waits until aite is
			// lowered.
			if (!(aite>=1))
			{
				// Charging step for the selected slot, skipped for sentaku 0 because the index is
				// sentaku minus one. A cost other than 9999 drops by one; once it equals 9999 the
				// cost stays put and both powers drop by one instead, never below zero here. The
				// second test reads the cost after the first step, so a cost of 10000 becomes 9999
				// and also loses one power in the same pass.
				if (!(Gadget.sentaku==0))
				{
					if (!(Gadget.gajye_cost[Gadget.sentaku-1]==9999)) Gadget.gajye_cost[Gadget.sentaku-1]=Gadget.gajye_cost[Gadget.sentaku-1]-1;
					if (Gadget.gajye_cost[Gadget.sentaku-1]==9999)
					{
						if (!(Gadget.GadgetPower[Gadget.sentaku-1]<=0)) Gadget.GadgetPower[Gadget.sentaku-1]=Gadget.GadgetPower[Gadget.sentaku-1]-1;
						if (!(Gadget.GadgetPower2[Gadget.sentaku-1]<=0)) Gadget.GadgetPower2[Gadget.sentaku-1]=Gadget.GadgetPower2[Gadget.sentaku-1]-1;
						
						SelectedIndex=Gadget.sentaku-1;
						
						// With the lowered power, rebuild the slot's text, sugata, idou and line
						// fields for gadget ids 14 to 20; other ids keep their old text.
						if (Gadget.GadgetSlot1[SelectedIndex]==14)
						{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵全体に無属性攻撃。威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=14;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
						}
						if (Gadget.GadgetSlot1[SelectedIndex]==15)
						{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵全体に炎属性攻撃。威力"+Gadget.GadgetPower[SelectedIndex]+"。"+"\n[移動中]対象のオブジェクトに炎を当てる。";
							Gadget.gajye_sugata[SelectedIndex]=8;
							Gadget.gajye_idou[SelectedIndex]=1;
							Gadget.GadgetLines[SelectedIndex]=1;
						}
						if (Gadget.GadgetSlot1[SelectedIndex]==16)
						{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵全体に水属性攻撃。威力"+Gadget.GadgetPower[SelectedIndex]+"。"+"\n[移動中]対象のオブジェクトに氷を当てる。";
							Gadget.gajye_sugata[SelectedIndex]=9;
							Gadget.gajye_idou[SelectedIndex]=1;
							Gadget.GadgetLines[SelectedIndex]=1;
						}
						if (Gadget.GadgetSlot1[SelectedIndex]==17)
						{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵全体に風属性攻撃。威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=11;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
						}
						if (Gadget.GadgetSlot1[SelectedIndex]==18)
						{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵全体に電属性攻撃。威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=10;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
						}
						if (Gadget.GadgetSlot1[SelectedIndex]==19)
						{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵全体に聖属性攻撃。威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=12;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
						}
						if (Gadget.GadgetSlot1[SelectedIndex]==20)
						{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵全体に闇属性攻撃。威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=13;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
						}
					}
				}
				
				// Hands the turn back and returns to state 0, so the fade-out at the top of Update
				// starts on the next frame.
				Gadget.TurnOrder=0;
				Gadget.batorubamen=0;
			}
		}
		
		if (Gadget.batorubamen==4)
		{
			// sentaku is raised to at least 1 so that sentaku minus one is never negative in this
			// state.
			if (Gadget.sentaku<1)Gadget.sentaku=1;
			// Ids 1, 2, 3, 49, 89, 90 and 94 heal by Gadget.Power; ids 123 to 127 heal by a share
			// of MaxHitPoints.
			if(Gadget.GadgetSlot1[Gadget.sentaku-1]==1) SwapMode=1;
			if(Gadget.GadgetSlot1[Gadget.sentaku-1]==2) SwapMode=1;
			if(Gadget.GadgetSlot1[Gadget.sentaku-1]==3) SwapMode=1;
			if(Gadget.GadgetSlot1[Gadget.sentaku-1]==49) SwapMode=1;
			if(Gadget.GadgetSlot1[Gadget.sentaku-1]==89) SwapMode=1;
			if(Gadget.GadgetSlot1[Gadget.sentaku-1]==90) SwapMode=1;
			if(Gadget.GadgetSlot1[Gadget.sentaku-1]==94) SwapMode=1;

			if(Gadget.GadgetSlot1[Gadget.sentaku-1]==123) SwapMode=4;
			if(Gadget.GadgetSlot1[Gadget.sentaku-1]==124) SwapMode=4;
			if(Gadget.GadgetSlot1[Gadget.sentaku-1]==125) SwapMode=4;
			if(Gadget.GadgetSlot1[Gadget.sentaku-1]==126) SwapMode=4;
			if(Gadget.GadgetSlot1[Gadget.sentaku-1]==127) SwapMode=4;
			
			// Unlike states 2 and 6, there is no 1.5 offset here, and the z rotation is cleared.
			Vector3 pos = transform.position;
			pos.x = batorumyugoki.PositionX; //始めの位置と角度なのだ
			pos.y = batorumyugoki.PositionY;
			transform.position = pos;
			Vector3 angles = transform.eulerAngles;
			angles.z = 0;
			transform.eulerAngles = angles;
			itido=0;
			// The heal amount goes into Gadget.dame. For SwapMode 4 it is MaxHitPoints / 100 times
			// the slot power, truncated: 250 max HP and power 20 give 2.5 * 20 = 50. It is
			// computed before the charging step below, so it uses the power before any decrement.
			if (SwapMode==1)Gadget.dame = Gadget.Power;
			if (SwapMode==4){
			miso1 = Gadget.MaxHitPoints/100.0f;
			miso2 = Gadget.GadgetPower[Gadget.sentaku-1];
			miso3 = (int)(miso1 * miso2);
			Gadget.Power = miso3;
			Gadget.dame = Gadget.Power;}
			// State 5 starts at Fade 0.5 and lowers it by 0.01 a frame.
			Fade=0.5f;
			Gadget.batorubamen=5;
			if (!(Gadget.sentaku==0)) if (!(Gadget.gajye_cost[Gadget.sentaku-1]==9999))Gadget.gajye_cost[Gadget.sentaku-1]=Gadget.gajye_cost[Gadget.sentaku-1]-1;
			if (!(Gadget.sentaku==0)) if (Gadget.gajye_cost[Gadget.sentaku-1]==9999)
			{
				if (!(Gadget.GadgetPower[Gadget.sentaku-1]<=0)) Gadget.GadgetPower[Gadget.sentaku-1]=Gadget.GadgetPower[Gadget.sentaku-1]-1;
				if (!(Gadget.GadgetPower2[Gadget.sentaku-1]<=0)) Gadget.GadgetPower2[Gadget.sentaku-1]=Gadget.GadgetPower2[Gadget.sentaku-1]-1;
				SelectedIndex=Gadget.sentaku-1;
				if(SwapMode==1)Gadget.gajye_setumei[Gadget.sentaku-1]="[移動中]プレイヤーのHP"+Gadget.GadgetPower[SelectedIndex]+"ポイント回復。";
				if(SwapMode==4)Gadget.gajye_setumei[SelectedIndex]="[移動中]プレイヤーのHP"+Gadget.GadgetPower[SelectedIndex]+"％回復。";
			}
			// FixedUpdate has no katati 8 case, so the cell for shape 8 is set here and then kept
			// until something changes it.
			if(katati==8)
			{
				bukix=7.0f;
				if (AnimToggle==0) FrameY=9.0f;
				if (AnimToggle!=0) FrameY=8.0f;				
			}
		}	
		// State 5 runs in the same call in which state 4 ends. Its first pass spawns the kirakira
		// and burst clones, adds dame to Gadget.HitPoints and resets TurnOrder; later passes only
		// fade. Starting from 0.5, Fade falls below 0.1 after about 40 frames and the state
		// returns to 0.
		if(Gadget.batorubamen==5)
		{
			if (itido==0)
			{
				SpawnKirakira();
				Gadget.HitPoints = Gadget.HitPoints+Gadget.dame;
				SpawnDame10Burst();
				SpawnDame1Burst();
				SpawnDame100();
				Gadget.TurnOrder=0;
				itido=1;
			}
			Fade = Fade - 0.01f;
			if(!(Fade>=0.1f)) Gadget.batorubamen=0;
			
		}
		
		// State 2 uses the same charging step as state 8, then rebuilds the slot fields for ids 4
		// to 10, 26 to 30 and 87.
		if (Gadget.batorubamen==2)
		{
			if (!(Gadget.sentaku==0)) 
			{
				if (!(Gadget.gajye_cost[Gadget.sentaku-1]==9999)) Gadget.gajye_cost[Gadget.sentaku-1]=Gadget.gajye_cost[Gadget.sentaku-1]-1;
				if (Gadget.gajye_cost[Gadget.sentaku-1]==9999)
				{
					if (!(Gadget.GadgetPower[Gadget.sentaku-1]<=0)) Gadget.GadgetPower[Gadget.sentaku-1]=Gadget.GadgetPower[Gadget.sentaku-1]-1;
					if (!(Gadget.GadgetPower2[Gadget.sentaku-1]<=0)) Gadget.GadgetPower2[Gadget.sentaku-1]=Gadget.GadgetPower2[Gadget.sentaku-1]-1;
					SelectedIndex=Gadget.sentaku-1;
					if (Gadget.GadgetSlot1[SelectedIndex]==4)
					{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵単体に無属性攻撃。威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=1;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
					}
					if (Gadget.GadgetSlot1[SelectedIndex]==5)
					{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵単体に炎属性攻撃。威力"+Gadget.GadgetPower[SelectedIndex]+"。"+"\n[移動中]対象のオブジェクトに炎を当てる。";
							Gadget.gajye_sugata[SelectedIndex]=2;
							Gadget.gajye_idou[SelectedIndex]=1;
							Gadget.GadgetLines[SelectedIndex]=1;
					}
					if (Gadget.GadgetSlot1[SelectedIndex]==6)
					{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵単体に水属性攻撃。威力"+Gadget.GadgetPower[SelectedIndex]+"。"+"\n[移動中]対象のオブジェクトに氷を当てる。";
							Gadget.gajye_sugata[SelectedIndex]=3;
							Gadget.gajye_idou[SelectedIndex]=1;
							Gadget.GadgetLines[SelectedIndex]=1;
					}
					if (Gadget.GadgetSlot1[SelectedIndex]==7)
					{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵単体に風属性攻撃。威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=4;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
					}
					if (Gadget.GadgetSlot1[SelectedIndex]==8)
					{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵単体に電属性攻撃。威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=5;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
					}
					if (Gadget.GadgetSlot1[SelectedIndex]==9)
					{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵単体に聖属性攻撃。威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=6;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
					}
					if (Gadget.GadgetSlot1[SelectedIndex]==10)
					{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵単体に闇属性攻撃。威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=7;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
					}
					if (Gadget.GadgetSlot1[SelectedIndex]==26)
					{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵単体に無属性攻撃。\n威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=21;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
					}
					if (Gadget.GadgetSlot1[SelectedIndex]==27)
					{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵単体に無属性攻撃。\n威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=22;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
					}
					if (Gadget.GadgetSlot1[SelectedIndex]==28)
					{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵単体に無属性攻撃。\n威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=23;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
					}
					if (Gadget.GadgetSlot1[SelectedIndex]==29)
					{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵単体に無属性攻撃。\n威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=24;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
					}
					if (Gadget.GadgetSlot1[SelectedIndex]==30)
					{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵単体に無属性攻撃。\n威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=25;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
					}
					if (Gadget.GadgetSlot1[SelectedIndex]==87)
					{
							Gadget.gajye_setumei[SelectedIndex]="[戦闘中]敵単体に無属性攻撃。\n威力"+Gadget.GadgetPower[SelectedIndex]+"。";
							Gadget.gajye_sugata[SelectedIndex]=87;
							Gadget.gajye_idou[SelectedIndex]=0;
							Gadget.GadgetLines[SelectedIndex]=1;
					}
				}
			}
			// Starts the flight: the object goes 1.5 left of batorumyugoki with z rotation
			// cleared, itido and Fade are reset, and FixedUpdate takes over in state 3.
			Vector3 pos = transform.position;
			pos.x = batorumyugoki.PositionX-1.5f; //始めの位置と角度なのだ
			pos.y = batorumyugoki.PositionY;
			transform.position = pos;
			Vector3 angles = transform.eulerAngles;
			angles.z = 0;
			transform.eulerAngles = angles;
			itido=0;
			Gadget.batorubamen=3;
			Fade=1;
		}
	}
	
	public virtual void FixedUpdate (){
		
		// While batorukomando is 3, x is pushed to -1000 on each step, and the shape block below
		// is skipped, so bukix, FrameY and mawaru keep their last values.
		if (Gadget.batorukomando==3)
		{
			Vector3 pos = transform.position;
			pos.x = -1000;
			transform.position = pos;
		}
		// FrameCounter passes 10 on every 11th step, so a full 0-1-0 cycle of AnimToggle takes 22
		// steps; buki2 spawns only on the flip back to 0, and only in state 3.
		FrameCounter=FrameCounter+1;
		if (FrameCounter>10)
		{
			FrameCounter=0;
			if (AnimToggle==0) AnimToggle=1;
			else { AnimToggle=0;
			     if(Gadget.batorubamen==3) SpawnBuki2();}
		}
		GetComponent<Renderer>().material.color = new Color(Fade, Fade, Fade, Fade);
		if (!(Gadget.batorukomando==3))
		{
			// Each katati picks a column (bukix), a spin (mawaru) and a pair of rows that
			// AnimToggle alternates between; katati 14 uses one fixed row, and values with no
			// case, such as 8, keep the previous settings.
			if(katati ==1)
			{
				bukix = 0.0f;
				mawaru = 1;
				if (AnimToggle==0) FrameY=9.0f;
				if (AnimToggle!=0) FrameY=8.0f;
			}
			if(katati ==2)
			{
				bukix = 1.0f;
				mawaru = 20;
				if (AnimToggle==0) FrameY=9.0f;
				if (AnimToggle!=0) FrameY=8.0f;
			}
			if(katati ==3)
			{
				bukix = 2.0f;
				mawaru = 20;
				if (AnimToggle==0) FrameY=9.0f;
				if (AnimToggle!=0) FrameY=8.0f;
			}
			if(katati ==4)
			{
				bukix = 3.0f;
				mawaru = 20;
				if (AnimToggle==0) FrameY=9.0f;
				if (AnimToggle!=0) FrameY=8.0f;
			}
			if(katati ==5)
			{
				bukix = 4.0f;
				mawaru = 20;
				if (AnimToggle==0) FrameY=9.0f;
				if (AnimToggle!=0) FrameY=8.0f;
			}
			if(katati ==6)
			{
				bukix = 5.0f;
				mawaru = 20;
				if (AnimToggle==0) FrameY=9.0f;
				if (AnimToggle!=0) FrameY=8.0f;
			}
			if(katati ==7)
			{
				bukix = 6.0f;
				mawaru = 20;
				if (AnimToggle==0) FrameY=9.0f;
				if (AnimToggle!=0) FrameY=8.0f;
			}
			if(katati ==9)
			{
				bukix = 2.0f;
				mawaru = 1;
				if (AnimToggle==0) FrameY=7.0f;
				if (AnimToggle!=0) FrameY=6.0f;
			}
			if(katati ==10)
			{
				bukix = 3.0f;
				mawaru = 1;
				if (AnimToggle==0) FrameY=7.0f;
				if (AnimToggle!=0) FrameY=6.0f;
			}
			if(katati ==11)
			{
				bukix = 4.0f;
				mawaru = 10;
				if (AnimToggle==0) FrameY=7.0f;
				if (AnimToggle!=0) FrameY=6.0f;
			}
			if(katati ==12)
			{
				bukix = 5.0f;
				mawaru = 1;
				if (AnimToggle==0) FrameY=7.0f;
				if (AnimToggle!=0) FrameY=6.0f;
			}
			if(katati ==13)
			{
				bukix = 4.0f;
				mawaru = 10;
				if (AnimToggle==0) FrameY=7.0f;
				if (AnimToggle!=0) FrameY=6.0f;
			}
			if(katati ==14)
			{
				bukix = 0.0f;
				mawaru = 10;
				FrameY=7.0f;
			}
			if(katati ==15)
			{
				bukix = 2.0f;
				mawaru = 1;
				if (AnimToggle==0) FrameY=5.0f;
				if (AnimToggle!=0) FrameY=4.0f;
			}
			if(katati ==16)
			{
				bukix = 6.0f;
				mawaru = 20;
				if (AnimToggle==0) FrameY=9.0f;
				if (AnimToggle!=0) FrameY=8.0f;
			}
		}
		
		// Offsets step in tenths of the texture: katati 3 with AnimToggle 0 gives bukix 2 and
		// FrameY 9, so the offset is (0.2, 0.9).
		GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(bukix/10, FrameY/10)); //筒のテクスチャの移動
		// itido stays 0 until the hit; the hit sets it to 1, the next step raises it to 2 and
		// returns the state to 0, so the object stays in state 3 for one more step after the hit.
		if (Gadget.batorubamen==3)
		{
			if(itido>0)itido=itido+1;
			if(itido>1)Gadget.batorubamen=0;
			// With batorukomando 1, each step moves the object 0.2 left and 0.2 toward
			// EnemyBehaviour.tekiy.
			if(Gadget.batorukomando==1)
			{
				 Vector3 pos = transform.position;
				 pos.x=pos.x-0.2f;
					if(!(EnemyBehaviour.tekiy<=pos.y))
					{
						 pos.y=pos.y+0.2f;
					}
					if(!(EnemyBehaviour.tekiy>=pos.y))
					{
						 pos.y=pos.y-0.2f;
					}
				 transform.position = pos;
					
			}
		transform.Rotate(0,0,mawaru);
			// The hit fires once, on the first step where x is left of EnemyBehaviour.tekix; the
			// position is read after this step's move.
			if (itido==0)
			{
				if(!(EnemyBehaviour.tekix<=transform.position.x))
				{
					// A dame of 0 spawns the mukou clone instead of bom; katati 16 spawns no
					// damage numbers.
					if(!(Gadget.dame==0)) SpawnBomb();
					if(Gadget.dame==0) SpawnMukou();
					if (!(katati==16))
					{
						SpawnDame10Hit();
						SpawnDame1Hit();
						SpawnDame100();
					}
					// The doubled value is written back to Gadget.dame, so it stays doubled for
					// any later reader. Enemy tekierabu then loses dame, gets tekiitai 10, and has
					// its turn-order value lowered by 5.
					if (Gadget.noroi==20) Gadget.dame=Gadget.dame*2;
					Gadget.EnemyHitPoints[Gadget.tekierabu]=Gadget.EnemyHitPoints[Gadget.tekierabu]-Gadget.dame;
					Gadget.tekiitai[Gadget.tekierabu]=10;
					Gadget.EnemyTurnOrders[Gadget.tekierabu]=Gadget.EnemyTurnOrders[Gadget.tekierabu]-5;
					
					// katati 16 then sets that enemy's hit points straight to 0, unless its
					// EnemyOpposed value is 7, in which case only the normal damage applies.
					if (katati==16 && !(Gadget.EnemyOpposed[Gadget.tekierabu]==7))
					{
						Gadget.EnemyHitPoints[Gadget.tekierabu]=0;
						Gadget.tekiitai[Gadget.tekierabu]=10;
					}
					
					
					
					// Marks the hit as done and resets TurnOrder; the itido count above ends state
					// 3 on the next step.
					itido=1;
					Gadget.TurnOrder=0;
				}
			}
		}
	}
}
