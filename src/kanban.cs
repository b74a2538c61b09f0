/*
 * While MainMenu.PageIndex is 1, this moves the object 0.1 units toward negative x on every
 * physics step.
 */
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
    	   Vector3 pos = transform.position;
    	   pos.x = pos.x - 0.1f;
  transform.position = pos;
   }


    }
}
