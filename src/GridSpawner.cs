using System;
using UnityEngine;

[Serializable]
public class GridSpawner : MonoBehaviour
{
    public GridSpawner()
    {
    }

    public virtual void SpawnGrid()
    {
        int num;
        num = default(int);
        float num2 = -3.5f;
        float num3 = 4.8f;
        float num4 = -0.2f;
        num = 0;
        for (; num < 77; num = num + 1) {
            GameObject gameObject = GameObject.Find("waku");
            if (num < 5) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(0 + num2, 0 - num + num3, (float)num), Quaternion.identity));
            }
            if (num > 4 && num < 10) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(1 + num2, -num + 5 + num3, (float)num), Quaternion.identity));
            }
            if (num > 9 && num < 15) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(2 + num2, -num + 10 + num3, (float)num), Quaternion.identity));
            }
            if (num > 14 && num < 20) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(3 + num2, -num + 15 + num3, (float)num), Quaternion.identity));
            }
            if (num > 19 && num < 25) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(4 + num2, -num + 20 + num3, (float)num), Quaternion.identity));
            }
            if (num > 24 && num < 30) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(5 + num2, -num + 25 + num3, (float)num), Quaternion.identity));
            }
            if (num > 29 && num < 35) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(6 + num2, -num + 30 + num3, (float)num), Quaternion.identity));
            }
            if (num > 34 && num < 40) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(7 + num2, -num + 35 + num3, (float)num), Quaternion.identity));
            }
            if (num > 39 && num < 45) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(0 + num2, 0 - num + 40 - 5 + num3 + num4, (float)num), Quaternion.identity));
            }
            if (num > 44 && num < 50) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(1 + num2, -num + 45 - 5 + num3 + num4, (float)num), Quaternion.identity));
            }
            if (num > 49 && num < 55) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(2 + num2, -num + 50 - 5 + num3 + num4, (float)num), Quaternion.identity));
            }
            if (num > 54 && num < 60) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(3 + num2, -num + 55 - 5 + num3 + num4, (float)num), Quaternion.identity));
            }
            if (num > 59 && num < 65) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(4 + num2, -num + 60 - 5 + num3 + num4, (float)num), Quaternion.identity));
            }
            if (num > 64 && num < 70) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(5 + num2, -num + 65 - 5 + num3 + num4, (float)num), Quaternion.identity));
            }
            if (num > 69 && num < 75) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(6 + num2, -num + 70 - 5 + num3 + num4, (float)num), Quaternion.identity));
            }
            if (num > 74 && num < 77) {
                gameObject = ((GameObject)Instantiate(gameObject, new Vector3(7 + num2, -num + 75 - 5 + num3 + num4, (float)num), Quaternion.identity));
            }
        }
    }

    public virtual void SpawnControllers()
    {
        GameObject gameObject = GameObject.Find("con");
        gameObject = ((GameObject)Instantiate(gameObject, new Vector3((float)-3, (float)-3, (float)0), Quaternion.identity));
        GameObject gameObject2 = GameObject.Find("con2");
        gameObject2 = ((GameObject)Instantiate(gameObject2, new Vector3((float)3, (float)-3, (float)0), Quaternion.identity));
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Gadget.bamen == 0) {
            SpawnControllers();
            Gadget.bamen = 2;
        }
        if (Gadget.bamen == 1) {
            SpawnGrid();
            Gadget.bamen = 3;
        }
    }
}
