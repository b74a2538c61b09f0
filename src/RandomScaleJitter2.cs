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
float a = Random.Range(-0.9f, -1.1f);
Vector3 b = transform.localScale;
b.x = a;
transform.localScale = b;

float c = Random.Range(-0.9f, -1.1f);
Vector3 d = transform.localScale;
d.y = c;
transform.localScale = d;

}
RandomOffset = Random.Range(-0.02f, 0.02f);

if(Gadget.noroi == 12){
float hx = myitigime.TargetX + RandomOffset;
Vector3 h = transform.position;
h.x = hx;
transform.position = h;

float hy = myitigime.TargetY + 0.3f;
Vector3 y = transform.position;
y.y = hy;
transform.position = y;

int hz = 0 ;
	Vector3 z = transform.position;
	z.z = hz;
	transform.position = z;
	}

    }
}
