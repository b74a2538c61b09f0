/*
 * Animates this object's material by shifting its texture offset. While Gadget.noroi is 4, it
 * loops through four offsets along one row, moving to the next every five physics steps. Otherwise
 * it holds a single fixed offset. FrameTimer and FrameIndex keep the animation's position between
 * calls.
 */
using UnityEngine;

[System.Serializable]
public class kazarituke : MonoBehaviour {

    public kazarituke() {
    }
public int FrameIndex,FrameTimer;

    public virtual void Start() {
    }



    public virtual void FixedUpdate() {

	FrameTimer++;
	// FrameTimer resets only after it reaches 5, so each frame is shown for five FixedUpdate
	// calls.
	if(FrameTimer > 4){
	FrameTimer = 0;
	FrameIndex++;
	if(FrameIndex > 3)FrameIndex= 0;
	}
if(Gadget.noroi != 4)renderer.material.SetTextureOffset ("_MainTex", new Vector2 (0.9f, 0f));
if(Gadget.noroi == 4){
if(FrameIndex==0)renderer.material.SetTextureOffset ("_MainTex", new Vector2 (0.6f, 0.9f));
if(FrameIndex==1)renderer.material.SetTextureOffset ("_MainTex", new Vector2 (0.7f, 0.9f));
if(FrameIndex==2)renderer.material.SetTextureOffset ("_MainTex", new Vector2 (0.8f, 0.9f));
if(FrameIndex==3)renderer.material.SetTextureOffset ("_MainTex", new Vector2 (0.9f, 0.9f));
}


    }
}
