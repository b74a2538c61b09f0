/*
 * Shows the result screen for mode 3. The headline names the gadget from the seven characters of
 * Gadget.namae and says it was obtained when houbi is nonzero or crafted when it is zero. Below it
 * come the description and use count for GadgetIndex.
 */
using UnityEngine;

public partial class GadgetInfo : MonoBehaviour
{
    public void OnGUI()
    {
        GUI.skin = mainmenuSkin;
        if (Gadget.bamen == 3)
        {
            if (Gadget.houbi != 0)
            {
                kotoba = "[" + Gadget.namae[0] + Gadget.namae[1] + Gadget.namae[2] + Gadget.namae[3] + Gadget.namae[4] + Gadget.namae[5] + Gadget.namae[6] + "]のガジェットをゲット！";
                kotoba2 = Gadget.gajye_setumei[GadgetIndex] + "\n使用回数" + Gadget.gajye_cost[GadgetIndex] + "回。";
            }
			else if (Gadget.houbi == 0)
            {
                kotoba = "[" + Gadget.namae[0] + Gadget.namae[1] + Gadget.namae[2] + Gadget.namae[3] + Gadget.namae[4] + Gadget.namae[5] + Gadget.namae[6] + "]のガジェットを練成した！";
                kotoba2 = Gadget.gajye_setumei[GadgetIndex] + "\n使用回数" + Gadget.gajye_cost[GadgetIndex] + "回。";
            }
			GUI.Label(new Rect(40, Screen.height/2, Screen.width-80, 1000), kotoba);
            // The second label sits 50 pixels below the first.
            GUI.Label(new Rect(40, Screen.height/2+50, Screen.width-80, 1000), kotoba2);
        }
    }
}
