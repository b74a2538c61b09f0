using UnityEngine;

[System.Serializable]
public class kabe_ataru : MonoBehaviour {
	// Use this for initialization
        public void Start () {
	}
	
	// Update is called once per frame
        public void Update () {
		
	}
	
        public void OnTriggerStay (Collider collider) {
		
	}
}
