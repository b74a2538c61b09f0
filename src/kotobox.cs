/*
 * On every GUI pass, applies the assigned skin and stores the current screen width and height in
 * public fields.
 */
using UnityEngine;
using System;

[Serializable]
public class kotobox : MonoBehaviour {
    public GUISkin mainmenuSkin;
	public int ScreenWidth ,ScreenHeight,LoopCounter,Spacing = 55;

    public virtual void Start() {

    }



    public virtual void Update() {

    }


    public virtual void OnGUI() {
	GUI.skin = mainmenuSkin; 
      ScreenWidth = Screen.width;
        ScreenHeight = Screen.height;




LoopCounter = 0;
// LoopCounter always finishes at 8 after each pass.
while(LoopCounter < 8){

LoopCounter++;


}




    }
}
