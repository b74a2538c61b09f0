/*
 * Each frame sets this object's material from Gadget.yukasita, so the three assigned materials
 * follow that shared value.
 */
using UnityEngine;

[System.Serializable]
public class jimen : MonoBehaviour {
	public Material mate_no01 ;
	public Material mate_no02 ;
	public Material mate_no03 ;

	// Update is called once per frame
        public void Update () {
	
	// Values other than 0, 1 or 2 leave the last material in place.
	if(Gadget.yukasita==0){ renderer.material = mate_no01 ; }
		if(Gadget.yukasita==1){ renderer.material = mate_no02 ; }
		if(Gadget.yukasita==2){ renderer.material = mate_no03 ; }
	
	}
}
