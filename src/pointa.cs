/*
 * Each frame, picks one cell of a 10-by-10 texture atlas from TileIndex. It then moves the object
 * along x according to the shared mode value Gadget.bamen, with the static pointo choosing the
 * column in mode 3.
 */
using UnityEngine;
using Color = UnityEngine.Color;
using System;
using Object = UnityEngine.Object;

[System.Serializable]
public class pointa : MonoBehaviour {
	[System.NonSerialized]
	public static int hamaru ;
	[System.NonSerialized]
	public static int pointo ;
	[System.NonSerialized]
	public static int erabu ;
	public int LaneIndex ;
	public float Row  = 0.1f;
	public float Column  = 0.1f;
	public int TileIndex  = 0;
	public virtual  void  Start (){
	}
	public virtual  void  Update (){
		// TileIndex / 10 is integer division done before the float conversion, so TileIndex 23
		// gives Row 2 and Column 3, and the texture offset is (0.3, 0.2).
		Row = TileIndex / 10;
		Column = TileIndex % 10;
		renderer.material.SetTextureOffset("_MainTex",new Vector2(Column / 10,Row / 10));
		// Only x changes here; y and z are kept.
		if(Gadget.bamen==2){
			Vector3 pos= transform.position;
			pos.x = -100;
			transform.position = pos;
		}
		if(Gadget.bamen==3){
			// pointo values 0 to 6 give x = pointo - 3.5 (for example, 4 gives 0.5). Values with
			// no matching branch leave x unchanged.
			if(pointo==0)
			{
				Vector3 pos= transform.position;
				pos.x = -3.5f;
				transform.position = pos;
			}
			if(pointo==1)
			{
				Vector3 pos = transform.position;
				pos.x = -2.5f;
				transform.position = pos;
			}
			if(pointo==2)
			{
				Vector3 pos = transform.position;
				pos.x = -1.5f;
				transform.position = pos;
			}
			if(pointo==3)
			{
				Vector3 pos = transform.position;
				pos.x = -0.5f;
				transform.position = pos;
			}
			if(pointo==4)
			{
				Vector3 pos = transform.position;
				pos.x = 0.5f;
				transform.position = pos;
			}
			if(pointo==5)
			{
				Vector3 pos = transform.position;
				pos.x = 1.5f;
				transform.position = pos;
			}
			if(pointo==6)
			{
				Vector3 pos = transform.position;
				pos.x = 2.5f;
				transform.position = pos;
			}
				if(pointo==7)
			{
				Vector3 pos = transform.position;
				pos.x = 2.5f;
				transform.position = pos;
			}
				if(pointo==8)
			{
				Vector3 pos = transform.position;
				pos.x = 2.5f;
				transform.position = pos;
			}
		}
	}
	
}
