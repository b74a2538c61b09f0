/*
 * Clones one object and one box next to this object when it starts, copying template objects that
 * it finds in the scene by name. Start picks a code r. When Gadget.eria is 100, r is drawn at
 * random from a range set by Gadget.kaisou. When eria is below 100, r is looked up from kaisou and
 * this object's own z position. The code then calls one Spawn method, which clones its named
 * template at this object's x and y. Every run also clones box003, and a spawner named
 * box006(Clone) removes itself afterwards.
 */
using UnityEngine;

public class tekinosyutugen : MonoBehaviour
{
	/// <summary>
	/// Each Spawn method works the same way: GameObject.Find locates an active scene object by its
	/// exact name, and Instantiate copies it at this object's x and y, with z forced to 0 and no
	/// rotation. The template must exist and be active when the method is called; otherwise Find
	/// returns null and Instantiate fails.
	/// </summary>
	public virtual void  SpawnTeki01 (){
		
		GameObject g = GameObject.Find("teki01");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
	
	public virtual void  SpawnTeki02 (){
		
		GameObject g = GameObject.Find("teki02");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
		
	public virtual void  SpawnTeki03 (){
		
		GameObject g = GameObject.Find("teki03");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}	
	
	public virtual void  SpawnTeki04 (){
		
		GameObject g = GameObject.Find("teki04");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
		public virtual void  SpawnTeki101 (){
		
		GameObject g = GameObject.Find("teki101");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
	
	public virtual void  SpawnTeki102 (){
		
		GameObject g = GameObject.Find("teki102");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
		
	public virtual void  SpawnTeki103 (){
		
		GameObject g = GameObject.Find("teki103");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}	
	
	public virtual void  SpawnTeki104 (){
		
		GameObject g = GameObject.Find("teki104");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
	
	
	public virtual void  SpawnTeki05 (){
		
		GameObject g = GameObject.Find("teki05");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
	
	public virtual void  SpawnTeki06 (){
		
		GameObject g = GameObject.Find("teki06");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
		
	public virtual void  SpawnTeki07 (){
		
		GameObject g = GameObject.Find("teki07");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}	
	
	public virtual void  SpawnTeki08 (){
		
		GameObject g = GameObject.Find("teki08");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
	public virtual void  SpawnTeki09 (){
		
		GameObject g = GameObject.Find("teki09");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
	
	public virtual void  SpawnTeki10 (){
		
		GameObject g = GameObject.Find("teki10");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
		
	public virtual void  SpawnTeki11 (){
		
		GameObject g = GameObject.Find("teki11");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}	
	
	public virtual void  SpawnTeki12 (){
		
		GameObject g = GameObject.Find("teki12");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
	public virtual void  SpawnTeki13 (){
		
		GameObject g = GameObject.Find("teki13");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
	
	public virtual void  SpawnTeki14 (){
		
		GameObject g = GameObject.Find("teki14");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
		
	public virtual void  SpawnTeki15 (){
		
		GameObject g = GameObject.Find("teki15");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}	
	
	public virtual void  SpawnTeki16 (){
		
		GameObject g = GameObject.Find("teki16");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
	public virtual void  SpawnMono10 (){
		
		GameObject g = GameObject.Find("mono10");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
	
	
	public virtual void  SpawnMono08 (){
		
		GameObject g = GameObject.Find("mono08");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
	
	

	public virtual void  SpawnMono04 (){
		
		GameObject g = GameObject.Find("mono04");
		g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,0), Quaternion.identity);
	
	}
	
	
	/// <summary>
	/// Unlike the other spawners, this one places its copy at z 5 rather than 0. The copy is named
	/// box003(Clone), so the self-destroy check at the end of Start does not match it.
	/// </summary>
	public virtual void  SpawnBox003 (){
		
		GameObject g = GameObject.Find("box003");
	g = Instantiate(g, new Vector3(transform.position .x,transform.position .y,5), Quaternion.identity);
	}





		
	
	public virtual void  Start (){
		
				// r stays 0 when no rule below sets it, and 0 then spawns teki01. This happens
				// when eria is above 100, when kaisou is 0 or below with eria at 100, or when a
				// kaisou and z pair is absent from the table.
				var r = 0;
		
		
										 if(Gadget.eria==100){
		
		// Random.Range with ints excludes its upper bound, so Range(3,4) always yields 3. This
		// first line covers every positive kaisou, but the later lines overwrite it for kaisou 2
		// to 15, so only kaisou 1 and kaisou above 15 keep 3. For kaisou 7, Range(4,8) gives 4 to
		// 7, which the dispatch below maps to teki05 through teki08.
		if(Gadget.kaisou>0)r=Random.Range(3,4);
		if(Gadget.kaisou==2)r=Random.Range(2,4);
		if(Gadget.kaisou==3)r=Random.Range(1,4);
		if(Gadget.kaisou==4)r=Random.Range(2,5);
		if(Gadget.kaisou==5)r=Random.Range(2,5);
		if(Gadget.kaisou==6)r=Random.Range(3,6);
		if(Gadget.kaisou==7)r=Random.Range(4,8);
		if(Gadget.kaisou==8)r=Random.Range(5,9);
		if(Gadget.kaisou==9)r=Random.Range(6,9);
		if(Gadget.kaisou==10)r=Random.Range(7,10);
		if(Gadget.kaisou==11)r=Random.Range(7,12);
		if(Gadget.kaisou==12)r=Random.Range(8,13);
		if(Gadget.kaisou==13)r=Random.Range(9,14);
		if(Gadget.kaisou==14)r=Random.Range(10,16);
		// The largest code reachable here is 15, from kaisou 14 or 15, and it maps to teki16.
		if(Gadget.kaisou==15)r=Random.Range(12,16);
		}
										
	// Below 100 the choice is fixed rather than random: each spawner's z position acts as a slot
	// number for the current kaisou. The comparisons use exact float equality, so z must sit at
	// whole values such as 5 or 6. For example, kaisou 24 with z 10 sets r to 1 and spawns teki02.
	if(Gadget.eria<100){
		
			// Codes 101 to 104 select the teki101 to teki104 templates instead of the 0 to 17
			// series.
			if(Gadget.kaisou==4)if(transform.position.z==5)r=101;
			if(Gadget.kaisou==4)if(transform.position.z==6)r=102;
			if(Gadget.kaisou==4)if(transform.position.z==7)r=103;
			if(Gadget.kaisou==7)if(transform.position.z==5)r=103;
			if(Gadget.kaisou==7)if(transform.position.z==6)r=103;
			if(Gadget.kaisou==7)if(transform.position.z==7)r=103;
			if(Gadget.kaisou==7)if(transform.position.z==8)r=103;
			if(Gadget.kaisou==7)if(transform.position.z==9)r=103;
			if(Gadget.kaisou==7)if(transform.position.z==10)r=103;
			if(Gadget.kaisou==7)if(transform.position.z==11)r=103;
		if(Gadget.kaisou==7)if(transform.position.z==12)r=103;
		
			if(Gadget.kaisou==8)if(transform.position.z==5)r=104;
			if(Gadget.kaisou==8)if(transform.position.z==6)r=102;
			if(Gadget.kaisou==10)if(transform.position.z==5)r=103;
			if(Gadget.kaisou==10)if(transform.position.z==6)r=101;
			
			if(Gadget.kaisou==21)if(transform.position.z==5)r=15;
			if(Gadget.kaisou==21)if(transform.position.z==6)r=15;
			if(Gadget.kaisou==21)if(transform.position.z==7)r=15;
			if(Gadget.kaisou==21)if(transform.position.z==8)r=15;
			if(Gadget.kaisou==21)if(transform.position.z==9)r=15;
			if(Gadget.kaisou==21)if(transform.position.z==10)r=15;
			
			if(Gadget.kaisou==23)if(transform.position.z==5)r=12;
			if(Gadget.kaisou==23)if(transform.position.z==6)r=11;

			if(Gadget.kaisou==24)if(transform.position.z==5)r=6;
			
			if(Gadget.kaisou==24)if(transform.position.z==6)r=2;
			if(Gadget.kaisou==24)if(transform.position.z==7)r=3;
			if(Gadget.kaisou==24)if(transform.position.z==8)r=4;
			if(Gadget.kaisou==24)if(transform.position.z==9)r=5;
			if(Gadget.kaisou==24)if(transform.position.z==10)r=1;
			if(Gadget.kaisou==24)if(transform.position.z==11)r=7;
			if(Gadget.kaisou==24)if(transform.position.z==12)r=8;
			if(Gadget.kaisou==24)if(transform.position.z==13)r=9;
			if(Gadget.kaisou==24)if(transform.position.z==14)r=10;
			if(Gadget.kaisou==24)if(transform.position.z==15)r=11;
			if(Gadget.kaisou==24)if(transform.position.z==16)r=12;
			
			if(Gadget.kaisou==25)if(transform.position.z==5)r=1;
		if(Gadget.kaisou==25)if(transform.position.z==6)r=11;
		if(Gadget.kaisou==25)if(transform.position.z==7)r=12;
		if(Gadget.kaisou==25)if(transform.position.z==8)r=14;

		if(Gadget.kaisou==26)if(transform.position.z==5)r=17;
		if(Gadget.kaisou==26)if(transform.position.z==6)r=3;
		if(Gadget.kaisou==26)if(transform.position.z==7)r=3;
		if(Gadget.kaisou==26)if(transform.position.z==8)r=4;
		if(Gadget.kaisou==26)if(transform.position.z==9)r=16;
		if(Gadget.kaisou==26)if(transform.position.z==10)r=13;
		if(Gadget.kaisou==26)if(transform.position.z==11)r=7;
		if(Gadget.kaisou==26)if(transform.position.z==12)r=8;
		if(Gadget.kaisou==26)if(transform.position.z==13)r=9;
		if(Gadget.kaisou==26)if(transform.position.z==14)r=10;
		if(Gadget.kaisou==26)if(transform.position.z==15)r=11;
		if(Gadget.kaisou==26)if(transform.position.z==16)r=12;

		if(Gadget.kaisou==28)if(transform.position.z==5)r=10;
		if(Gadget.kaisou==28)if(transform.position.z==6)r=11;
		if(Gadget.kaisou==28)if(transform.position.z==7)r=12;
		if(Gadget.kaisou==28)if(transform.position.z==8)r=9;
		if(Gadget.kaisou==28)if(transform.position.z==9)r=8;
		if(Gadget.kaisou==28)if(transform.position.z==10)r=13;
		if(Gadget.kaisou==28)if(transform.position.z==11)r=14;

		if(Gadget.kaisou==29)if(transform.position.z==5)r=2;
		if(Gadget.kaisou==29)if(transform.position.z==6)r=3;
		if(Gadget.kaisou==29)if(transform.position.z==7)r=5;

		if(Gadget.kaisou==29)if(transform.position.z==8)r=4;
		if(Gadget.kaisou==29)if(transform.position.z==9)r=7;
		if(Gadget.kaisou==29)if(transform.position.z==10)r=6;
		if(Gadget.kaisou==29)if(transform.position.z==11)r=1;

		if(Gadget.kaisou==41)if(transform.position.z==5)r=2;
		if(Gadget.kaisou==41)if(transform.position.z==6)r=6;
			
		
		
		if(Gadget.kaisou==42)if(transform.position.z==5)r=15;
		if(Gadget.kaisou==42)if(transform.position.z==6)r=14;
		if(Gadget.kaisou==42)if(transform.position.z==7)r=3;
		if(Gadget.kaisou==42)if(transform.position.z==8)r=12;
		if(Gadget.kaisou==42)if(transform.position.z==9)r=2;
		
		
	}		
		// Codes 0 to 15 spawn teki01 to teki16 (the code plus one), 16 spawns mono10, 17 spawns
		// mono04, and 101 to 104 spawn teki101 to teki104. Any other code spawns nothing from this
		// group. Every value set above falls into one of these cases.
		if(r==0)SpawnTeki01();
		if(r==1)SpawnTeki02();
		if(r==2)SpawnTeki03();
		if(r==3)SpawnTeki04();
		
		if(r==4)SpawnTeki05();
		if(r==5)SpawnTeki06();
		if(r==6)SpawnTeki07();
		if(r==7)SpawnTeki08();
		if(r==8)SpawnTeki09();
		if(r==9)SpawnTeki10();
		if(r==10)SpawnTeki11();
		if(r==11)SpawnTeki12();
		if(r==12)SpawnTeki13();
		if(r==13)SpawnTeki14();
		if(r==14)SpawnTeki15();
		if(r==15)SpawnTeki16();
		
		if(r==16)SpawnMono10();
		if(r==17)SpawnMono04();
		
		
		
		
			if(r==101)SpawnTeki101();
		if(r==102)SpawnTeki102();
		if(r==103)SpawnTeki103();
		if(r==104)SpawnTeki104();
		
		
		
		
		
		// The box is cloned on every Start regardless of r, after the chosen object.
		SpawnBox003();
		
		  // Instantiate names copies with a (Clone) suffix, so only a runtime copy of box006
		  // destroys itself after spawning; a box006 placed directly in the scene keeps running.
		  // Destroy takes effect at the end of the frame, after Start has finished.
		  if(gameObject.name=="box006(Clone)")Destroy(gameObject);
		
	}
	
	public virtual void  Update (){}
	public virtual void  Main (){}
}
