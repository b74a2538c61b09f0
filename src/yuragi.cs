using UnityEngine;

public class yuragi : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
			float nx = Random.Range(1.2f,1.5f);
	Vector3 nm = transform.localScale;
	nm.x = nx;
	transform.localScale = nm;
	float ny = Random.Range(1.2f,1.5f);
	Vector3 ym = transform.localScale;
	ym.y = ny;
	transform.localScale = ym;
	}
}
