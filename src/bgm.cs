/*
 * Starts one of two background clips according to the parity of Gadget.kaisou, then switches once
 * to a third, non-looping clip when Gadget.yarareta becomes positive.
 */
using UnityEngine;

[System.Serializable]
public class bgm : MonoBehaviour
{
	
	public AudioClip koukaon;
	public AudioClip koukaon2;
	public AudioClip koukaon3;
	
	public int EndTriggered;
	
	public void PlaySound(){
		// An unassigned clip tests false, so nothing plays.
		if(koukaon){
			audio.clip = koukaon;
			audio.Play();
		}
	}
	
	public void PlaySecondSound(){
		if(koukaon2){
			audio.clip = koukaon2;
			audio.Play();	
		}
	}
	
	public void PlayThirdSound(){
		if(koukaon3){
			audio.clip = koukaon3;
			audio.Play();	
		}
	}
	
	public void Start() {
		
		// Even floors play koukaon; odd ones, including negative odd values whose remainder is -1,
		// play koukaon2.
		if (((Gadget.kaisou) % 2) == 0){
			PlaySound();
		}else{
			PlaySecondSound();
		}
		EndTriggered=0;
	}
	
	public void Update() {
		
		if (EndTriggered == 0 && Gadget.yarareta>0){
			
			audio.loop = false;
			PlayThirdSound();
			// Latches so the third clip starts once instead of restarting every frame.
			EndTriggered = 1;
		}
		
	}
	
}
