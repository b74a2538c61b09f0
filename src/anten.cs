/*
 * Draws full-screen messages chosen by Gadget.bamen: 599 shows game over, 1009 shows mission
 * complete, 7777 and 9999 show a title built from Gadget.eria and Gadget.kaisou. States 599 and
 * 7777 count OnGUI calls and reload scene 0 once the count passes 200, while 9999 stays until
 * bamen changes.
 */
using UnityEngine;

[System.Serializable]
public class anten : MonoBehaviour
{
	
	
	private int gx;
	
	
	
	
	private int gy;
	public int ElapsedFrames;
	
	public string anaunsu = "";
	public GUISkin mainmenuSkin;
	
	public Texture2D BackgroundImage;

	
	
	public void Start()
	{
		ElapsedFrames = 0;
		

			
			
	}
	
	
	public void Update() {	
		
		
	}	

	public void OnGUI()
	{
		GUI.skin = mainmenuSkin;
		gx = Screen.width;
		gy = Screen.height / 2;

		if(Gadget.bamen == 599){
			// OnGUI runs once per GUI event, often several times a frame, so ElapsedFrames counts
			// calls, not frames.
			ElapsedFrames++;
			
			GUI.Label(new Rect(100, Screen.height / 2 - 50, 800, 100),"G A M E   O V E R");

			GUI.Label(new Rect(-10, -10, 1024, 1024),BackgroundImage);

			GUI.Label(new Rect(50, gy , 1040, 100),anaunsu);
			

			if (ElapsedFrames > 200){
				Application.LoadLevel(0);
			}
		}




		
		
		if(Gadget.bamen == 1009){
			
			anaunsu = "Mission Complete!";
			GUI.Label(new Rect(50, gy , 1040, 100),anaunsu);
			
			
	
		}

		if(Gadget.bamen == 7777){
			ElapsedFrames++;
			// The title is drawn only while yarareta is 0, but the counter and reload below still
			// run otherwise.
			if(Gadget.yarareta == 0){
				if (Gadget.kaisou > 0 && Gadget.eria == 100){
					anaunsu = "最果ての迷宮　第" + Gadget.kaisou + "階層";}
				if (Gadget.kaisou == 0 && Gadget.eria == 100 && Gadget.EventState3 == 0){
					anaunsu = "最果ての迷宮　最下層";
				}
				if (Gadget.kaisou == 0 && Gadget.eria == 100 && Gadget.EventState3 != 0){
					anaunsu = "Mission Complete!";
				}

				// Checks run in order and later matches overwrite earlier ones: eria 50, kaisou 23
				// skips the kaisou-below-11 title and ends on floor 23 - 20 = 3.
				if (Gadget.eria < 100 && Gadget.kaisou < 11){
					anaunsu = "バアルの修練場　第" + Gadget.kaisou + "階層";}

				if (Gadget.eria < 100 && Gadget.kaisou == 11){
					anaunsu = "Mission Complete!";}

				// Kaisou 12 to 20 matches none of the eria-below-100 cases here, so anaunsu keeps
				// whatever it last held.
				if (Gadget.eria < 100 && Gadget.kaisou > 20){
					anaunsu = "アスタロテ宮殿　第" + (Gadget.kaisou - 20) + "階層";}
					
				GUI.Label(new Rect(-10, -10, 1024, 1024),BackgroundImage);
				GUI.Label(new Rect(50, gy , 1040, 100),anaunsu);
			}




			if (ElapsedFrames > 200){
				Application.LoadLevel(0);
			}
		}

		if(Gadget.bamen == 9999 && Gadget.yarareta == 0){
			
			GUI.Label(new Rect(-10, -10, 1024, 1024),BackgroundImage);
			
			if (Gadget.kaisou > 0 && Gadget.eria == 100){
				anaunsu = "最果ての迷宮　第" + Gadget.kaisou + "階層";}
			if (Gadget.kaisou == 0 && Gadget.eria == 100 && Gadget.EventState3 == 0){
				anaunsu = "最果ての迷宮　最下層";
			}
			if (Gadget.kaisou == 0 && Gadget.eria == 100 && Gadget.EventState3 != 0){
				anaunsu = "Mission Complete!";
			}

			if (Gadget.eria < 100 && Gadget.kaisou < 11){
				anaunsu = "バアルの修練場　第" + Gadget.kaisou + "階層";}

			// Unlike the 7777 branch, kaisou 12 to 20 shows Mission Complete here; above 20 the
			// next check overwrites it.
			if (Gadget.eria < 100 && Gadget.kaisou > 10){
				anaunsu = "Mission Complete!";
			}

			if (Gadget.eria < 100 && Gadget.kaisou > 20){
				anaunsu = "アスタロテ宮殿　第" + (Gadget.kaisou - 20) + "階層";}
				
			GUI.Label(new Rect(50, gy , 1040, 100),anaunsu);
	
		}

		
		
	}
	
}
