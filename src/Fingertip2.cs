/*
 * Turns a selected scene object into a one-shot trigger that, after a short countdown, spawns
 * copies of named scene objects chosen by Mode and the shared Gadget state, then removes itself.
 * FixedUpdate casts two rays along z to set kabeari and EnemyAhead, and Update measures how far
 * the object sits from pyidou.WorldX/WorldY to set hanare2. A touch move or left click on
 * Gadget.selectedGameObject sets PushState to 1 when those flags and the Gadget fields allow it.
 * The next Update plays the sound, spawns bom, spends one use of the current slot and starts
 * counting. When PushState passes 20 the Mode branch spawns its objects and most branches set
 * Gadget.bamen to 0; the object is then moved to x = -3000 and destroyed, except one named exactly
 * mono11, which is kept and reset.
 */
using UnityEngine;

public class Fingertip2 : MonoBehaviour {
	/// <summary>
	/// Set to 1 by FixedUpdate when the backward ray's nearest hit is tagged kabe, else 0; a value
	/// of 1 blocks Gadget.mahou values 201 to 399.
	/// </summary>
	public int kabeari;
	
	/// <summary>
	/// 0 means idle, 1 means just triggered, and 2 to 21 count Update frames until the spawn step
	/// runs at 21.
	/// </summary>
	public int PushState;
	public float Tint=1;
	/// <summary>
	/// Captured by SyncMarkers and copied onto the marker objects and the myitigime targets.
	/// </summary>
	public float SavedX;
	public float SavedY;
	/// <summary>
	/// Absolute x and y distances from pyidou.WorldX/WorldY, recomputed every Update.
	/// </summary>
	public float OffsetX;
	public float OffsetY;
	/// <summary>
	/// Sum of OffsetX and OffsetY; hanare2 is 1 when this is 2.5 or less, subject to the overrides
	/// in Update, and a hanare2 of 1 blocks Mode 5 actions.
	/// </summary>
	public float hanare;
	public int hanare2;
	
	/// <summary>
	/// 1 when the forward ray's nearest hit is tagged teki, mono or kabe, else 0.
	/// </summary>
	public int EnemyAhead;
	
	
	public int Phase=1;
	/// <summary>
	/// Selects what is spawned at the end of the countdown and must equal Gadget.UseMode for input
	/// to trigger, apart from the UseMode 8 with Mode 6 case.
	/// </summary>
	public int Mode=1;
	public int Slot1;
	public int Slot2;
	public int Slot3;
	public AudioClip koukaon;
	/// <summary>
	/// Each Spawn method finds an active scene object by exact name and instantiates a copy at this
	/// object's x and y; z is 5 here, 3 for box045, -40 for aketakagi and the bom effects, and 0
	/// for the teki and mono copies.
	/// </summary>
	public void SpawnBox003(){
		GameObject syoki3 = GameObject.Find ("box003");
		syoki3 = Instantiate(syoki3,new Vector3(transform.position.x,transform.position.y,5),Quaternion.identity)as GameObject;
			}
	public void SpawnBox045(){
		GameObject syoki4 = GameObject.Find ("box045");
		syoki4 = Instantiate(syoki4,new Vector3(transform.position.x,transform.position.y,3),Quaternion.identity)as GameObject;
			}
	public void SpawnAketakagi(){
		
		GameObject syoki3 = GameObject.Find ("aketakagi");
		syoki3 = Instantiate(syoki3,new Vector3(transform.position.x,transform.position.y,-40),Quaternion.identity)as GameObject;
			}
	    
