/*
 * Moves a spinning projectile toward one of four enemy slots and applies one hit when it arrives;
 * the slot depends on whether its name is bukiz1(Clone) through bukiz4(Clone). Update picks the
 * atlas cell from WeaponController.katati with nearly the same table buki2 uses. FixedUpdate spins
 * 20 degrees and drifts left and toward the slot's y by random amounts. Once x passes the slot's
 * x, it subtracts Gadget.Power from that enemy's Gadget.EnemyHitPoints entry, spawns effect and
 * digit copies, decrements WeaponController.aite and parks at x = -1000.
 */
using UnityEngine;

public class bukiz : MonoBehaviour
{
    public float bukix;
    public float frameY;
    public float burex;
    public float burey;
    public int tickCounter;
    public int blinkPhase;
    /// <summary>
    /// itido is 0 until this projectile has delivered its hit and 1 afterwards.
    /// </summary>
    public int itido;
    public int isClone1;
    public int isClone2;
    public int isClone3;
    public int isClone4;

    public bukiz()
	{
		bukix = 1.0f;
		frameY = 1.0f;
	}

    /// <summary>
    /// Copies the scene object named bom at this projectile's x and y with z = -40. GameObject.Find
    /// only returns active objects, so the template must be active in the scene.
    /// </summary>
    public void SpawnCenterEffect()
    {
        GameObject itb = GameObject.Find("bom");
        itb = GameObject.Instantiate(itb, new Vector3(transform.position.x, transform.position.y, -40), Quaternion.identity) as GameObject;
    }

    /// <summary>
    /// The dame10 copy sits 1 unit left and 0.2 below. The ones digit from SpawnDamageOne sits 0.5
    /// left at the same height, so the two read as one number. Both copies get a (Clone) name,
    /// which is how dame1 tells a floating copy from its template.
    /// </summary>
    public void SpawnDamageTen()
    {
        GameObject itb = GameObject.Find("dame10");
        itb = GameObject.Instantiate(itb, new Vector3(transform.position.x - 1, transform.position.y - 0.2f, -50), Quaternion.identity) as GameObject;
    }

    public void SpawnDamageOne()
    {
        GameObject itb = GameObject.Find("dame1");
        itb = GameObject.Instantiate(itb, new Vector3(transform.position.x - 0.5f, transform.position.y - 0.2f, -50), Quaternion.identity) as GameObject;
    }

    /// <summary>
    /// Leaves a buki2 copy at the current position and rotation; because its name is not buki2,
    /// that copy fades and destroys itself.
    /// </summary>
    public void SpawnWeaponSprite()
    {
        GameObject itb = GameObject.Find("buki2");
        itb = GameObject.Instantiate(itb, new Vector3(transform.position.x, transform.position.y, -39), transform.rotation) as GameObject;
    }

    public void Start()
    {
        // For a matching clone, exactly one of the four flags is set. Any other name, including an
        // uninstantiated bukiz1, sets none, and FixedUpdate then only spins, jitters and blinks
        // it.
        itido = 0;
        if (gameObject.name == "bukiz1(Clone)")
        {
            isClone1 = 1;
        }
        else
        {
            isClone1 = 0;
        }
        if (gameObject.name == "bukiz2(Clone)")
        {
            isClone2 = 1;
        }
        else
        {
            isClone2 = 0;
        }
        if (gameObject.name == "bukiz3(Clone)")
        {
            isClone3 = 1;
        }
        else
        {
            isClone3 = 0;
        }
        if (gameObject.name == "bukiz4(Clone)")
        {
            isClone4 = 1;
        }
        else
        {
            isClone4 = 0;
        }
    }

    public void Update()
    {
        // Same katati table as buki2 without the spin speeds: 8 and unlisted values keep the
        // previous cell, and 14 never blinks. Update only reads blinkPhase; FixedUpdate flips it.
        if (WeaponController.katati == 1)
        {
            bukix = 0.0f;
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
            if (blinkPhase == 0)
            {
                frameY = 7.0f;
            }
            else
            {
                frameY = 6.0f;
            }
        }
        if (WeaponController.katati == 14)
        {
            bukix = 0.0f;
            frameY = 7.0f;
        }
        if (WeaponController.katati == 15)
        {
            bukix = 2.0f;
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
            if (blinkPhase == 0)
            {
                frameY = 9.0f;
            }
            else
            {
                frameY = 8.0f;
            }
        }
        // With the 10 by 10 grid, katati 11 in phase 1 gives offset (0.4, 0.6).
        renderer.material.SetTextureOffset("_MainTex", new Vector2(bukix / 10, frameY / 10));
    }

