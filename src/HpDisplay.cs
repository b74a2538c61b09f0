/*
 * Each physics step reads one hit-point value, takes a single decimal digit of it and shifts this
 * object's material texture offset to the matching cell of a 4-column grid. The dare field picks
 * the value and keta picks the digit, so several of these components together can show a number
 * one digit each. FixedUpdate works in three stages: it sets dareno from Gadget, sets kazu from
 * dareno, then sets the offset from kazu.
 */
using System;
using UnityEngine;
using Boo.Lang;
[System.SerializableAttribute()]
public class HpDisplay : MonoBehaviour
{
    /// <summary>
    /// 0 reads Gadget.HitPoints and 1 to 4 read that index of Gadget.EnemyHitPoints; any other
    /// value leaves dareno at its last value.
    /// </summary>
    public int dare;
    private int dareno;
    private int kazu;
    /// <summary>
    /// 0 gives the ones digit, 1 the tens and 2 the hundreds; any other value leaves kazu
    /// unchanged.
    /// </summary>
    public int keta;
    private int hidari;
    private int naka;
    private int migi;
    public HpDisplay()
    {
    }
    public virtual void Start()
    {
        return;
    }
    public virtual void FixedUpdate()
    {
        if (dare == 0)
        {
            this.dareno = Gadget.HitPoints;
        }
        if (dare == 1)
        {
            this.dareno = Gadget.EnemyHitPoints[1];
        }
        if (dare == 2)
        {
            this.dareno = Gadget.EnemyHitPoints[2];
        }
        if (dare == 3)
        {
            this.dareno = Gadget.EnemyHitPoints[3];
        }
        if (dare == 4)
        {
            this.dareno = Gadget.EnemyHitPoints[4];
        }
        // For dareno 257, keta 0 gives 7, keta 1 gives 5 and keta 2 gives 2.
        if (keta == 0)
        {
            if (dareno > 9 && dareno < 100)
            {
                migi = dareno % 10;
            }
            if (dareno < 10)
            {
                migi = dareno;
            }
            if (dareno > 99)
            {
                migi = dareno % 100 % 10;
            }
            kazu = migi;
        }
        if (keta == 1)
        {
            // A value of 10 marks a position beyond the number's length, so 7 gives 10 for tens
            // and for hundreds.
            if (dareno < 10)
            {
                naka = 10;
            }
            if (dareno > 9 && dareno < 100)
            {
                naka = dareno / 10;
            }
            if (dareno > 99)
            {
                naka = dareno / 10 % 10;
            }
            kazu = naka;
        }
        if (keta == 2)
        {
            if (dareno < 100)
            {
                hidari = 10;
            }
            if (dareno > 99)
            {
                hidari = dareno / 100;
            }
            kazu = hidari;
        }
        // Cell x is (kazu % 4) * 0.25 and y is 0.75 - (kazu / 4) * 0.25, so 5 maps to (0.25, 0.5);
        // a kazu outside 0 to 10 keeps the previous offset.
        if (kazu == 0)
        {
            this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.75f));
        }
        if (kazu == 1)
        {
            this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.75f));
        }
        if (kazu == 2)
        {
            this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.75f));
        }
        if (kazu == 3)
        {
            this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.75f, 0.75f));
        }
        if (kazu == 4)
        {
            this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.5f));
        }
        if (kazu == 5)
        {
            this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.5f));
        }
        if (kazu == 6)
        {
            this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.5f));
        }
        if (kazu == 7)
        {
            this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.75f, 0.5f));
        }
        if (kazu == 8)
        {
            this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.25f));
        }
        if (kazu == 9)
        {
            this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.25f));
        }
        if (kazu == 10)
        {
            this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.25f));
        }
        return;
    }
}
