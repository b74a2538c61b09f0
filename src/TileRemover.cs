/*
 * A tap on the selected object empties the highest filled slot of Gadget.mojiset and frees the
 * tile that was placed there, with a sound and light effect. It uses the same TapState arm, act
 * and cooldown cycle as the other buttons, with the cooldown ending after passing 10.
 */
using UnityEngine;

public class TileRemover : MonoBehaviour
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
        obj = (GameObject)Instantiate(obj, new Vector3(transform.position.x, transform.position.y, -30.0F), Quaternion.identity);
    }
    
    public void Start()
    {
    }

    public void Update()
    {
        Row = CellCode / 10;
        Column = CellCode % 10;
		if (TapState > 1) TapState ++;
		if (TapState > 10) TapState = 0;
        if (TapState == 1) {
            LoopIndex = 0;
            deru = 0;
            // Slots are checked from 6 down to 0, and deru stops the checks after the first hit,
            // so each tap clears only one slot. RemovedCode is that slot plus one, which matches
            // the monoretu value set when a tile was placed.
            if (Gadget.mojiset[6] != 99 && deru == 0) {
                Gadget.mojiset[6] = 99;
                deru = 1;
                RemovedCode = 7;
            }
            if (Gadget.mojiset[5] != 99 && deru == 0) {
                Gadget.mojiset[5] = 99;
                deru = 1;
                RemovedCode = 6;
            }
            if (Gadget.mojiset[4] != 99 && deru == 0) {
                Gadget.mojiset[4] = 99;
                deru = 1;
                RemovedCode = 5;
            }
            if (Gadget.mojiset[3] != 99 && deru == 0) {
                Gadget.mojiset[3] = 99;
                deru = 1;
                RemovedCode = 4;
            }
            if (Gadget.mojiset[2] != 99 && deru == 0) {
                Gadget.mojiset[2] = 99;
                deru = 1;
                RemovedCode = 3;
            }
            if (Gadget.mojiset[1] != 99 && deru == 0) {
                Gadget.mojiset[1] = 99;
                deru = 1;
                RemovedCode = 2;
            }
            if (Gadget.mojiset[0] != 99 && deru == 0) {
                Gadget.mojiset[0] = 99;
                deru = 1;
                RemovedCode = 1;
                // Slot 0 is checked last, so it is cleared only when slots 1 to 6 are empty, and
                // RestFlag is then set to 20 as the resetter does.
                Gadget.RestFlag = 20;
            }
            // If every slot was already empty, no sound, effect or tile release happens, but
            // TapState still moves to 2.
            if (deru == 1) {
                PlaySound();
                SpawnEffect();
                LoopIndex = 0;
                RemovedFlag = 0;
                // Scans entries 0 to 31 and frees only the first tile whose monoretu is 8 or
                // equals RemovedCode. For example, clearing slot 3 gives RemovedCode 4, which
                // frees the tile placed there.
                while (LoopIndex < 32) {
                    if (Gadget.monoretu[LoopIndex] == 8 && RemovedFlag == 0) {
                        Gadget.poti[LoopIndex] = 99;
                        Gadget.monoretu[LoopIndex] = 0;
                        RemovedFlag = 1;
                    }
                    if (Gadget.monoretu[LoopIndex] == RemovedCode && RemovedFlag == 0) {
                        Gadget.poti[LoopIndex] = 99;
                        Gadget.monoretu[LoopIndex] = 0;
                        RemovedFlag = 1;
                    }
                    LoopIndex++;
                }
            }
			TapState = 2;
		}
        if (0 < Input.touchCount) {            
            if (Input.GetTouch(0).phase == TouchPhase.Moved && gameObject == Gadget.selectedGameObject && TapState == 0) {
                // Only a drag turns off isKinematic; a touch that begins or a mouse click just
                // arms TapState.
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
