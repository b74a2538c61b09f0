/*
 * Turns a placed tile into a tappable button that feeds shared counters. Start derives a cell code
 * from the z position. Each Update picks the texture cell from that code. A touch or click on the
 * selected tile plays a sound and sets TapState to 1, which the next Update applies to pointa
 * before a cooldown.
 */
using UnityEngine;

public class Fingertip : MonoBehaviour
{
    public int TapState;
    public float Tint = 1.0F;
    public int PulseCount = 1;
    public int IsInFrame = 1;
    public float hankei = 1;
    public float Row = 0.1F;
    public float Column = 0.1F;
    public int CellCode;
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
        obj = (GameObject)Instantiate(obj, new Vector3(transform.position.x, transform.position.y, 5.0F), Quaternion.identity);
    }
    
    public void Start()
    {
        // Read before the y scale is overwritten with -1, so hankei keeps half the placed height;
        // CellCode is likewise taken from z before z is zeroed.
        hankei = transform.localScale.y/2;
        CellCode = (int)transform.position.z;
        Vector3 pos = transform.position;
        pos.z = 0;
        transform.position = pos;
        Vector3 scale = transform.localScale;
        scale.y = -1;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.x = -1;
        transform.localScale = scale;
        if (CellCode == 36) {
            pos = transform.position;
            pos.x = -100;
            transform.position = pos;
            CellCode = -100;
        }
        if (CellCode == 38) {
            pos = transform.position;
            pos.x = -100;
            transform.position = pos;
            CellCode = -100;
        }
        if (CellCode == 49) {
            pos = transform.position;
            pos.x = -100;
            transform.position = pos;
            CellCode = -100;
        }
        if (gameObject.name != "waku") IsInFrame = 0;
        else IsInFrame = 1;
    }

    public void Update()
    {
        if (IsInFrame == 0 && Gadget.bamen == 2) Destroy (gameObject);
        // Integer division happens first: code 47 gives Row 4 and Column 7, so the offset is (0.7,
        // 0.4) on a 10 by 10 sheet.
        Row = CellCode / 10;
        Column = CellCode % 10;
        renderer.material.SetTextureOffset("_MainTex", new Vector2(Column / 10, Row / 10));
		// After a tap is handled, TapState is 2 and climbs each frame until it passes 20 and
		// resets to 0; new taps are only accepted at 0.
		if (TapState > 1) TapState ++;
		if (TapState > 20) TapState = 0;
        if (TapState == 1) {
			// pointa.pointo stays within 0 to 7: codes below 75 raise it to at most 7, code 75
			// lowers it to no less than 0, and code 76 raises it only from 1 through 6.
			if (CellCode < 75) {
		        if (pointa.pointo < 7) pointa.pointo ++;
		        pointa.hamaru = pointa.pointo;
		        pointa.erabu = CellCode;
			}
			if (CellCode == 75) {
				pointa.hamaru = pointa.pointo;
				pointa.erabu = 99;
				if (pointa.pointo > 0) pointa.pointo --;
			}
			if (CellCode == 76 && pointa.pointo > 0 && pointa.pointo < 7) pointa.pointo ++;
            SpawnEffect();
			TapState = 2;
        }
        if (0 < Input.touchCount) {            
            if (Input.GetTouch(0).phase == TouchPhase.Moved && gameObject == Gadget.selectedGameObject && TapState == 0) {
                rigidbody.isKinematic = false;
                PlaySound();
				TapState = 1;
            }
            if (Input.GetTouch(0).phase == TouchPhase.Began && gameObject == Gadget.selectedGameObject && TapState == 0) {
                PlaySound();
				TapState = 1;
            }
        }
        if (gameObject == Gadget.selectedGameObject) {
            if (Input.GetMouseButtonDown(0) && TapState == 0) {
                PlaySound();
				TapState = 1;
            }
        }
    }
}
