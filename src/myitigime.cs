/*
 * Each fixed step, animates a frame counter and a bob cycle, picks an offset for the material's
 * main texture from Facing, FrameIndex and the mode in Gadget.noroi, then moves the transform to
 * TargetX and TargetY plus a per-mode height. TargetX, TargetY, PositionX, PositionY and Facing
 * are static, so every instance reads and writes the same values. Within a step the counters
 * advance first, then FrameOffsetY, tate and yure are derived, and only then are they used, so the
 * offset and height reflect this step's values. Gadget.noroi values outside 0 to 21 change neither
 * the offset nor the position.
 */
using System;
using UnityEngine;

[Serializable]
public class myitigime : MonoBehaviour
{
    /// <summary>
    /// Static x the transform is moved to at the end of each step when Gadget.noroi is 0 to 21;
    /// this class only reads it, so all instances follow one shared target.
    /// </summary>
    public static float TargetX;
    /// <summary>
    /// Static base y of the same target; some modes add 0.1 and the bob amount yure on top of it.
    /// </summary>
    public static float TargetY;
    /// <summary>
    /// Static x the transform had when the step began, read before this step moves it; being
    /// shared, it ends up holding the value from whichever instance ran last.
    /// </summary>
    public static float PositionX;
    public static float PositionY;
    /// <summary>
    /// Per-instance copy of the same start-of-step x and y that PositionX and PositionY hold, so
    /// each instance keeps its own value where the statics are shared.
    /// </summary>
    public float PreviousX;
    public float PreviousY;
    /// <summary>
    /// Static direction index: 0 to 3 pick a row or column depending on the mode, and 4 is a
    /// separate pose forced when Gadget.bamen is 9; apart from Start, nothing in this class moves
    /// it off 4.
    /// </summary>
    public static int Facing;
    /// <summary>
    /// Horizontal offset of the current walk frame: 0, 0.1 or 0.2 for FrameIndex 0, 1 or 2, one
    /// tenth of the texture per frame.
    /// </summary>
    public float tate;
    /// <summary>
    /// Vertical offset of the walk row for Facing 0 to 3 (0.6, 0.7, 0.8, 0.9); Facing 4 matches no
    /// case, so it keeps the last row chosen.
    /// </summary>
    public float FrameOffsetY;
    /// <summary>
    /// Extra height added to TargetY in the bobbing modes; it is 0 until bob stage 1 first sets it.
    /// </summary>
    public float yure;
    /// <summary>
    /// Bob stage: stages 1 to 8 each set yure, while stage 0 sets nothing, so yure keeps its stage
    /// 8 value there.
    /// </summary>
    public int yure2;
    /// <summary>
    /// Steps spent in the current bob stage; it must reach 9 to advance yure2, so each stage lasts
    /// 9 fixed steps and a full cycle of stages 0 to 8 takes 81.
    /// </summary>
    public int yure3;
    /// <summary>
    /// Counts steps of the current walk frame; on reaching 6 it resets to 0 and advances
    /// FrameIndex, so each frame lasts 6 fixed steps.
    /// </summary>
    public int FrameTick;
    /// <summary>
    /// Walk frame 0, 1 or 2, so the three-frame loop takes 18 steps; several modes show one picture
    /// on frame 0 and another on frames 1 and 2.
    /// </summary>
    public int FrameIndex;

    public myitigime ()
    {
    }

    /// <summary>
    /// Because Facing is static, this resets it for every instance, not just this one.
    /// </summary>
    public virtual void  Start ()
    {
        Facing = 3;
    }

