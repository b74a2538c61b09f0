/*
 * At random intervals, switches a material's main texture between four fixed offsets that pick the
 * quarters of a texture halved on each axis.
 */
using UnityEngine;

[System.Serializable]
public class honoo : MonoBehaviour {
	public int FrameCounter;
	public int NextChangeFrame;
	public int ScrollDirection;
    public honoo() {
    }
    public void Start() {
            NextChangeFrame = 50;
        }

	
	// Update is called once per frame
        public void FixedUpdate () {

FrameCounter=FrameCounter+1;
// Integer Random.Range excludes its max, so the next wait is 0 to 99 steps and the index is 0 to
// 3; with Start's 50, the first switch comes on the 51st fixed step.
if(FrameCounter>NextChangeFrame){FrameCounter=0;NextChangeFrame=Random.Range(0, 100);ScrollDirection=Random.Range(0, 4);
}

if(ScrollDirection==0){renderer.material.SetTextureOffset ("_MainTex", new Vector2(0f, 0.5f));}
if(ScrollDirection==1){renderer.material.SetTextureOffset ("_MainTex", new Vector2(0f, 0f));}
if(ScrollDirection==2){renderer.material.SetTextureOffset ("_MainTex", new Vector2(0.5f, 0f));}
if(ScrollDirection==3){renderer.material.SetTextureOffset ("_MainTex", new Vector2(0.5f, 0.5f));}

	}
}
