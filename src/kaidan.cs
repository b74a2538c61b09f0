using UnityEngine;

[System.Serializable]
public class kaidan : MonoBehaviour 
{
	public int ScreenCenterX;
	public int ScreenOffsetY;
	public int nagare;
	public void Start ()
	{
		int cc = ( -50 );
		Vector3 _tmp0 = transform.position;
		_tmp0.z = cc;
		transform.position = _tmp0;
		nagare = 0;
	}
	
	public void Update ()
	{
		ScreenCenterX = Screen.width / 2;
		ScreenOffsetY = Screen.height / 2 - 200;
		Vector3 cc = Camera.main.WorldToScreenPoint( transform.position );
		Vector3 pos = new Vector3( ( float )ScreenCenterX, ( float )ScreenOffsetY, ( float ) 10 );
		Vector2 tt = ( Vector2 ) Camera.main.ScreenToWorldPoint( pos );
		if ( Gadget.komando == 1 )
		{
			float _tmp0 = tt.x;
			Vector3 _tmp1 = transform.position;
			_tmp1.x = _tmp0;
			transform.position = _tmp1;
			float _tmp2 = tt.y;
			Vector3 _tmp3 = transform.position;
			_tmp3.y = _tmp2;
			transform.position = _tmp3;
		}
		if ( Gadget.komando == 0 )
		{
			int _tmp4 = ( -100 );
			Vector3 _tmp5 = transform.position;
			_tmp5.x = _tmp4;
			transform.position = _tmp5;
			int _tmp6 = ( -100 );
			Vector3 _tmp7 = transform.position;
			_tmp7.y = _tmp6;
			transform.position = _tmp7;
		}
	}
}