		public void SpawnTeki101(){
		GameObject tekim1 = GameObject.Find ("teki101");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
		public void SpawnTeki13(){
		GameObject tekim1 = GameObject.Find ("teki13");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
		public void SpawnTeki03(){
		GameObject tekim1 = GameObject.Find ("teki03");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
		public void SpawnTeki02(){
		GameObject tekim1 = GameObject.Find ("teki02");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
		public void SpawnTeki01(){
		GameObject tekim1 = GameObject.Find ("teki01");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
		public void SpawnTeki05(){
		GameObject tekim1 = GameObject.Find ("teki05");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
		public void SpawnTeki07(){
		GameObject tekim1 = GameObject.Find ("teki07");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
		public void SpawnTeki06(){
		GameObject tekim1 = GameObject.Find ("teki06");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
		public void SpawnTeki12(){
		GameObject tekim1 = GameObject.Find ("teki12");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
		public void SpawnTeki08(){
		GameObject tekim1 = GameObject.Find ("teki08");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
		public void SpawnTeki09(){
		GameObject tekim1 = GameObject.Find ("teki09");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
		public void SpawnTeki10(){
		GameObject tekim1 = GameObject.Find ("teki10");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
			public void SpawnTeki15(){
		GameObject tekim1 = GameObject.Find ("teki15");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
				public void SpawnTeki14(){
		GameObject tekim1 = GameObject.Find ("teki14");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
			public void SpawnTeki16(){
		GameObject tekim1 = GameObject.Find ("teki16");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
		    }
			public void SpawnMono11(){
			GameObject tekim1 = GameObject.Find ("mono11");
				// Returns without spawning when no active object named mono11 exists.
				if (!tekim1) return;
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
			    
					}
	   	public void SpawnMono08(){
		GameObject tekim1 = GameObject.Find ("mono08");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
			public void SpawnMono06(){
		GameObject tekim1 = GameObject.Find ("mono06");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
			public void SpawnMono10(){
		GameObject tekim1 = GameObject.Find ("mono10");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
			public void SpawnMono02(){
		GameObject tekim1 = GameObject.Find ("mono02");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
			public void SpawnMono04(){
		GameObject tekim1 = GameObject.Find ("mono04");
		tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
	    }
			/// <summary>
			/// Increments the shared Gadget.doac and uses it as the copy's z, so each call from
			/// either susumu method places its box one unit further along z; for example, doac 4
			/// becomes 5 and box002 lands at z 5.
			/// </summary>
			public void susumu1(){
	        Gadget.doac++;	
		    GameObject tekim1 = GameObject.Find ("box002");
		    tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,Gadget.doac),Quaternion.identity)as GameObject;
	    	
	    }
			public void susumu2(){
	        Gadget.doac++;	
		    GameObject tekim1 = GameObject.Find ("box054");
		    tekim1 = Instantiate(tekim1,new Vector3(transform.position.x,transform.position.y,Gadget.doac),Quaternion.identity)as GameObject;
	    	
	    }
		    
		    
		
    	/// <summary>
    	/// Drops a box104 copy at myitigime's position, moves my_iti, mokuteki and my_sugata to
    	/// this object's x and y, points myitigime's target there, and ends with a box105 copy at
    	/// that point.
    	/// </summary>
    	public void SyncMarkers(){
			GameObject syoki1 = GameObject.Find ("box104");
					GameObject syoki2 = GameObject.Find ("box105");
			
			GameObject my_iti = GameObject.Find ("my_iti");
			GameObject mokuteki = GameObject.Find ("mokuteki");
			GameObject my_sugata = GameObject.Find ("my_sugata");
			// Reads PositionX/PositionY, which this method does not change, so the copy marks
			// myitigime's current position rather than the new target.
			syoki1 = Instantiate(syoki1,new Vector3(myitigime.PositionX,myitigime.PositionY,0),Quaternion.identity)as GameObject;
			SavedX = transform.position.x;
    		SavedY = transform.position.y;
			
		// transform.position returns a copy of the Vector3, so each axis is changed on a local
		// copy and written back; z of all three objects is kept.
		Vector3 nm = my_iti.transform.position;
		nm.x = SavedX;
		my_iti.transform.position = nm;
				Vector3 mm = mokuteki.transform.position;
				mm.x = SavedX;
				mokuteki.transform.position = mm;
				Vector3 am = my_sugata.transform.position;
				am.x = SavedX;
				my_sugata.transform.position = am;
				
		Vector3 by = my_iti.transform.position;
		by.y = SavedY;
		my_iti.transform.position = by;
				Vector3 cy = mokuteki.transform.position;
				cy.y = SavedY;
				mokuteki.transform.position = cy;
				Vector3 ym = my_sugata.transform.position;
				ym.y = SavedY;
				my_sugata.transform.position = ym;
				
				myitigime.TargetX = SavedX;
				myitigime.TargetY = SavedY;
				syoki1 = Instantiate(syoki2,new Vector3(SavedX,SavedY,0),Quaternion.identity)as GameObject;
			}
					    
					   
		
			public void SpawnBom(){
		GameObject syoki = GameObject.Find ("bom");
		syoki = Instantiate(syoki,new Vector3(transform.position.x,transform.position.y,-40),Quaternion.identity)as GameObject;
			}
			
			public void SpawnBom2(){
		GameObject syoki2 = GameObject.Find ("bom2");
		syoki2 = Instantiate(syoki2,new Vector3(transform.position.x,transform.position.y,-40),Quaternion.identity)as GameObject;
		      }
		         
		    		    public void SpawnMono13(){
		GameObject syoki2 = GameObject.Find ("mono13");
		syoki2 = Instantiate(syoki2,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
		      }
		    		      public void SpawnMono05(){
		GameObject syoki2 = GameObject.Find ("mono05");
		syoki2 = Instantiate(syoki2,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
		      }
		    		      public void SpawnMono09(){
		GameObject syoki2 = GameObject.Find ("mono09");
		syoki2 = Instantiate(syoki2,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
		      }
		    		    public void SpawnMono00(){
		GameObject syoki2 = GameObject.Find ("mono00");
		syoki2 = Instantiate(syoki2,new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity)as GameObject;
		      }
		    		   
		    
		    
		    		/// <summary>
		    		/// Plays koukaon through this object's audio component, but only when a clip is
		    		/// assigned.
		    		/// </summary>
		    		public void PlayKoukaSound(){
			if(koukaon){
				audio.clip = koukaon;
				audio.Play();
			}
		}
		    		
		    
		
		/// <summary>
		/// Both flags are reset to 0 every physics step, so they reflect only the latest raycasts;
		/// Update reads them between steps.
		/// </summary>
		public void FixedUpdate () {
			RaycastHit kabehit;
			kabeari = 0;
			 // Casts from z 0 toward negative z for 10 units; only the nearest collider is
			 // examined, so a kabe behind another collider is not seen.
			 if(Physics.Raycast(new Vector3(transform.position.x,transform.position.y,0.0f), new Vector3(0,0,-1) , out kabehit , 10)){
				
				if(kabehit.collider.gameObject.tag == "kabe")kabeari=1;
			}
			
			
			EnemyAhead = 0;
			RaycastHit tekihit;
			
			 // Casts from the current position toward positive z for 100 units; any of the three
			 // tags on the nearest hit sets EnemyAhead.
			 if(Physics.Raycast(new Vector3(transform.position.x,transform.position.y,transform.position.z), new Vector3(0,0,0.1f) , out tekihit , 100)){
				
				if(tekihit.collider.gameObject.tag == "teki")EnemyAhead=1;
				
			
			if(tekihit.collider.gameObject.tag == "mono")EnemyAhead=1;
			
			if(tekihit.collider.gameObject.tag == "kabe")EnemyAhead=1;
			}

			}
			 
			
			
	
	
		
	
	/// <summary>
	/// Order matters: distances and hanare2 first, then the countdown and spawn step, then the
	/// PushState 1 step, then input, so a press made this frame is handled on the next Update.
	/// </summary>
	public void Update () {
		// The paired tests cover both sides and give absolute offsets; for example, x 3.0 against
		// WorldX 1.5 gives OffsetX 1.5.
		if(transform.position.x > pyidou.WorldX)OffsetX=transform.position.x-pyidou.WorldX;
		if(transform.position.y > pyidou.WorldY)OffsetY=transform.position.y-pyidou.WorldY;	
		
		
		if(transform.position.x <= pyidou.WorldX) OffsetX=pyidou.WorldX-transform.position.x;
		if(transform.position.y <= pyidou.WorldY) OffsetY=pyidou.WorldY-transform.position.y;
		hanare=OffsetX+OffsetY;
		// Example: offsets 1.0 and 1.2 give hanare 2.2, so hanare2 is 1; it is then cleared unless
		// Gadget.UseMode is 5, and forced to 1 when EnemyAhead is 1.
		if (hanare > 2.5)hanare2=0;
		if (hanare <= 2.5)hanare2=1;
		if (Gadget.UseMode != 5)hanare2=0;
		
		if(EnemyAhead == 1)hanare2=1;
		
		
		
		// Counting runs only from 2 upward; a PushState of 2 reaches 21 after 19 more Updates, and
		// the block below runs on that frame.
		if (PushState >1)PushState++;
		// The checks below use hanare2, EnemyAhead and Gadget.mahou as they are now, not as they
		// were at the press, so a Mode 5 branch can spawn nothing while the object is still
		// removed.
		if (PushState >20){
			SpawnBom();
			SpawnBom2();
			
			if(Mode == 1)SpawnAketakagi();
			if(Mode == 2){
				SpawnBox045();Gadget.bamen=0;
				}
				if(Mode == 3){
				SpawnBox003();Gadget.bamen=0;
				}
			// Only objects named mono11(Clone) or box046(Clone) produce anything in Mode 4;
			// setting Mode to 999 stops any later Mode test in this call from matching.
			if(Mode == 4){
				if (gameObject.name == "mono11(Clone)" && Mode == 4){
				Mode=999;
				SpawnMono00();Gadget.bamen=0;
				}
				if (gameObject.name == "box046(Clone)" && Mode == 4){
				Mode=999;
				SpawnBox003();Gadget.bamen=0;
				}
			}
			
		// Mode 5 with Gadget.mahou 0 places box003 and moves the markers through SyncMarkers, and
		// needs both EnemyAhead and hanare2 to be 0.
		if (Mode==5 && Gadget.mahou == 0&& EnemyAhead == 0&& hanare2 == 0&& Gadget.mahou==0){
			SpawnBox003();
			SyncMarkers();Gadget.bamen=0;
		}
			if(Mode == 6){
				SpawnBox003();Gadget.bamen=0;
				}
			// Mode 5 with Gadget.mahou 1 to 21 places box003 plus one copy picked by the value; 16
			// maps to mono11 and is listed last.
			if (Mode==5 && Gadget.mahou == 1&& hanare2 == 0){
			SpawnBox003();
			SpawnTeki101();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 2&& hanare2 == 0){
			SpawnBox003();
			SpawnTeki13();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 3&& hanare2 == 0){
			SpawnBox003();
			SpawnTeki03();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 4&& hanare2 == 0){
			SpawnBox003();
			SpawnTeki02();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 5&& hanare2 == 0){
			SpawnBox003();
			SpawnTeki01();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 6&& hanare2 == 0){
			SpawnBox003();
			SpawnTeki05();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 7&& hanare2 == 0){
			SpawnBox003();
			SpawnTeki07();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 8&& hanare2 == 0){
			SpawnBox003();
			SpawnTeki06();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 9&& hanare2 == 0){
			SpawnBox003();
			SpawnTeki12();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 10&& hanare2 == 0){
			SpawnBox003();
			SpawnTeki08();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 11&& hanare2 == 0){
			SpawnBox003();
			SpawnTeki09();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 12&& hanare2 == 0){
			SpawnBox003();
			SpawnTeki10();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 13&& hanare2 == 0){
			SpawnBox003();
			SpawnTeki15();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 14&& hanare2 == 0){
			SpawnBox003();
			SpawnTeki14();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 15&& hanare2 == 0){
			SpawnBox003();
			SpawnTeki16();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 17&& hanare2 == 0){
			SpawnBox003();
			SpawnMono08();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 18&& hanare2 == 0){
			SpawnBox003();
			SpawnMono06();Gadget.bamen=0;
			}
			if (Mode==5 && Gadget.mahou == 19&& hanare2 == 0){
			SpawnBox003();
			SpawnMono10();Gadget.bamen=0;
			}if (Mode==5 && Gadget.mahou == 20&& hanare2 == 0){
			SpawnBox003();
			SpawnMono02();Gadget.bamen=0;
			}if (Mode==5 && Gadget.mahou == 21&& hanare2 == 0){
			SpawnBox003();
			SpawnMono04();Gadget.bamen=0;
			}
			
			if (Mode==5 && Gadget.mahou == 16&& hanare2 == 0){
			SpawnBox003();
			SpawnMono11();Gadget.bamen=0;
			}
			
			// Mode 7 uses Gadget.mahou 201 for box054 and 202 for box002, each at the next
			// Gadget.doac depth.
			if (Mode==7 && Gadget.mahou == 201){
			SpawnBox003();
			susumu2();Gadget.bamen=0;
			}
			if (Mode==7 && Gadget.mahou == 202){
			SpawnBox003();
			susumu1();Gadget.bamen=0;
			}
			
			// Names cycle mono05 to mono13 to mono09 to mono05; Unity appends (Clone) to copies,
			// and names with one to five such suffixes are matched, so a longer name spawns
			// nothing.
			if (Mode==8){
				if (gameObject.name == "mono05(Clone)" && Mode == 8){
				Mode=999;
				SpawnMono13();Gadget.bamen=0;
				}
				if (gameObject.name == "mono09(Clone)" && Mode == 8){
				Mode=999;
				SpawnMono05();Gadget.bamen=0;
				}
				if (gameObject.name == "mono13(Clone)" && Mode == 8){
				Mode=999;
				SpawnMono09();Gadget.bamen=0;
				}
				if (gameObject.name == "mono05(Clone)(Clone)" && Mode == 8){
				Mode=999;
				SpawnMono13();Gadget.bamen=0;
				}
				if (gameObject.name == "mono09(Clone)(Clone)" && Mode == 8){
				Mode=999;
				SpawnMono05();Gadget.bamen=0;
				}
				if (gameObject.name == "mono13(Clone)(Clone)" && Mode == 8){
				Mode=999;
				SpawnMono09();Gadget.bamen=0;
				}
				if (gameObject.name == "mono05(Clone)(Clone)(Clone)" && Mode == 8){
				Mode=999;
				SpawnMono13();Gadget.bamen=0;
				}
				if (gameObject.name == "mono09(Clone)(Clone)(Clone)" && Mode == 8){
				Mode=999;
				SpawnMono05();Gadget.bamen=0;
				}
				if (gameObject.name == "mono13(Clone)(Clone)(Clone)" && Mode == 8){
				Mode=999;
				SpawnMono09();Gadget.bamen=0;
				}
				if (gameObject.name == "mono05(Clone)(Clone)(Clone)(Clone)" && Mode == 8){
				Mode=999;
				SpawnMono13();Gadget.bamen=0;
				}
				if (gameObject.name == "mono09(Clone)(Clone)(Clone)(Clone)" && Mode == 8){
				Mode=999;
				SpawnMono05();Gadget.bamen=0;
				}
				if (gameObject.name == "mono13(Clone)(Clone)(Clone)(Clone)" && Mode == 8){
				Mode=999;
				SpawnMono09();Gadget.bamen=0;
				}
				if (gameObject.name == "mono05(Clone)(Clone)(Clone)(Clone)(Clone)" && Mode == 8){
				Mode=999;
				SpawnMono13();Gadget.bamen=0;
				}
				if (gameObject.name == "mono09(Clone)(Clone)(Clone)(Clone)(Clone)" && Mode == 8){
				Mode=999;
				SpawnMono05();Gadget.bamen=0;
				}
				if (gameObject.name == "mono13(Clone)(Clone)(Clone)(Clone)(Clone)" && Mode == 8){
				Mode=999;
				SpawnMono09();Gadget.bamen=0;
				}
			}
                   
				
			    // The object is moved to x = -3000 before Destroy, which Unity carries out only
			    // after the current frame's updates.
			    Vector3 mx = transform.position;
				mx.x = -3000;
				transform.position = mx;
				
			
			// Only an object named exactly mono11 survives; resetting PushState to 0 lets it be
			// triggered again.
			if(gameObject.name != "mono11"){
			Destroy(gameObject);
			}else PushState=0;
			
		}
			
			
		// Runs on the frame after a press; setting PushState to 2 starts the counter above on the
		// next frame.
		if(PushState == 1){
				PlayKoukaSound();
			SpawnBom();PushState = 2;Gadget.bamen=10;
			// Costs of 9999 or more are never decremented; input requires a cost above 0, so a
			// cost goes no lower than 0.
			if(Gadget.gajye_cost[Gadget.UseSlot] < 9999)Gadget.gajye_cost[Gadget.UseSlot]=Gadget.gajye_cost[Gadget.UseSlot]-1;
		}
		
		
			
			
  		
		// A touch only triggers while the finger is moving, only for Gadget.selectedGameObject,
		// and only when Gadget.bamen is 9 and the slot's cost is above 0.
		if (0 < Input.touchCount) {
			if (Input.GetTouch(0).phase == TouchPhase.Moved) {
		          if(gameObject == Gadget.selectedGameObject){
		          	if (PushState == 0 && Gadget.UseMode == 8 && 6==Mode && Gadget.bamen == 9 && Gadget.gajye_cost[Gadget.UseSlot] > 0)PushState = 1;
			// With UseMode equal to Mode, Gadget.mahou decides: 0 under UseMode 5 needs EnemyAhead
			// and hanare2 at 0, 0 otherwise always passes, 1 to 199 need hanare2 at 0, and 201 to
			// 399 need kabeari at 0; 200 and 400 upward never trigger.
			if (PushState == 0 && Gadget.UseMode == Mode && Gadget.bamen == 9 && Gadget.gajye_cost[Gadget.UseSlot] > 0){
				if (Gadget.mahou==0 && Gadget.UseMode == 5 && EnemyAhead==0 && hanare2 == 0)PushState = 1;
				if (Gadget.mahou==0 && Gadget.UseMode != 5 )PushState = 1;
				if (Gadget.mahou < 200 && Gadget.mahou > 0 && hanare2==0)PushState = 1;
				if (Gadget.mahou > 200 && Gadget.mahou < 400 && kabeari==0)PushState = 1;
			}
			}
			
			
				}
			}	
			
		
		 
		// The mouse path repeats the touch rules on the frame the left button goes down.
		if(gameObject == Gadget.selectedGameObject){
		if(Input.GetMouseButtonDown(0)){
			
			if (PushState == 0 && Gadget.UseMode == 8 && 6==Mode && Gadget.bamen == 9 && Gadget.gajye_cost[Gadget.UseSlot] > 0)PushState = 1;
			if (PushState == 0 && Gadget.UseMode == Mode && Gadget.bamen == 9 && Gadget.gajye_cost[Gadget.UseSlot] > 0){
				if (Gadget.mahou==0 && Gadget.UseMode == 5 && EnemyAhead==0 && hanare2 == 0)PushState = 1;
				if (Gadget.UseMode == 8 && 6==Mode)PushState = 1;
				if (Gadget.mahou==0 && Gadget.UseMode != 5 )PushState = 1;
				if (Gadget.mahou < 200 && Gadget.mahou > 0 && hanare2==0)PushState = 1;
				if (Gadget.mahou > 200 && Gadget.mahou < 400 && kabeari==0)PushState = 1;
			}
						
			
			
		} 
	
		}
	
}
}
