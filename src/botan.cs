/*
 * Draws a fixed set of labelled buttons with the assigned skin on each GUI pass: five in a column
 * near the right edge and three at the top-left corner.
 */
using System;
using UnityEngine;

[Serializable]
public class botan : MonoBehaviour
{
    public botan()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        GUI.skin = mainmenuSkin;
        // Screen sizes are reread on every pass, so the layout follows window resizes.
        ScreenWidth = Screen.width;
        tate = Screen.height;
        // Integer division runs before the multiplication. At 1280 by 720, the column sits at x
        // 1152 and the rows at y 120, 240, 360, 480 and 600.
        if (GUI.Button(new Rect(ScreenWidth / 10 * 9, tate / 6 * 1, 64, 64), "あ")) {
        }
        if (GUI.Button(new Rect(ScreenWidth / 10 * 9, tate / 6 * 2, 64, 64), "い")) {
        }
        if (GUI.Button(new Rect(ScreenWidth / 10 * 9, tate / 6 * 3, 64, 64), "う")) {
        }
        if (GUI.Button(new Rect(ScreenWidth / 10 * 9, tate / 6 * 4, 64, 64), "え")) {
        }
        if (GUI.Button(new Rect(ScreenWidth / 10 * 9, tate / 6 * 5, 64, 64), "お")) {
        }
        // These three buttons share the same rect at the origin, so they draw in the same place.
        if (GUI.Button(new Rect(0, 0, 64, 64), "か")) {
        }
        if (GUI.Button(new Rect(0, 0, 64, 64), "き")) {
        }
        if (GUI.Button(new Rect(0, 0, 64, 64), "く")) {
        }
    }
    public GUISkin mainmenuSkin;
    public int ScreenWidth;
    public int tate;
    public int BackupWidth;
    public int tate2;
}
