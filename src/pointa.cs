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
		Row = TileIndex / 10;
		Column = TileIndex % 10;
		renderer.material.SetTextureOffset("_MainTex",new Vector2((float) Column / 10,(float) Row / 10));
		if(Gadget.bamen==2){
			int hiddenX= -100;
			Vector3 pos= transform.position;
			pos.x = hiddenX;
			transform.position = pos;
		}
		if(Gadget.bamen==3){
			if(pointo==0)
			{
				float posX= -3.5f;
				Vector3 pos= transform.position;
				pos.x = posX;
				transform.position = pos;
			}
			if(pointo==1)
			{
				float posX= -2.5f;
				Vector3 pos = transform.position;
				pos.x = posX;
				transform.position = pos;
			}
			if(pointo==2)
			{
				float posX= -1.5f;
				Vector3 pos = transform.position;
				pos.x = posX;
				transform.position = pos;
			}
			if(pointo==3)
			{
				float posX= -0.5f;
				Vector3 pos = transform.position;
				pos.x = posX;
				transform.position = pos;
			}
			if(pointo==4)
			{
				float posX= 0.5f;
				Vector3 pos = transform.position;
				pos.x = posX;
				transform.position = pos;
			}
			if(pointo==5)
			{
				float posX= 1.5f;
				Vector3 pos = transform.position;
				pos.x = posX;
				transform.position = pos;
			}
			if(pointo==6)
			{
				float posX= 2.5f;
				Vector3 pos = transform.position;
				pos.x = posX;
				transform.position = pos;
			}
				if(pointo==7)
			{
				float posX= 2.5f;
				Vector3 pos = transform.position;
				pos.x = posX;
				transform.position = pos;
			}
				if(pointo==8)
			{
				float posX= 2.5f;
				Vector3 pos = transform.position;
				pos.x = posX;
				transform.position = pos;
			}
		}
	}
	
}
