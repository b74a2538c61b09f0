/*
 * Picks a random digit in Start and flips the tile on both axes. Each frame, it moves the
 * material's texture offset to that digit's cell in a ten-column sheet.
 */
using System;
using UnityEngine;

[Serializable]
public class DigitTile : MonoBehaviour
{
    public DigitTile()
    {
        TileRow = 0.1f;
        TileColumn = 0.1f;
    }

    public virtual void Start()
    {
        this.TileNumber = UnityEngine.Random.Range(0, 10);
        Vector3 vector = transform.position;
        vector.z = 0;
        transform.position = vector;
        Vector3 vector2 = transform.localScale;
        vector2.y = -1;
        transform.localScale = vector2;
        Vector3 vector3 = transform.localScale;
        vector3.x = -1;
        transform.localScale = vector3;
    }

    public virtual void Update()
    {
        // Integer division and remainder split TileNumber into a row and a column. Range(0, 10)
        // excludes 10, so the row stays 0 unless TileNumber is changed later: 7 gives offset (0.7,
        // 0), and 23 would give (0.3, 0.2).
        this.TileRow = TileNumber / 10;
        this.TileColumn = TileNumber % 10;
        renderer.material.SetTextureOffset("_MainTex", new Vector2(TileColumn / 10, TileRow / 10));
    }
    public float TileRow;
    public float TileColumn;
    public int TileNumber;
}
