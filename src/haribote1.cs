/*
 * Each fixed step, sets a black overlay's colour and position from Gadget.bamen and
 * Gadget.mojiset[0]. The overlay is fully opaque for bamen 5, 1 or 3 and transparent at 999.
 * Otherwise it fades in toward 0.8 alpha, and it is moved to the origin or off to x = -500.
 */
using UnityEngine;

[System.Serializable]
public class haribote1 : MonoBehaviour {

public float FadeAlpha;
    public haribote1() {
    }
    public void Start() {
        }

	
	// Update is called once per frame
        public void FixedUpdate () {


if(Gadget.bamen==5||Gadget.bamen==1||Gadget.bamen==3){renderer.material.color = new Color(0f, 0f, 0f, 1f);}else{

			if(Gadget.bamen==0){
			if(Gadget.mojiset[0] == 99){FadeAlpha=0f;}}
			// && binds tighter than ||, so alpha grows by 0.05 per step while below 0.8, except
			// when bamen is 0 and mojiset[0] is 99; starting from 0, it stops near 0.8 after 16
			// steps.
			if(Gadget.bamen!=0 && FadeAlpha < 0.8f || Gadget.bamen==0 && Gadget.mojiset[0] != 99 && FadeAlpha < 0.8f){FadeAlpha = FadeAlpha + 0.05f;}


				renderer.material.color = new Color(0f, 0f, 0f, FadeAlpha);

				}

			// The value 999 falls into the else branch above, so this overrides the colour already
			// set in the same step.
			if(Gadget.bamen==999){
				renderer.material.color = new Color(0f, 0f, 0f, 0f);

			
				}

			if(Gadget.mojiset[0] != 99 || Gadget.bamen==2 || Gadget.bamen==5 || Gadget.bamen==1 || Gadget.bamen==3 || Gadget.bamen==999 || Gadget.bamen==5000 || Gadget.bamen==5001 || Gadget.bamen==4000 || Gadget.bamen==4001 || Gadget.bamen==599){
			
			Vector3 pos = transform.position;
			pos.x=0;
			transform.position = pos;

			pos = transform.position;
			pos.y=0;
			transform.position = pos;



			}else{

                        Vector3 pos = transform.position;
                        pos.x = -500;
                        transform.position = pos;
                        }


	}
}
