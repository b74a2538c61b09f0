/*
 * Each physics step, picks a look code (sugata) for one object from Gadget.tekinoe at TekiIndex,
 * then applies the matching material, texture offset, scale and motion. Two counters drive the
 * animation: FrameCounter flips Phase and advances Stage every 51 steps, and Timer flips Direction
 * every 21 steps. Start runs before the first FixedUpdate, so the texture offsets are always
 * written to the per-object copies that Start makes.
 */
using UnityEngine;

public class tekisenaka : MonoBehaviour
{
	public int sugata = 0;
	
	public int TekiIndex = 0;
	
	public int FrameCounter = 0;
	
	public int Phase = 0;
	
	public int Direction = 0;
	
	public int Timer = 0;
	
	public int Stage = 0;
	
	public Material mate_no01;
	public Material mate_no02;
	public Material mate_no03;
	public Material mate_no04;
	
	// Each enemy's own copies of the looks whose offset it sets: reading renderer.material after assigning would clone one every step.
	public virtual void  Start (){
		mate_no02=new Material(mate_no02);
		mate_no03=new Material(mate_no03);
		mate_no04=new Material(mate_no04);
	}
	public virtual void  FixedUpdate (){
		
		
		
		
		
										// TekiIndex must be a valid index into Gadget.tekinoe.
										// Values with no rule here leave sugata as it was on the
										// previous step, starting at 0. Several values share a
										// look; for example, 17 to 20 all give 18.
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
		
		if(Gadget.tekinoe[TekiIndex]==17)sugata= 18;
		if(Gadget.tekinoe[TekiIndex]==18)sugata= 18;
		if(Gadget.tekinoe[TekiIndex]==19)sugata= 18;
		if(Gadget.tekinoe[TekiIndex]==20)sugata= 18;
		
		if(Gadget.tekinoe[TekiIndex]==21)sugata= 21;
		
		if(Gadget.tekinoe[TekiIndex]==101)sugata= 0;
		if(Gadget.tekinoe[TekiIndex]==102)sugata= 1;
		if(Gadget.tekinoe[TekiIndex]==103)sugata= 2;
		if(Gadget.tekinoe[TekiIndex]==104)sugata= 5;
		
		if(Gadget.tekinoe[TekiIndex]==201)sugata= 5;
		
		if(Gadget.tekinoe[TekiIndex]==500)sugata= 17;
		
			if(sugata!=6)if(sugata!=17)if(sugata!=21)GetComponent<Renderer>().material=mate_no01;
		
		if(sugata==6){
		GetComponent<Renderer>().material=mate_no02;
				mate_no02.SetTextureOffset ("_MainTex",new Vector2(0.5f,0.5f));
		}
		if(sugata==17){
		GetComponent<Renderer>().material=mate_no03;
				mate_no03.SetTextureOffset ("_MainTex",new Vector2(0.5f,0.5f));
		}
		// Only looks 6, 17 and 21 use the copied materials. For look 21 the offset steps through
		// (0,0.5), (0,0) and (0.5,0.5) as Stage goes 0, 1, 2, showing a different quarter of the
		// texture.
		if(sugata==21){
			if(Stage==0){
					GetComponent<Renderer>().material=mate_no04;
					mate_no04.SetTextureOffset ("_MainTex",new Vector2(0,0.5f));
			}
			if(Stage==1){
					GetComponent<Renderer>().material=mate_no04;
					mate_no04.SetTextureOffset ("_MainTex",new Vector2(0,0));
			}
			if(Stage==2){
					GetComponent<Renderer>().material=mate_no04;
					mate_no04.SetTextureOffset ("_MainTex",new Vector2(0.5f,0.5f));
			}
		}
		
		
		
		
		FrameCounter ++;
		// The check is greater than 50, so one cycle lasts 51 steps: Phase toggles between 0 and
		// 1, and Stage wraps 0, 1, 2, 0.
		if(FrameCounter>50){
		FrameCounter=0;
		 if (Phase == 0)
	         Phase = 1;
	     else
	         Phase= 0;
	     Stage ++;
	     if (Stage >2)
	         Stage= 0;
	    }
	    
	    Timer ++;
		// In the same way, Direction toggles every 21 steps.
		if(Timer>20){
		Timer=0;
		 if (Direction == 0)
	         Direction = 1;
	     else
	         Direction= 0;
	    }
	    
		
		
		// Looks 17 and 21 are reset to a flat 3 by 3 by 0.2 scale on every step.
		if(sugata==17){
		Vector3 scaleX = transform.localScale;
	    scaleX.x = 3;
	    transform.localScale = scaleX;
	    
		Vector3 scaleY = transform.localScale;
	    scaleY.y = 3;
	    transform.localScale = scaleY;
	    
		Vector3 scaleZ = transform.localScale;
	    scaleZ.z = 0.2f;
	    transform.localScale = scaleZ;
	    
	    }
	    
	    if(sugata==21){
		Vector3 scaleX = transform.localScale;
	    scaleX.x = 3;
	    transform.localScale = scaleX;
	    
		Vector3 scaleY = transform.localScale;
	    scaleY.y = 3;
	    transform.localScale = scaleY;
	    
		Vector3 scaleZ = transform.localScale;
	    scaleZ.z = 0.2f;
	    transform.localScale = scaleZ;
	    
	    }
	    
	    
	    
	    
	    if(sugata==6){
		
		// Look 6 pulses: x and y are clamped to 0.95 to 1.05, then grow or shrink by 0.001 per
		// step according to Direction, so 21 steps move them by about 0.021. The clamp runs before
		// the step, so a value can reach 1.051 or 0.949 until the next step pulls it back.
		if(transform.localScale.x<0.95f){
			Vector3 scaleX = transform.localScale;
		    scaleX.x = 0.95f;
		    transform.localScale = scaleX;
		}
	    
	    
	    
		if(transform.localScale.y<0.95f){
			Vector3 scaleY = transform.localScale;
		    scaleY.y = 0.95f;
		    transform.localScale = scaleY;
		}
	    
	    
	    
		
		if(transform.localScale.x>1.05f){
			Vector3 scaleX = transform.localScale;
		    scaleX.x = 1.05f;
		    transform.localScale = scaleX;
		}
	    
	    
	    
		if(transform.localScale.y>1.05f){
			Vector3 scaleY = transform.localScale;
		    scaleY.y = 1.05f;
		    transform.localScale = scaleY;
		}
	    
	    
	    
	    if(Direction==0){
			Vector3 scaleX = transform.localScale;
		    scaleX.x = transform.localScale.x + 0.001f;
		    transform.localScale = scaleX;
		
		
			Vector3 scaleY = transform.localScale;
		    scaleY.y = transform.localScale.y + 0.001f;
		    transform.localScale = scaleY;
		}    
	    
	    if(Direction==1){
			Vector3 scaleX = transform.localScale;
		    scaleX.x = transform.localScale.x - 0.001f;
		    transform.localScale = scaleX;
		
		
			Vector3 scaleY = transform.localScale;
		    scaleY.y = transform.localScale.y - 0.001f;
		    transform.localScale = scaleY;
		}
		
		
		
		// This rotation sits inside the look 6 block, so only that look turns, by 0.2 degrees per
		// step. Over one 51-step Phase that adds up to 10.2 degrees before the direction reverses.
		if(Phase==0)transform.Rotate(0, 0, 0.2f);
		if(Phase==1)transform.Rotate(0, 0, -0.2f);

		}

	 
	}
	public virtual void  Main (){}
}
