/*
 * Each frame, shows the Gadget.mojiset entry at Index by shifting this texture to that code's
 * cell.
 */
using UnityEngine;

public class DigitDisplay : MonoBehaviour
{
    public float Row = 0.1F;
    public float Column = 0.1F;
    public int Index;
    public int CellCode;
    
    public void Start()
    {
    }
    
    public void Update()
    {
        CellCode = Gadget.mojiset[Index];
        // Integer division splits the code, so 47 gives Row 4, Column 7 and offset (0.7, 0.4).
        Row = CellCode/10;
        Column = CellCode %10;
        renderer.material.SetTextureOffset("_MainTex", new Vector2(Column/10, Row/10));
        
    }
}
