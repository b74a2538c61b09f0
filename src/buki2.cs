/*
 * Drives a sprite whose atlas cell and spin follow WeaponController.katati. The object named
 * exactly buki2 stays opaque. Any other instance, such as a copy made with Instantiate, fades by
 * 0.04 each physics step and is destroyed once alpha falls below 0.1, or whenever Gadget.TurnOrder
 * is 0. A counter toggles blinkPhase every 11 steps, so most katati values alternate between two
 * atlas rows. The chosen column, row and spin speed are applied at the end of each step, with
 * rotation only while Gadget.batorubamen is 3.
 */
using UnityEngine;

public class buki2 : MonoBehaviour
{
    public int itido;
    public float alpha;
    public float bukix;
    public float frameY;
    public int tickCounter;
    public int blinkPhase;
    public int mawaru;
    public int katati;
    public int matchesOwnName;

    /// <summary>
    /// Start sets alpha to 1 again. The other defaults give a first atlas offset of (0.1, 0.1) if
    /// katati matches none of the listed values.
    /// </summary>
    public buki2()
	{
		alpha = 1.0f;
		bukix = 1.0f;
		frameY = 1.0f;
		katati = 1;
	}

    public void Start()
    {
        alpha = 1;
        if (gameObject.name != "buki2")
        {
            matchesOwnName = 0;
        }
        else
        {
            matchesOwnName = 1;
        }
    }

    public void FixedUpdate()
    {
        if (matchesOwnName == 0)
        {
            // From 1.0 at 0.04 per step, alpha is about 0.08 after the 23rd step, which triggers
            // the destroy below. Destroy takes effect after the current step, so the rest of this
            // method still runs.
            alpha -= 0.04f;
            if (Gadget.TurnOrder == 0)
            {
                UnityEngine.Object.Destroy(gameObject);
            }
            if (alpha >= 0.1f)
            {
            }
            else
            {
                UnityEngine.Object.Destroy(gameObject);
            }
        }
        tickCounter++;
        // The counter resets once it reaches 11, so blinkPhase flips every 11 physics steps and a
        // full two-row cycle takes 22.
        if (tickCounter > 10)
        {
            tickCounter = 0;
            if (blinkPhase == 0)
            {
                blinkPhase = 1;
            }
            else
            {
                blinkPhase = 0;
            }
        }
        // All four channels take alpha, so colour and transparency fade together.
        renderer.material.color = new Color(alpha, alpha, alpha, alpha);
        // Each listed katati value fixes an atlas column bukix and, except for 8, a spin speed
        // mawaru. With 8, mawaru keeps whatever an earlier value left, and unlisted values such as
        // 0 change nothing.
        if (WeaponController.katati == 8)
        {
            bukix = 7.0f;
            if (blinkPhase == 0)
            {
                frameY = 9.0f;
            }
            else
            {
                frameY = 8.0f;
            }
        }
        if (WeaponController.katati == 1)
        {
            bukix = 0.0f;
            mawaru = 1;
            if (blinkPhase == 0)
            {
                frameY = 9.0f;
            }
            else
            {
                frameY = 8.0f;
            }
        }
        if (WeaponController.katati == 2)
        {
            bukix = 1.0f;
            mawaru = 20;
            if (blinkPhase == 0)
            {
                frameY = 9.0f;
            }
            else
            {
                frameY = 8.0f;
            }
        }
        if (WeaponController.katati == 3)
        {
            bukix = 2.0f;
            mawaru = 20;
            if (blinkPhase == 0)
            {
                frameY = 9.0f;
            }
            else
            {
                frameY = 8.0f;
            }
        }
        if (WeaponController.katati == 4)
        {
            bukix = 3.0f;
            mawaru = 20;
            if (blinkPhase == 0)
            {
                frameY = 9.0f;
            }
            else
            {
                frameY = 8.0f;
            }
        }
        if (WeaponController.katati == 5)
        {
            bukix = 4.0f;
            mawaru = 20;
            if (blinkPhase == 0)
            {
                frameY = 9.0f;
            }
            else
            {
                frameY = 8.0f;
            }
        }
        if (WeaponController.katati == 6)
        {
            bukix = 5.0f;
            mawaru = 20;
            if (blinkPhase == 0)
            {
                frameY = 9.0f;
            }
            else
            {
                frameY = 8.0f;
            }
        }
        if (WeaponController.katati == 7)
        {
            bukix = 6.0f;
            mawaru = 20;
            if (blinkPhase == 0)
            {
                frameY = 9.0f;
            }
            else
            {
                frameY = 8.0f;
            }
        }
        if (WeaponController.katati == 9)
        {
            bukix = 2.0f;
            mawaru = 1;
            if (blinkPhase == 0)
            {
                frameY = 7.0f;
            }
            else
            {
                frameY = 6.0f;
            }
        }
        if (WeaponController.katati == 10)
        {
            bukix = 3.0f;
            mawaru = 1;
            if (blinkPhase == 0)
            {
                frameY = 7.0f;
            }
            else
            {
                frameY = 6.0f;
            }
        }
        if (WeaponController.katati == 11)
        {
            bukix = 4.0f;
            mawaru = 10;
            if (blinkPhase == 0)
            {
                frameY = 7.0f;
            }
            else
            {
                frameY = 6.0f;
            }
        }
        if (WeaponController.katati == 12)
        {
            bukix = 5.0f;
            mawaru = 1;
            if (blinkPhase == 0)
            {
                frameY = 7.0f;
            }
            else
            {
                frameY = 6.0f;
            }
        }
        if (WeaponController.katati == 13)
        {
            bukix = 4.0f;
            mawaru = 10;
            if (blinkPhase == 0)
            {
                frameY = 7.0f;
            }
            else
            {
                frameY = 6.0f;
            }
        }
        // Value 14 uses a single row, so it does not blink.
        if (WeaponController.katati == 14)
        {
            bukix = 0.0f;
            mawaru = 10;
            frameY = 7.0f;
        }
        if (WeaponController.katati == 15)
        {
            bukix = 2.0f;
            mawaru = 1;
            if (blinkPhase == 0)
            {
                frameY = 5.0f;
            }
            else
            {
                frameY = 4.0f;
            }
        }
        if (WeaponController.katati == 16)
        {
            bukix = 6.0f;
            mawaru = 20;
            if (blinkPhase == 0)
            {
                frameY = 9.0f;
            }
            else
            {
                frameY = 8.0f;
            }
        }
        // Dividing by 10 treats the texture as a 10 by 10 grid; for example, katati 3 in phase 0
        // gives offset (0.2, 0.9).
        renderer.material.SetTextureOffset("_MainTex", new Vector2(bukix / 10, frameY / 10));
        if (Gadget.batorubamen == 3)
        {
            // mawaru is degrees per physics step about z, so 20 spins faster than 10 or 1.
            transform.Rotate(0, 0, mawaru);
        }
    }
}
