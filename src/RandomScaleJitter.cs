/*
 * Each frame sets the object's local X and Y scale to one shared random value, so it pulses while
 * Z keeps its scale.
 */
using UnityEngine;

[System.Serializable]
public class RandomScaleJitter : MonoBehaviour {
 public float ScaleJitterValue;
    public RandomScaleJitter() { ScaleJitterValue = 1.5f; }
        public void Start () {
        }

        // Update is called once per frame
        public void Update () {
	    // The constructor's 1.5 lasts only until the first frame; the range is absolute, not
	    // relative to the existing scale.
	    ScaleJitterValue= Random.Range(0.9f,1.1f);
	Vector3 scale = transform.localScale;
	scale.x = ScaleJitterValue;
	transform.localScale = scale;
	scale = transform.localScale;
	scale.y = ScaleJitterValue;
	transform.localScale = scale;

	}
}
