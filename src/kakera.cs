/*
 * Picks a random tile number on Start and each frame offsets the main texture by that number's
 * decimal digits in tenths. When a collider carrying pyidou stays in the trigger, the number goes
 * into the first Gadget.aitm slot equal to 99. FixedUpdate then plays koukaon and destroys the
 * object.
 */
using UnityEngine;

[System.Serializable]
public class kakera : MonoBehaviour 
{
	public float TensDigit;
	public float OnesDigit;
	public int TileIndex;
	public int Category;
	public int owari;
	public AudioClip koukaon;
	public kakera ()
	{
		TensDigit = 0.1F;
		OnesDigit = 0.1F;
	}
	
	public void PlaySound ()
	{
		if ( koukaon )
		{
			GetComponent<AudioSource>().clip = koukaon;
			GetComponent<AudioSource> ().Play();
		}
	}
	
	public void Start ()
	{
		owari = 0;
		// Integer Random.Range excludes its max, so Category is 0 to 4. Only 1 and 3 change
		// TileIndex's range, and 36, 38 and 49 are redrawn from 0 to 4.
		Category = Random.Range(0, 5);
		TileIndex = Random.Range(0, 50);
		if ( Category == 1 ) TileIndex = Random.Range(0, 75);
		if ( Category == 3 ) TileIndex = Random.Range(0, 40);
		if ( TileIndex == 36 ) TileIndex = Random.Range(0, 5);
		if ( TileIndex == 38 ) TileIndex = Random.Range(0, 5);
		if ( TileIndex == 49 ) TileIndex = Random.Range(0, 5);
	}
	
	public void FixedUpdate ()
	{
		if ( owari > 0 )
			owari++;
		if ( owari == 2 )
			PlaySound();
		if ( owari > 10 )
			Object.Destroy( this.gameObject );
	}
	
	public void Update ()
	{
		TensDigit = TileIndex / 10;
		OnesDigit = TileIndex % 10;
		GetComponent<Renderer> ().material.SetTextureOffset( "_MainTex", new Vector2( OnesDigit / 10, TensDigit / 10 ) );
	}
	
	public void OnTriggerStay ( Collider collider ) 
	{
		pyidou karada = ( pyidou ) collider.GetComponent( typeof( pyidou ) );
		if ( karada == null ) return;
		if ( owari == 0 )
		{
			// Category is reused as the loop counter, overwriting its Start value. The owari test
			// stops further writes after the first match.
			for ( Category = 0; Category < 32; Category++ )
			if ( Gadget.aitm[Category] == 99 && owari == 0 )
			{
				Gadget.aitm[Category] = TileIndex;
				owari = 1;
			}
		}
	}
}
