/*
 * When this object is the selected one and State is 0, a touch or click sets State to 1. The next
 * Update sets shared Gadget fields, plays the clip and clones the hikari object, then State counts
 * up as a cooldown.
 */
using UnityEngine;

[System.Serializable]
public class LightTouchTrigger : MonoBehaviour 
{
	public int State;
	public float Tint = 1;
	public int Level = 1;
	public int Step = 1;
	public int ExtraCount;
	public int ItemSnapshot;
	public int Pulses;
	public float hankei = 1;
	public float FadeSpeed = 0.1f;
	public float Threshold = 0.1f;
	public int Turns; 
	public int deru;
	public int narabi;
	public int potipoti;
	
	
	//蓄音スロット
	public AudioClip     koukaon;
	public AudioClip     koukaon2;

	
	
	
	public virtual void PlaySound ()  
    {
            if(koukaon)
            {
			audio.clip = koukaon;
			audio.Play();
			}		
	} 

	
	public virtual void Duplicate () 
	{
	 	GameObject hikari;//复制用IDのゲームオブジェクト
          	hikari = GameObject.Find("hikari");
          	// The clone keeps this object's x and y but takes a z of 30.
          	GameObject hikariclone = (GameObject)Instantiate(hikari, new Vector3(transform.position.x, transform.position.y, 30), Quaternion.identity);
        
	}
	
	
	#region cs中のUnity 事件函数
	public virtual void Start () 
	{
	}
	
	public virtual void Update () 
	{
		
		// This is read before this frame's trigger writes itembox, so it holds the earlier value.
		ItemSnapshot  = Gadget.itembox;
		
		// After the trigger, State goes 2, 3, up to 21, then resets to 0, so input is ignored for
		// about 19 frames.
		if(State > 1)
		State ++;
		if(State > 20)
		State = 0;
		if(State == 1)
		{
		Gadget.RestFlag = 30;
		Gadget.itembox = 1;
		PlaySound();
		Duplicate();
		State = 2;
		}
		
		
		if(Input.touchCount > 0)
		{
		    // Only a moving touch also turns off kinematic mode; Began and mouse clicks leave the
		    // body as it is.
		    if(Input.GetTouch(0).phase == TouchPhase.Moved)	
			  if(this.gameObject == Gadget.selectedGameObject  && State == 0)
			 {  rigidbody.isKinematic = false;
			    State = 1;
			 }
			           
	          if(Input.GetTouch(0).phase == TouchPhase.Began)
			 {   if(this.gameObject == Gadget.selectedGameObject  && State == 0)	 
			    State = 1;
			 }
			
			  
		}
		if(this.gameObject == Gadget.selectedGameObject)
		{
			if(Input.GetMouseButtonDown(0))	
			    if(State == 0)	
			    State = 1;
		}
	
		

	}

	
	public virtual void Main () 
	{
	}
	#endregion
}
