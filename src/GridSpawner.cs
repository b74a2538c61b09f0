/*
 * Spawns clones of scene objects based on a shared static value, Gadget.bamen. When it is 0, two
 * controller objects are cloned; when it is 1, 77 clones of "waku" are laid out in two blocks of
 * eight columns. Each branch then moves bamen to a different value, so each spawn runs once each
 * time bamen is set back to its trigger value.
 */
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
        // Cells are numbered by code. Within each block, the column is the code's offset divided
        // by 5 and the row is the remainder, so each column holds five cells stacked downward one
        // unit apart.
        int code;
        float left = -3.5f;
        float top = 4.8f;
        float gap = -0.2f;
        code = 0;
        // GameObject.Find only returns active objects, and clones are named with "(Clone)"
        // appended, so each pass finds the scene's original "waku" rather than the last copy.
        for (; code < 77; code = code + 1) {
            GameObject waku = GameObject.Find("waku");
            if (code < 5) {
                // The z value is set to the code itself, which gives every cell its own depth. For
                // example, code 12 falls in the third column at row 2 and lands at (-1.5, 2.8,
                // 12).
                waku = ((GameObject)Instantiate(waku, new Vector3(0 + left, 0 - code + top, code), Quaternion.identity));
            }
            if (code > 4 && code < 10) {
                waku = ((GameObject)Instantiate(waku, new Vector3(1 + left, -code + 5 + top, code), Quaternion.identity));
            }
            if (code > 9 && code < 15) {
                waku = ((GameObject)Instantiate(waku, new Vector3(2 + left, -code + 10 + top, code), Quaternion.identity));
            }
            if (code > 14 && code < 20) {
                waku = ((GameObject)Instantiate(waku, new Vector3(3 + left, -code + 15 + top, code), Quaternion.identity));
            }
            if (code > 19 && code < 25) {
                waku = ((GameObject)Instantiate(waku, new Vector3(4 + left, -code + 20 + top, code), Quaternion.identity));
            }
            if (code > 24 && code < 30) {
                waku = ((GameObject)Instantiate(waku, new Vector3(5 + left, -code + 25 + top, code), Quaternion.identity));
            }
            if (code > 29 && code < 35) {
                waku = ((GameObject)Instantiate(waku, new Vector3(6 + left, -code + 30 + top, code), Quaternion.identity));
            }
            if (code > 34 && code < 40) {
                waku = ((GameObject)Instantiate(waku, new Vector3(7 + left, -code + 35 + top, code), Quaternion.identity));
            }
            if (code > 39 && code < 45) {
                // Codes 40 to 76 form the lower block, shifted down five rows plus the 0.2 gap;
                // code 57 lands at (-0.5, -2.4, 57).
                waku = ((GameObject)Instantiate(waku, new Vector3(0 + left, 0 - code + 40 - 5 + top + gap, code), Quaternion.identity));
            }
            if (code > 44 && code < 50) {
                waku = ((GameObject)Instantiate(waku, new Vector3(1 + left, -code + 45 - 5 + top + gap, code), Quaternion.identity));
            }
            if (code > 49 && code < 55) {
                waku = ((GameObject)Instantiate(waku, new Vector3(2 + left, -code + 50 - 5 + top + gap, code), Quaternion.identity));
            }
            if (code > 54 && code < 60) {
                waku = ((GameObject)Instantiate(waku, new Vector3(3 + left, -code + 55 - 5 + top + gap, code), Quaternion.identity));
            }
            if (code > 59 && code < 65) {
                waku = ((GameObject)Instantiate(waku, new Vector3(4 + left, -code + 60 - 5 + top + gap, code), Quaternion.identity));
            }
            if (code > 64 && code < 70) {
                waku = ((GameObject)Instantiate(waku, new Vector3(5 + left, -code + 65 - 5 + top + gap, code), Quaternion.identity));
            }
            if (code > 69 && code < 75) {
                waku = ((GameObject)Instantiate(waku, new Vector3(6 + left, -code + 70 - 5 + top + gap, code), Quaternion.identity));
            }
            // The last column holds only codes 75 and 76, so the lower block has 37 cells compared
            // with the upper block's 40.
            if (code > 74 && code < 77) {
                waku = ((GameObject)Instantiate(waku, new Vector3(7 + left, -code + 75 - 5 + top + gap, code), Quaternion.identity));
            }
        }
    }

    public virtual void SpawnControllers()
    {
        GameObject con = GameObject.Find("con");
        // Each controller is a clone of a scene object found by name, placed at y = -3 on the left
        // and on the right.
        con = ((GameObject)Instantiate(con, new Vector3(-3, -3, 0), Quaternion.identity));
        GameObject con2 = GameObject.Find("con2");
        con2 = ((GameObject)Instantiate(con2, new Vector3(3, -3, 0), Quaternion.identity));
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Both checks run in the same frame, but once 0 becomes 2 the second check no longer
        // matches. Without these reassignments, the spawns would repeat every frame.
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
