/*
 * Shows the tens digit of the shared Gadget.dame value by shifting this object's material texture
 * offset to one quarter-size cell each frame. Update derives the digit and picks the cell.
 * FixedUpdate makes copies not named "dame10" rise, jitter in scale and fade until destroyed.
 */
using UnityEngine;

public class dame10 : MonoBehaviour
{
    public float alpha;
    public int digit;
    /// <summary>
    /// 1 marks a rising, fading copy; 2 marks the object named "dame10", which FixedUpdate neither
    /// moves nor fades.
    /// </summary>
    public int spawnPhase;

    public dame10()
	{
		alpha = 1.0f;
	}

    public void Start()
    {
        alpha = 1;
        Vector3 scale = transform.localScale;
        // Negative scale mirrors the quad on both axes.
        scale.x = -2;
        scale.y = -2;
        transform.localScale = scale;
        if (gameObject.name != "dame10")
        {
            spawnPhase = 1;
        }
        else
        {
            spawnPhase = 2;
        }
    }

    public void Update()
    {
        // Below 10 there is no tens digit, so the digit is forced to 0 and the object is moved far
        // along x.
        if (Gadget.dame < 10)
        {
            Gadget.dame10 = 0;
            Vector3 position = transform.position;
            position.x = -1000;
            transform.position = position;
        }
        if ((Gadget.dame > 9) && (Gadget.dame < 100))
        {
            // Integer division keeps the tens digit, e.g. 57 / 10 = 5.
            Gadget.dame10 = Gadget.dame / 10;
        }
        if (Gadget.dame > 99)
        {
            // For example, 347 / 10 = 34, and 34 % 10 = 4.
            Gadget.dame10 = Gadget.dame / 10 % 10;
        }
        digit = Gadget.dame10;
        // Columns step by 0.25 across u. Digits 0-3 use v 0.75, 4-7 use v 0.5, and 8-9 use v 0.25.
        if (digit == 0)
        {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.75f));
        }
        if (digit == 1)
        {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.75f));
        }
        if (digit == 2)
        {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.75f));
        }
        if (digit == 3)
        {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(0.75f, 0.75f));
        }
        if (digit == 4)
        {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.5f));
        }
        if (digit == 5)
        {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.5f));
        }
        if (digit == 6)
        {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.5f));
        }
        if (digit == 7)
        {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(0.75f, 0.5f));
        }
        if (digit == 8)
        {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.25f));
        }
        if (digit == 9)
        {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.25f));
        }
    }

    public void FixedUpdate()
    {
        if (spawnPhase == 1)
        {
            Vector3 scale = transform.localScale;
            scale.x = Random.Range(-1.5f, -1.6f);
            transform.localScale = scale;
            scale = transform.localScale;
            scale.y = Random.Range(-1.5f, -1.6f);
            transform.localScale = scale;
            Vector3 position = transform.position;
            position.y = position.y + 0.1f;
            transform.position = position;
            if (alpha > 0)
            {
                // Starting from 1, alpha drops below 0.1 after about 91 physics steps, and the
                // copy is then destroyed.
                alpha -= 0.01f;
            }
            if (alpha >= 0.1f)
            {
            }
            else
            {
                UnityEngine.Object.Destroy(gameObject);
            }
        }
        // Setting every channel to alpha dims and fades the sprite together.
        renderer.material.color = new Color(alpha, alpha, alpha, alpha);
    }
}
