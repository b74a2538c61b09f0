using UnityEngine;

public class yuragi : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	// Every frame, x and y scale are set independently to random values between 1.2 and 1.5.
	Vector3 nm = transform.localScale;
	nm.x = Random.Range(1.2f,1.5f);
	transform.localScale = nm;
	Vector3 ym = transform.localScale;
	ym.y = Random.Range(1.2f,1.5f);
	transform.localScale = ym;
	}
}
