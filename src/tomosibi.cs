using UnityEngine;

[System.Serializable]
public class tomosibi : MonoBehaviour
{
    public int FrameCount;
    public int IsHikari;

    public virtual void Start()
    {
        var baseZ = -20;
        var pos = transform.position;
        pos.z = baseZ;
        transform.position = pos;

        FrameCount = 0;
        if (gameObject.name != "hikari") IsHikari = 0; else IsHikari = 1;
    }

    public virtual void FixedUpdate()
    {
        FrameCount = FrameCount + 1;
        if (IsHikari == 0 && FrameCount > 2)
        {
            Destroy(gameObject);
        }
    }
}
