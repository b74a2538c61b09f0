/*
 * Drives a short flickering rise for copies of a template object. The object named exactly
 * "aketakagi" stays inert, while each copy jitters its scale, tints itself randomly, rises and
 * then destroys itself after 40 physics steps, resetting Gadget.bamen to 0. The negative y scale
 * flips the sprite vertically.
 */
using UnityEngine;

[System.Serializable]
public class aketakagi : MonoBehaviour
{
	
	public float OffsetX;
	public float OffsetY;
	public int FrameCount;
	public float ColorRed = 1.0f;
	public float ColorGreen = 1.0f;
	public float ColorBlue = 1.0f;
	public float ColorAlpha = 1.0f;
	public int NameMatch;


	public void Start() {
		// Instantiate appends "(Clone)" to names, so only the scene template gets 1 and never
		// animates.
		if (gameObject.name != "aketakagi"){
			NameMatch=0;
		}else{
			NameMatch=1;
		}

		FrameCount=0;

		ColorRed = 1.0f;
		Vector3 scale = transform.localScale;
		scale.x = 2.8f;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.y = -2.8f;
		transform.localScale = scale;
		
	}

	public void FixedUpdate(){
		if (NameMatch == 0){
			OffsetX = Random.Range(-0.6f, 0.6f);
			OffsetY = Random.Range(-0.6f, 0.6f);
			Vector3 scale = transform.localScale;
			scale.x = 2.8f + OffsetX;
			transform.localScale = scale;
			scale = transform.localScale;
			scale.y = -2.8f + OffsetY;
			transform.localScale = scale;

			
			// Incremented before the checks, so tinting and the slow rise cover steps 1 to 19, and
			// the fast rise covers steps 20 to 39.
			FrameCount++;
			
			if (FrameCount < 20){
				ColorRed = Random.Range(0.3f, 1.0f);
				ColorGreen = Random.Range(0.3f, 1.0f);
				ColorBlue = Random.Range(0.3f, 1.0f);
				ColorAlpha = Random.Range(0.3f, 1.0f);
				renderer.material.color = new Color(ColorRed, ColorGreen, ColorBlue, ColorAlpha);
			}

			Vector3 pos;
			if (FrameCount < 20){
				pos = transform.position;
				pos.y = pos.y + 0.01f;
				transform.position = pos;
			}
			if (FrameCount > 19 && FrameCount < 40){
				pos = transform.position;
				pos.y = pos.y + 0.05f;
				transform.position = pos;
			}
			
			// Destroy is deferred to the end of the frame, so the z reset below still runs on the
			// final step.
			if (FrameCount > 39 && NameMatch == 0){
				Destroy(gameObject);
				Gadget.bamen = 0;
			}
			
			pos = transform.position;
			pos.z = -10;
			transform.position = pos;

		}
	}
}
