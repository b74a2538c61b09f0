/*
 * Every physics step this sets the local x and y scale to random values from Random.Range(-0.9,
 * -1.1), mirroring the object on both axes. While Gadget.noroi is 12, it also pins the object to
 * myitigime's target point, 0.3 higher, at z 0.
 */
using UnityEngine;

[System.Serializable]
public class RandomScaleJitter2 : MonoBehaviour {

    public RandomScaleJitter2() {
    }
public float RandomOffset;
    public virtual void Start() {

    }



    public virtual void FixedUpdate() {

RandomOffset = Random.Range(-1f, 1f);
if(-1.8f < RandomOffset && RandomOffset <1.8f){
Vector3 b = transform.localScale;
b.x = Random.Range(-0.9f, -1.1f);
transform.localScale = b;

Vector3 d = transform.localScale;
d.y = Random.Range(-0.9f, -1.1f);
transform.localScale = d;

}
// This reuses the field as an x jitter of at most 0.02 units either way.
RandomOffset = Random.Range(-0.02f, 0.02f);

if(Gadget.noroi == 12){
Vector3 h = transform.position;
h.x = myitigime.TargetX + RandomOffset;
transform.position = h;

Vector3 y = transform.position;
y.y = myitigime.TargetY + 0.3f;
transform.position = y;

	Vector3 z = transform.position;
	z.z = 0;
	transform.position = z;
	}

    }
}
