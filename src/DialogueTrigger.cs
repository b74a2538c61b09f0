/*
 * Animates a character sprite and hands its four text lines and Portrait to serihu when a pyidou
 * collider enters its trigger. Start records whether this object is a clone of nonp11 or of
 * nonp12. For a nonp11 clone, FixedUpdate replaces it with an instance of "nonp12" once
 * Gadget.EventState2 is 1. Each step it also sets depth from myitigime.TargetY and picks a
 * sprite-sheet cell from a three-frame cycle and myitigime's position. Gadget.komando2 works as a
 * shared slot: a trigger claims it only while it is 0 and releases it only if it still holds this
 * DialogueId.
 */
using UnityEngine;

[System.Serializable]
public class DialogueTrigger : MonoBehaviour 
{
	public int FacingX;
	public int uesita;
	public int sayonara;
	public int DialogueId;
	public int gool;
	public int IsNonp11;
	public int IsNonp12;
	private int akeru;
	public string kotoba;
	public string kotoba2;
	public string kotoba3;
	public string kotoba4;
	public int Portrait;
	public int FrameCounter;
	public int FrameIndex;
	private float tate;
	private float yoko;
	public DialogueTrigger ()
	{
		kotoba = string.Empty;
		kotoba2 = string.Empty;
		kotoba3 = string.Empty;
		kotoba4 = string.Empty;
	}
	
	public void Duplicate ()
	{
		GameObject nonp12 = GameObject.Find( "nonp12" );
		nonp12 = ( GameObject ) Object.Instantiate( nonp12, new Vector3( this.transform.position.x, this.transform.position.y, 0 ), Quaternion.identity );
	}
	
	public void Start ()
	{
		if ( this.gameObject.name == "nonp11(Clone)" )
		{
			IsNonp11 = 1;
		}
		else
		{
			IsNonp11 = 2;
		}
		if ( this.gameObject.name == "nonp12(Clone)" )
		{
			IsNonp12 = 1;
		}
		else
		{
			IsNonp12 = 2;
		}
	}
	
	public void FixedUpdate ()
	{
		// Setting EventState2 to 2 first stops any other nonp11 clone from also being swapped.
		if ( IsNonp11 == 1 && Gadget.EventState2 == 1 )
		{
			Gadget.EventState2 = 2;
			Duplicate();
			Object.Destroy( this.gameObject );
		}
		// Below TargetY the object gets z -1, otherwise z 0.
		if ( !( myitigime.TargetY <= this.transform.position.y ) )
		{
			Vector3 pos = transform.position;
			pos.z = -1;
			transform.position = pos;
		}
		else
		{
			Vector3 pos = transform.position;
			pos.z = 0;
			transform.position = pos;
		}
		// The frame advances after 46 steps, cycling 0,1,2, which maps to horizontal texture
		// offsets 0, 0.25 and 0.5.
		FrameCounter++;
		if ( FrameCounter > 45 )
		{
			FrameCounter = 0;
			FrameIndex++;
			if ( FrameIndex > 2 )
				FrameIndex = 0;
		}
		if ( FrameIndex == 0 ) tate = 0;
		if ( FrameIndex == 1 ) tate = 0.25F;
		if ( FrameIndex == 2 ) tate = 0.5F;
		FacingX = 0;
		uesita = 0;
		// uesita is -1 when myitigime is more than 0.9 below, 1 when more than 0.9 above, else 0.
		if ( !( myitigime.PositionY >= this.transform.position.y - 0.9F ) ) uesita = -1;
		if ( !( myitigime.PositionY - 0.9F <= this.transform.position.y ) ) uesita = 1;
		// The horizontal dead zone is 0.8 when uesita is -1 and 0.5 when it is 0. When uesita is
		// 1, FacingX stays 0.
		if ( uesita == -1 )
		{
			if ( !( myitigime.PositionX >= this.transform.position.x - 0.8F ) ) FacingX = -1;
			if ( !( myitigime.PositionX - 0.8F <= this.transform.position.x ) ) FacingX = 1;
		}
		if ( uesita == 0 )
		{
			if ( !( myitigime.PositionX >= this.transform.position.x - 0.5F ) ) FacingX = -1;
			if ( !( myitigime.PositionX - 0.5F <= this.transform.position.x ) ) FacingX = 1;
		}
		if ( FacingX == -1 ) GetComponent<Renderer> ().material.SetTextureOffset( "_MainTex", new Vector2( tate, 0.25F ) );
		if ( FacingX == 1 ) GetComponent<Renderer> ().material.SetTextureOffset( "_MainTex", new Vector2( tate, 0.5F ) );
		if ( FacingX == 0 ) GetComponent<Renderer> ().material.SetTextureOffset( "_MainTex", new Vector2( tate, 0.75F ) );
		// Runs last, so uesita 1 overrides the row chosen by FacingX with row 0.
		if ( uesita == 1 ) GetComponent<Renderer> ().material.SetTextureOffset( "_MainTex", new Vector2( tate, 0 ) );
	}
	
	public void OnTriggerEnter ( Collider collider ) 
	{
		pyidou karada = ( pyidou ) collider.GetComponent( typeof( pyidou ) );
		if ( karada == null ) return;
		if ( Gadget.komando2 == 0 )
		{
			// When gool is 1, entering also saves gamedata3 as 1.
			if ( gool == 1 ) PlayerPrefs.SetInt( "gamedata3", 1 );
			Gadget.komando2 = DialogueId;
			serihu.Text1 = kotoba;
			serihu.Text2 = kotoba2;
			serihu.Text3 = kotoba3;
			serihu.Text4 = kotoba4;
			serihu.tatie = Portrait;
		}
	}
	
	public void OnTriggerExit ( Collider collider ) 
	{
		pyidou karada = ( pyidou ) collider.GetComponent( typeof( pyidou ) );
		if ( karada == null ) return;
		if ( Gadget.komando2 == DialogueId ) Gadget.komando2 = 0;
	}
}