    /// <summary>
    /// Runs at Unity's fixed timestep, so every count below is in fixed steps rather than rendered
    /// frames.
    /// </summary>
    public virtual void  FixedUpdate ()
    {
        // Recorded before the move at the end of this method, so these hold where the transform
        // was when the step began.
        PositionX = this.transform.position.x;
        PositionY = this.transform.position.y;
        PreviousX = this.transform.position.x;
        PreviousY = this.transform.position.y;
        FrameTick = FrameTick + 1;
        if (FrameTick > 5) {
            FrameTick = 0;
            FrameIndex = FrameIndex + 1;
            if (FrameIndex > 2) {
                FrameIndex = 0;
            }
        }
        // Checked before the Facing lookups so the forced pose 4 takes effect in this same step.
        if (Gadget.bamen == 9) {
            Facing = 4;
        }
        if (Facing == 0) {
            FrameOffsetY = 0.6f;
        }
        if (Facing == 1) {
            FrameOffsetY = 0.7f;
        }
        if (Facing == 2) {
            FrameOffsetY = 0.8f;
        }
        if (Facing == 3) {
            FrameOffsetY = 0.9f;
        }
        // For example FrameIndex 2 gives tate 0.2, and with Facing 3 giving FrameOffsetY 0.9 the
        // walk offset becomes (0.2, 0.9).
        if (FrameIndex == 0) {
            tate = 0;
        }
        if (FrameIndex == 1) {
            tate = 0.1f;
        }
        if (FrameIndex == 2) {
            tate = 0.2f;
        }
        yure3 = yure3 + 1;
        if (yure3 > 8) {
            yure2 = yure2 + 1;
            yure3 = 0;
        }
        // Stage 9 matches none of these, so yure keeps 0.025, and it is reset to 0 below in the
        // same step, so it never lasts past one step.
        if (yure2 == 1) {
            yure = 0.025f;
        }
        if (yure2 == 2) {
            yure = 0.05f;
        }
        if (yure2 == 3) {
            yure = 0.075f;
        }
        if (yure2 == 4) {
            yure = 0.1f;
        }
        if (yure2 == 5) {
            yure = 0.075f;
        }
        if (yure2 == 6) {
            yure = 0.05f;
        }
        if (yure2 == 7) {
            yure = 0.01f;
        }
        if (yure2 == 8) {
            yure = 0.025f;
        }
        if (yure2 > 8) {
            yure2 = 0;
        }
        // Since && binds tighter than ||, this holds for noroi 0 or 13 to 21; Facing 0 to 3 show
        // the walk frame (tate, FrameOffsetY), while Facing 4 shows column 0.3, row 0.9 on frame 0
        // and row 0.8 on frames 1 and 2.
        if (Gadget.noroi == 0 || Gadget.noroi > 12 && Gadget.noroi < 22) {
            if (Facing != 4) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(tate, FrameOffsetY));
            }
            if (Facing == 4 && FrameIndex == 0) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.3f, 0.9f));
            }
            if (Facing == 4 && FrameIndex != 0) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.3f, 0.8f));
            }
        }
        // Mode 12 uses the same mapping as the branch above; it is listed here because 12 is
        // outside that branch's 13 to 21 range.
        if (Gadget.noroi == 12) {
            if (Facing != 4) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(tate, FrameOffsetY));
            }
            if (Facing == 4 && FrameIndex == 0) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.3f, 0.9f));
            }
            if (Facing == 4 && FrameIndex != 0) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.3f, 0.8f));
            }
        }
        // Mode 1 ignores Facing and plays the three walk columns on row 0.5, so it still animates
        // when Facing is 4.
        if (Gadget.noroi == 1) {
            if (FrameIndex == 0) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0f, 0.5f));
            }
            if (FrameIndex == 1) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.1f, 0.5f));
            }
            if (FrameIndex == 2) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.2f, 0.5f));
            }
        }
        // Mode 2 shows one still picture per Facing on row 0, with columns out of order: Facing 0
        // to 3 give 0.3, 0.1, 0 and 0.2. Facing 4 matches no case here or in any later mode that
        // tests Facing, so the material keeps its last offset.
        if (Gadget.noroi == 2) {
            if (Facing == 0) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.3f, 0f));
            }
            if (Facing == 1) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.1f, 0f));
            }
            if (Facing == 2) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0f, 0f));
            }
            if (Facing == 3) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.2f, 0f));
            }
        }
        // Mode 3 animates like mode 1 but on row 0.1.
        if (Gadget.noroi == 3) {
            if (FrameIndex == 0) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0f, 0.1f));
            }
            if (FrameIndex == 1) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.1f, 0.1f));
            }
            if (FrameIndex == 2) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.2f, 0.1f));
            }
        }
        // Mode 4 uses mode 2's column order on row 0.2.
        if (Gadget.noroi == 4) {
            if (Facing == 0) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.3f, 0.2f));
            }
            if (Facing == 1) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.1f, 0.2f));
            }
            if (Facing == 2) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0f, 0.2f));
            }
            if (Facing == 3) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.2f, 0.2f));
            }
        }
        // Mode 5 pairs Facing 0 with 2 and 1 with 3, one row per pair (0.3 or 0.4); column 0.2
        // shows for the 6 steps of frame 0 and column 0.3 for the other 12 of each 18.
        if (Gadget.noroi == 5) {
            if (Facing == 0 || Facing == 2) {
                if (FrameIndex == 0) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.2f, 0.3f));
                }
                if (FrameIndex != 0) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.3f, 0.3f));
                }
            }
            if (Facing == 1 || Facing == 3) {
                if (FrameIndex == 0) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.2f, 0.4f));
                }
                if (FrameIndex != 0) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.3f, 0.4f));
                }
            }
        }
        // Mode 6 is a still picture on row 0.4: column 0.5 for Facing 0 and 2, and 0.4 for 1 and
        // 3.
        if (Gadget.noroi == 6) {
            if (Facing == 0 || Facing == 2) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.4f));
            }
            if (Facing == 1 || Facing == 3) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.4f, 0.4f));
            }
        }
        // Mode 7 follows mode 5's two-frame pattern in columns 0.4 and 0.5, on rows 0.5 and 0.6.
        if (Gadget.noroi == 7) {
            if (Facing == 0 || Facing == 2) {
                if (FrameIndex == 0) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.4f, 0.5f));
                }
                if (FrameIndex != 0) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.5f));
                }
            }
            if (Facing == 1 || Facing == 3) {
                if (FrameIndex == 0) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.4f, 0.6f));
                }
                if (FrameIndex != 0) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.6f));
                }
            }
        }
        // Mode 8 uses the same pattern on rows 0.7 and 0.8.
        if (Gadget.noroi == 8) {
            if (Facing == 0 || Facing == 2) {
                if (FrameIndex == 0) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.4f, 0.7f));
                }
                if (FrameIndex != 0) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.7f));
                }
            }
            if (Facing == 1 || Facing == 3) {
                if (FrameIndex == 0) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.4f, 0.8f));
                }
                if (FrameIndex != 0) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.8f));
                }
            }
        }
        // Mode 9 swaps the roles: FrameIndex picks the column (0.4 on frame 0, 0.5 otherwise) and
        // Facing 0 to 3 picks the row 0 to 0.3, e.g. Facing 2 on frame 1 gives (0.5, 0.2).
        if (Gadget.noroi == 9) {
            if (FrameIndex == 0) {
                if (Facing == 0) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.4f, 0f));
                }
                if (Facing == 1) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.4f, 0.1f));
                }
                if (Facing == 2) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.4f, 0.2f));
                }
                if (Facing == 3) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.4f, 0.3f));
                }
            }
            if (FrameIndex != 0) {
                if (Facing == 0) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0f));
                }
                if (Facing == 1) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.1f));
                }
                if (Facing == 2) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.2f));
                }
                if (Facing == 3) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.3f));
                }
            }
        }
        // Mode 10 turns the sprite 1 degree per step about its z axis, one way for Facing 0 and 2
        // and the other way for 1 and 3; the turn accumulates and is not reset in this class, so
        // after 90 steps it has turned 90 degrees.
        if (Gadget.noroi == 10) {
            if (Facing == 0 || Facing == 2) {
                this.transform.Rotate(0f, 0f, 1f);
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.3f, 0.6f));
            }
            if (Facing == 1 || Facing == 3) {
                this.transform.Rotate(0f, 0f, -1f);
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.3f, 0.7f));
            }
        }
        // Mode 11 depends on Gadget.WaveHeight: 0 shows the ordinary walk frame, 1 shows a still
        // picture per Facing pair, and any other value leaves the offset unchanged.
        if (Gadget.noroi == 11) {
            if (Gadget.WaveHeight == 0) {
                this.renderer.material.SetTextureOffset("_MainTex", new Vector2(tate, FrameOffsetY));
            }
            if (Gadget.WaveHeight == 1) {
                if (Facing == 0 || Facing == 2) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0f, 0.3f));
                }
                if (Facing == 1 || Facing == 3) {
                    this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.1f, 0.4f));
                }
            }
        }
        // From here the object is placed at the shared target. transform.position returns a
        // Vector3 value, so each branch copies it, changes one component and assigns it back,
        // writing x and then y while z keeps its current value.
        if (Gadget.noroi == 0) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY;
            this.transform.position = position;
        }
        // Modes 1, 5, 6, 7 and 8 add 0.1 plus the bob, e.g. TargetY 2 at bob stage 4 gives y = 2 +
        // 0.1 + 0.1 = 2.2.
        if (Gadget.noroi == 1) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY + yure + 0.1f;
            this.transform.position = position;
        }
        // Mode 2 places the sprite exactly at the target, as do modes 0 and 9 to 21.
        if (Gadget.noroi == 2) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY;
            this.transform.position = position;
        }
        // Modes 3 and 4 raise the sprite a fixed 0.1 with no bob.
        if (Gadget.noroi == 3) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY + 0.1f;
            this.transform.position = position;
        }
        if (Gadget.noroi == 4) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY + 0.1f;
            this.transform.position = position;
        }
        if (Gadget.noroi == 5) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY + yure + 0.1f;
            this.transform.position = position;
        }
        if (Gadget.noroi == 6) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY + yure + 0.1f;
            this.transform.position = position;
        }
        if (Gadget.noroi == 7) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY + yure + 0.1f;
            this.transform.position = position;
        }
        if (Gadget.noroi == 8) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY + yure + 0.1f;
            this.transform.position = position;
        }
        if (Gadget.noroi == 9) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY;
            this.transform.position = position;
        }
        if (Gadget.noroi == 10) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY;
            this.transform.position = position;
        }
        if (Gadget.noroi == 11) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY;
            this.transform.position = position;
        }
        if (Gadget.noroi == 12) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY;
            this.transform.position = position;
        }
        if (Gadget.noroi == 13) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY;
            this.transform.position = position;
        }
        if (Gadget.noroi == 14) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY;
            this.transform.position = position;
        }
        if (Gadget.noroi == 15) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY;
            this.transform.position = position;
        }
        if (Gadget.noroi == 16) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY;
            this.transform.position = position;
        }
        if (Gadget.noroi == 17) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY;
            this.transform.position = position;
        }
        if (Gadget.noroi == 18) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY;
            this.transform.position = position;
        }
        if (Gadget.noroi == 19) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY;
            this.transform.position = position;
        }
        if (Gadget.noroi == 20) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY;
            this.transform.position = position;
        }
        // Mode 21 is the highest value handled; larger or negative values leave the transform
        // where it was.
        if (Gadget.noroi == 21) {
            Vector3 position = this.transform.position;
            position.x = TargetX;
            this.transform.position = position;
            position = this.transform.position;
            position.y = TargetY;
            this.transform.position = position;
        }
    }
}
