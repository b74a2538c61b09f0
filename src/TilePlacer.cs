/*
 * Each tile shows the code at its narabi position in Gadget.aitm. When tapped, it copies that code
 * into the first free slot of the seven-slot Gadget.mojiset and records in poti and monoretu which
 * slot it went to. When all seven slots are full, a tap takes over slot 6 instead and releases the
 * tile that last held it. Tiles already placed are drawn smaller and greyed, free ones wobble in
 * size every frame, and tiles whose code is 99 are pushed far back along z.
 */
using UnityEngine;

public class TilePlacer : MonoBehaviour
{
    public int TapState;
    public float Tint = 1.0F;
    public int PulseCount = 1;
    public int SlotIndex = 1;
    public float hankei = 1;
    public float Row = 0.1F;
    public float Column = 0.1F;
    public int CellCode;
    public int deru;
    public int narabi;
    public int potipoti;
    private Transform mytransform;
    
    public void Awake()
    {
        mytransform = transform;
    }
    
    public void SpawnEffect()
    {
        GameObject obj;
        obj = GameObject.Find("hikari");
        obj = (GameObject)Instantiate(obj, new Vector3(transform.position.x, transform.position.y, 30.0F), Quaternion.identity);
        GameObject obj2;
        obj2 = GameObject.Find("koukaon04");
        obj2 = (GameObject)Instantiate(obj2, new Vector3(transform.position.x, transform.position.y, 30.0F), Quaternion.identity);

    }
    
    public void Start()
    {
    }

    public void Update()
    {
		CellCode = Gadget.aitm[narabi];
		// Code 99 means no tile at this position, so the object goes to z -20000 instead of -30.
		if (CellCode != 99) {
	        Vector3 pos = transform.position;
	        pos.z = -30;
	        transform.position = pos;
		} else {
	        Vector3 pos = transform.position;
	        pos.z = -20000;
	        transform.position = pos;
		}
        Row = CellCode / 10;
        Column = CellCode % 10;
        renderer.material.SetTextureOffset("_MainTex", new Vector2(Column / 10, Row / 10));
        if (Gadget.poti[narabi] == 99) {
            Vector3 scale = mytransform.localScale;
            scale.x = Random.Range(0.9F, 1.1F);
            scale.y = Random.Range(0.9F, 1.1F);
            mytransform.localScale = scale;
    	    renderer.material.color = new Color(1.0F, 1.0F, 1.0F, 1.0F);
        } else {
            Vector3 scale = mytransform.localScale;
            scale.x = 0.8F;
            scale.y = 0.8F;
            mytransform.localScale = scale;
    	    renderer.material.color = new Color(0.5F, 0.5F, 0.5F, 0.5F);
        }
		if (TapState > 1) TapState ++;
		if (TapState > 20) TapState = 0;
		if (TapState == 1) {
    		// Only codes below 75 can be placed; a higher code leaves the tap with no effect
    		// besides starting the cooldown.
    		if (CellCode < 75) {
                SlotIndex = 0;
                deru = 0;
    			// deru stops the loop after the first free slot. monoretu stores the slot plus
    			// one, so slot 3 becomes 4, which is the value TileRemover matches later.
    			for (; SlotIndex < 7; SlotIndex++) { if (Gadget.mojiset[SlotIndex] == 99 && deru == 0 && Gadget.poti[narabi] == 99) {
                     Gadget.mojiset[SlotIndex] = CellCode;
                     Gadget.poti[narabi] = CellCode;
                     Gadget.monoretu[narabi] = SlotIndex + 1;
                     if (SlotIndex == 6) Gadget.PrevSelection = narabi;
                     deru = 1;
                     SpawnEffect();
                }
                }
                // A normal fill has already changed this tile's poti from 99, so this block runs
                // only when no slot was free for it.
                if (Gadget.mojiset[0] != 99 && Gadget.mojiset[1] != 99 && Gadget.mojiset[2] != 99 && Gadget.mojiset[3] != 99 && Gadget.mojiset[4] != 99 && Gadget.mojiset[5] != 99 && Gadget.mojiset[6] != 99 && Gadget.poti[narabi] == 99) {
                 Gadget.mojiset[6] = CellCode;
                 // The tile that last filled slot 6 gets poti 99 again, and every monoretu mark of
                 // 7 is cleared before this tile takes 7.
                 Gadget.poti[Gadget.PrevSelection] = 99;
                 Gadget.poti[narabi] = 6;
                SlotIndex = 0;
                for (; SlotIndex < 40; SlotIndex++) {
                if (Gadget.monoretu[SlotIndex] == 7) Gadget.monoretu[SlotIndex] = 0;}
                 Gadget.monoretu[narabi] = 7;
                 Gadget.PrevSelection = narabi;
                 Gadget.RestFlag = 0;
                 SpawnEffect();
                }
            }
			TapState = 2;
		}
        if (0 < Input.touchCount) {            
            if (Input.GetTouch(0).phase == TouchPhase.Moved && gameObject == Gadget.selectedGameObject && TapState == 0) {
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
