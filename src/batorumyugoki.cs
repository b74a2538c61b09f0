/*
 * Each physics step, publishes this object's position in statics and animates its sprite by
 * texture offset: a three-frame walk cycle, overridden by Gadget battle and defeat state.
 */
using UnityEngine;

[System.Serializable]
public class batorumyugoki : MonoBehaviour
{
	
	public int katati;
	public static float PositionX;
	public static float PositionY;

	public int FrameTick;
	
	public int FrameIndex;
	
	public int g_erabu;
	
	
	
	private float tate;
	
	private float yoko;
	
	public GUISkin mainmenuSkin;
	
	
	public AudioClip koukaon;
	
	
	
	
	
	public void PlaySound(){
		// Plays koukaon through the attached AudioSource only when a clip is assigned.
		if(koukaon){
			audio.clip = koukaon;
			audio.Play();
			
		}
	}
	
	public void Start() {
		
	}
	
	public void FixedUpdate() {
		
		
		
		PositionX = transform.position.x;
		PositionY = transform.position.y;
		
		FrameTick++;
		// A frame lasts 8 ticks; frames 1 and 2 share x offset 0.1, so offset 0 shows for 8 ticks,
		// then 0.1 for 16.
		if(FrameTick > 7){
			FrameTick = 0;
			FrameIndex++;
			
			if (FrameIndex > 2){
				FrameIndex= 0;	
			}
		}
		
		yoko = 0.9f;

		if (FrameIndex == 0){
			tate = 0f;
		}
		
		if (FrameIndex == 1){
			tate = 0.1f;
		}
		
		if (FrameIndex == 2){
			tate = 0.1f;
		}
		
		
		// Later checks win: yarareta above 0 beats batorubamen 3 or 5, which beat the walk cycle.
		if (Gadget.batorubamen == 3){
			tate = 0.2f;	
		}
		
		if (Gadget.batorubamen == 5){
			tate = 0.2f;	
		}
		
		
		if (Gadget.yarareta > 0){
			tate = 0.3f;	
		}
		
	
		
		
		renderer.material.SetTextureOffset("_MainTex",new Vector2(tate, yoko));
		
	}
	
	
}
