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
        int num = 0;
        Vector3 vector = transform.position;
        float z;
        vector.z = z = num;
        transform.position = vector;
        int num2 = -1;
        Vector3 vector2 = transform.localScale;
        float y;
        vector2.y = y = num2;
        transform.localScale = vector2;
        int num3 = -1;
        Vector3 vector3 = transform.localScale;
        float x;
        vector3.x = x = num3;
        transform.localScale = vector3;
    }

    public virtual void Update()
    {
        this.TileRow = TileNumber / 10;
        this.TileColumn = TileNumber % 10;
        renderer.material.SetTextureOffset("_MainTex", new Vector2(TileColumn / 10, TileRow / 10));
    }
    public float TileRow;
    public float TileColumn;
    public int TileNumber;
}