    public void FixedUpdate()
    {
        // Spin is 20 degrees per physics step regardless of katati.
        transform.Rotate(0, 0, 20);
        // New random step sizes each physics step, each between 0.05 and 0.2 units, give the
        // flight an uneven path.
        burex = Random.Range(0.05f, 0.2f);
        burey = Random.Range(0.05f, 0.2f);
        tickCounter++;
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
                // Spawning only on the flip back to 0 means a buki2 trail copy every 22 steps, and
                // only while Gadget.batorubamen is 8.
                if (Gadget.batorubamen == 8)
                {
                    SpawnWeaponSprite();
                }
            }
        }
        Vector3 position;
        if (isClone1 == 1)
        {
            // Horizontal motion only goes left, and the hit test below fires once x has moved
            // below Slot1X.
            position = transform.position;
            position.x = position.x - burex;
            transform.position = position;
            // Vertical steering adds or subtracts the full burey, so it can overshoot and then
            // wobble within 0.2 of Slot1Y instead of settling on it.
            if (EnemyBehaviour.Slot1Y > transform.position.y)
            {
                position = transform.position;
                position.y = position.y + burey;
                transform.position = position;
            }
            if (EnemyBehaviour.Slot1Y < transform.position.y)
            {
                position = transform.position;
                position.y = position.y - burey;
                transform.position = position;
            }
            // Parking at x = -1000 keeps x below Slot1X on every later step, so itido is what
            // stops the hit from repeating.
            if (EnemyBehaviour.Slot1X > transform.position.x)
            {
                if (itido == 0)
                {
                    itido = 1;
                    // Gadget.dame is set before the digit copies are made, so their Update reads
                    // this hit's amount; for example, with Power 27 the dame1 copy shows 7.
                    Gadget.dame = Gadget.Power;
                    SpawnCenterEffect();
                    SpawnDamageTen();
                    SpawnDamageOne();
                    Gadget.EnemyHitPoints[1] = Gadget.EnemyHitPoints[1] - Gadget.Power;
                    // aite counts down across hits. This projectile is destroyed only when the
                    // count drops below 1; otherwise it stays parked and keeps drifting left.
                    WeaponController.aite--;
                    position = transform.position;
                    position.x = -1000;
                    transform.position = position;
                    if (WeaponController.aite < 1)
                    {
                        UnityEngine.Object.Destroy(gameObject);
                    }
                }
            }
        }
        // The next three blocks repeat the same logic for slots 2, 3 and 4, each reading its own
        // EnemyBehaviour slot coordinates.
        if (isClone2 == 1)
        {
            position = transform.position;
            position.x = position.x - burex;
            transform.position = position;
            if (EnemyBehaviour.Slot2Y > transform.position.y)
            {
                position = transform.position;
                position.y = position.y + burey;
                transform.position = position;
            }
            if (EnemyBehaviour.Slot2Y < transform.position.y)
            {
                position = transform.position;
                position.y = position.y - burey;
                transform.position = position;
            }
            if (EnemyBehaviour.Slot2X > transform.position.x)
            {
                if (itido == 0)
                {
                    itido = 1;
                    Gadget.dame = Gadget.Power;
                    SpawnCenterEffect();
                    SpawnDamageTen();
                    SpawnDamageOne();
                    // The EnemyHitPoints index matches the clone number; index 0 is never written
                    // here.
                    Gadget.EnemyHitPoints[2] = Gadget.EnemyHitPoints[2] - Gadget.Power;
                    WeaponController.aite--;
                    position = transform.position;
                    position.x = -1000;
                    transform.position = position;
                    if (WeaponController.aite < 1)
                    {
                        UnityEngine.Object.Destroy(gameObject);
                    }
                }
            }
        }
        if (isClone3 == 1)
        {
            position = transform.position;
            position.x = position.x - burex;
            transform.position = position;
            if (EnemyBehaviour.Slot3Y > transform.position.y)
            {
                position = transform.position;
                position.y = position.y + burey;
                transform.position = position;
            }
            if (EnemyBehaviour.Slot3Y < transform.position.y)
            {
                position = transform.position;
                position.y = position.y - burey;
                transform.position = position;
            }
            if (EnemyBehaviour.Slot3X > transform.position.x)
            {
                if (itido == 0)
                {
                    itido = 1;
                    Gadget.dame = Gadget.Power;
                    SpawnCenterEffect();
                    SpawnDamageTen();
                    SpawnDamageOne();
                    Gadget.EnemyHitPoints[3] = Gadget.EnemyHitPoints[3] - Gadget.Power;
                    WeaponController.aite--;
                    position = transform.position;
                    position.x = -1000;
                    transform.position = position;
                    if (WeaponController.aite < 1)
                    {
                        UnityEngine.Object.Destroy(gameObject);
                    }
                }
            }
        }
        if (isClone4 == 1)
        {
            position = transform.position;
            position.x = position.x - burex;
            transform.position = position;
            if (EnemyBehaviour.Slot4Y > transform.position.y)
            {
                position = transform.position;
                position.y = position.y + burey;
                transform.position = position;
            }
            if (EnemyBehaviour.Slot4Y < transform.position.y)
            {
                position = transform.position;
                position.y = position.y - burey;
                transform.position = position;
            }
            if (EnemyBehaviour.Slot4X > transform.position.x)
            {
                if (itido == 0)
                {
                    itido = 1;
                    Gadget.dame = Gadget.Power;
                    SpawnCenterEffect();
                    SpawnDamageTen();
                    SpawnDamageOne();
                    Gadget.EnemyHitPoints[4] = Gadget.EnemyHitPoints[4] - Gadget.Power;
                    WeaponController.aite--;
                    position = transform.position;
                    position.x = -1000;
                    transform.position = position;
                    if (WeaponController.aite < 1)
                    {
                        UnityEngine.Object.Destroy(gameObject);
                    }
                }
            }
        }
    }
}
