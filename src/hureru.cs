using UnityEngine;

[System.Serializable]
public class hureru : MonoBehaviour {
	public int EnemyDirection;

	// Use this for initialization
        public void Start () {
	}
	
	// Update is called once per frame
        public void Update () {
	}
        public void OnTriggerEnter(Collider collider) {
            EnemyBehaviour kantiugoki = (EnemyBehaviour) collider.GetComponent(typeof(EnemyBehaviour));
            if (kantiugoki == null) return;
            Gadget.tekinomuki = EnemyDirection;
	}
}
