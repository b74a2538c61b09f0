using UnityEngine;

[System.Serializable]
public class kanban : MonoBehaviour {

    public kanban() {
    }

    public virtual void Start() {

    }



    public virtual void Update() {


    }

    public virtual void FixedUpdate() {
    if(MainMenu.PageIndex == 1){
	   float a = transform.position.x - 0.1f;

    	   Vector3 b = transform.position;
    	   b.x = a;
  transform.position = b;
   }


    }
}
