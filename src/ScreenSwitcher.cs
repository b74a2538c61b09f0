/*
 * A tap or drag on the selected object sets Gadget.bamen to 1 and plays a sound and light effect.
 * It uses the same TapState cycle: arm on input, act once on the next frame, then count frames
 * back to 0.
 */
using UnityEngine;

public class ScreenSwitcher : MonoBehaviour
{
    public int TapState;
    public float Tint = 1.0F;
    public int PulseCount = 1;
    public int LoopIndex = 1;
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
		if (TapState > 1) TapState ++;
		// This cooldown ends after passing 10, about 9 frames, half the length used by the
		// resetter.
		if (TapState > 10) TapState = 0;
		if (TapState == 1) {
            Gadget.bamen = 1;
            PlaySound();
            SpawnEffect();
			TapState = 2;
        }
        if (0 < Input.touchCount) {            
            if (Input.GetTouch(0).phase == TouchPhase.Moved && gameObject == Gadget.selectedGameObject && TapState == 0) {
                // A drag also lets physics move this body by turning off isKinematic; a touch that
                // begins or a mouse click only arms the tap.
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
