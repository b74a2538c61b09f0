/*
 * A tap or drag on the selected object empties every Gadget.mojiset slot, frees every placed tile
 * entry, sets Gadget.bamen to 0 and plays a sound and light effect. Input sets TapState to 1, the
 * next Update runs the reset once and sets 2, and the state then counts up each frame back to 0.
 */
using UnityEngine;

public class GameResetter : MonoBehaviour
{
    public int TapState;
    public float Tint = 1.0F;
    public int PulseCount = 1;
    public int LoopIndex = 1;
    public int ResetIndex = 1;
    public int UnusedIndex = 1;
    public int RemovedFlag;
    public int RemovedCode;
    public float hankei = 1;
    public float Row = 0.1F;
    public float Column = 0.1F;
    public int CellCode;
    public int deru;
    public int narabi;
    public int potipoti;
    public AudioClip koukaon;
    public AudioClip koukaon2;
    
    public void PlaySound()
    {
		if (koukaon) {
			audio.clip = koukaon;
			audio.Play ();
		}
    }
    
    public void SpawnEffect()
    {
        GameObject obj;
        obj = GameObject.Find("hikari");
        obj = (GameObject)Instantiate(obj, new Vector3(transform.position.x, transform.position.y, 30.0F), Quaternion.identity);
    }
    
    public void Start()
    {

    }

    public void Update()
    {
		// Cooldown: from 2 the counter climbs one per frame and wraps to 0 after passing 20, so
		// new taps are ignored for about 19 frames.
		if (TapState > 1) TapState ++;
		if (TapState > 20) TapState = 0;
		if (TapState == 1) {
            Gadget.RestFlag = 20;
			LoopIndex = 0;
			for (; LoopIndex < 40; LoopIndex++) {Gadget.mojiset[LoopIndex] = 99;}
			ResetIndex = 0;
			// Only entries whose poti is not 99 are touched; each gets aitm and poti set to 99 and
			// its monoretu cleared to 0.
			for (; ResetIndex < 40; ResetIndex++) {if (Gadget.poti[ResetIndex] != 99) {Gadget.aitm[ResetIndex] = 99; Gadget.poti[ResetIndex] = 99; Gadget.monoretu[ResetIndex] = 0;}}
			Gadget.bamen = 0;
            PlaySound();
            SpawnEffect();
			TapState = 2;
		}
        // Input is read after the action block, so a tap seen in this frame is acted on in the
        // next Update.
        if (0 < Input.touchCount) {            
            if (Input.GetTouch(0).phase == TouchPhase.Moved && gameObject == Gadget.selectedGameObject && TapState == 0) {
                rigidbody.isKinematic = false;
                TapState = 1;
            }
            if (Input.GetTouch(0).phase == TouchPhase.Began && gameObject == Gadget.selectedGameObject && TapState == 0) {
                TapState = 1;
            }
        }
        if (gameObject == Gadget.selectedGameObject) {
            if (Input.GetMouseButtonDown(0) && TapState == 0) {
				TapState = 1;
            }
        }
    }
}
