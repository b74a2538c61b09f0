/*
 * Unity component that stores public values for other scripts or the Inspector, with siunten
 * cleared when it starts.
 */
using UnityEngine;

[System.Serializable]
public partial class GadgetInfo : MonoBehaviour
{
	public string kotoba;
	public string kotoba2;
	public int GadgetIndex;
	public int RoundCount;
	public int bureru;
	public int atama;
	public int tasi;
	public int DayIndex;
	public int WidthValue;
	public int WidthLimit;
	public int WidthMax;
	public int ZoneA;
	public int ZoneB;
	public int ZoneC;
	public int ZoneD;
	public int ZoneE;
	public int ZoneF;
	public int ZoneG;
	public int ZoneH;
	/// <summary>
	/// Static, so one sirusi is shared by all instances.
	/// </summary>
	[System.NonSerialized]
	public static int sirusi;

	
	public int WordCount;
	
	public int mizu;
	
	public int memori;
	
	public int siunten;
	
	public GUISkin mainmenuSkin;


	/// <summary>
	/// Overwrites any Inspector value for siunten.
	/// </summary>
	public void Start(){
		siunten = 0;
	}
}
