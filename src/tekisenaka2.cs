/*
 * Each physics step, the enemy's entry in Gadget.tekinoe selects a sugata value and material, and
 * two counters drive Direction: one forces it to 1 while Phase is 0, the other flips it
 * periodically.
 */
using UnityEngine;

public class tekisenaka2 : MonoBehaviour
{
		public int sugata = 0;
	public int mawaru = 0;
	public int TekiIndex = 0;
	
	public int FrameCounter = 0;
	
	public int Phase = 0;
	
	public int Direction = 0;
	
	public int Timer = 0;
	
	public Material mate_no01;
	public Material mate_no02;
	public Material mate_no03;
	
	public virtual void  Start (){}
	public virtual void  FixedUpdate (){
		
		
		
		
		
										// Unlisted codes leave sugata at its previous value; codes
										// 1 to 4 map in reverse order, for example 1 gives 4 and 3
										// gives 1.
										if(Gadget.tekinoe[TekiIndex]==1)sugata= 4;
		if(Gadget.tekinoe[TekiIndex]==2)sugata= 2;
		if(Gadget.tekinoe[TekiIndex]==3)sugata= 1;
		if(Gadget.tekinoe[TekiIndex]==4)sugata= 0;
		
		if(Gadget.tekinoe[TekiIndex]==5)sugata= 7;
		if(Gadget.tekinoe[TekiIndex]==6)sugata= 6;
		if(Gadget.tekinoe[TekiIndex]==7)sugata= 5;
		if(Gadget.tekinoe[TekiIndex]==8)sugata= 8;
		
		if(Gadget.tekinoe[TekiIndex]==9)sugata= 9;
		if(Gadget.tekinoe[TekiIndex]==10)sugata= 10;
		if(Gadget.tekinoe[TekiIndex]==11)sugata= 11;
		if(Gadget.tekinoe[TekiIndex]==12)sugata= 12;
		
		if(Gadget.tekinoe[TekiIndex]==13)sugata= 13;
		if(Gadget.tekinoe[TekiIndex]==14)sugata= 14;
		if(Gadget.tekinoe[TekiIndex]==15)sugata= 15;
		if(Gadget.tekinoe[TekiIndex]==16)sugata= 16;
		
		if(Gadget.tekinoe[TekiIndex]==101)sugata= 0;
		if(Gadget.tekinoe[TekiIndex]==102)sugata= 1;
		if(Gadget.tekinoe[TekiIndex]==103)sugata= 2;
		if(Gadget.tekinoe[TekiIndex]==104)sugata= 5;
		
		if(Gadget.tekinoe[TekiIndex]==201)sugata= 5;
		
			// The material is reset every step, so mate_no02 appears only while sugata is 6, which
			// only code 6 produces.
			GetComponent<Renderer>().material=mate_no01;
		
		if(sugata==6){
		GetComponent<Renderer>().material=mate_no02;
		
		}
		
		
		
		
		FrameCounter ++;
		// This fires once every 101 steps, when the counter reaches 101.
		if(FrameCounter>100){
		FrameCounter=0;
		 if (Phase == 0)
	         Direction = 1;
	     else
	         Phase= 0;
	    }
	    
	    Timer ++;
		// Direction toggles every 21 steps, each time Timer reaches 21.
		if(Timer>20){
		Timer=0;
		 if (Direction == 0)
	         Direction = 1;
	     else
	         Direction= 0;
	    }
	    
	}
	public virtual void  Main (){}
}
