/*
 * A MonoBehaviour that keeps a large set of static game values that other scripts read as
 * Gadget.X, along with per-instance Inspector fields, and acts on scene objects it looks up by
 * name. Several position helpers move the named objects my_iti, mokuteki and my_sugata together
 * and rebuild each Vector3 because transform.position returns a copy. Start resets counters and
 * arrays, then calls syokiiti to line the objects up. Update and FixedUpdate each store the tapped
 * collider's object in selectedGameObject; FixedUpdate also counts down RestFlag, releases bamen
 * from 9999 after 50 steps, and walks this object toward myitigime.TargetX. The spawn helpers
 * clone named template objects at positions read from myitigime or batorumyugoki.
 */
using UnityEngine;

[System.Serializable]
public partial class Gadget : MonoBehaviour
{
	/// <summary>
	/// These fields are static, so one value is shared by every Gadget instance and by every script
	/// that reads Gadget.X, and it lasts across scene loads until some code writes it.
	/// </summary>
	[System.NonSerialized]
	public static int kaisou = 41;
	[System.NonSerialized]
	public static int RangeFactor = 15;
	[System.NonSerialized]
	public static int PlayerX = 100;
	[System.NonSerialized]
	public static int PlayerY = 100;
	public string kotoba;

	public string kotoba2;
	public int nakayasumi;
	public int SpareCounter;
	public int data;
	public int data2;
	public int tukausuteru;

	[System.NonSerialized]
	public static int yarareta = 0;

	[System.NonSerialized]
	public static int WarpFlag = 0;

	[System.NonSerialized]
	public static int WarpFlag2 = 0;
	/// <summary>
	/// ApplyWarpPrimary reads WarpX and WarpY, and ApplyWarpSecondary reads WarpX2 and WarpY2.
	/// Whatever sets them must do so before the matching method is called.
	/// </summary>
	[System.NonSerialized]
	public static float WarpX = 0;

	[System.NonSerialized]
	public static float WarpY = 0;

	[System.NonSerialized]
	public static float WarpX2 = 0;

	[System.NonSerialized]
	public static float WarpY2 = 0;

	[System.NonSerialized]
	public static int yukasita = 0;

	[System.NonSerialized]
	public static int EventState = 0;

	[System.NonSerialized]
	public static int EventState2 = 0;

	[System.NonSerialized]
	public static int EventState3 = 0;

	public int owari;
	public int cnt;
	public int GroupIndex;
	public int GroupIndex2;
	public int Step;
	public float miso1;
	public float miso2;
	public int miso3;

	public int SwapIndex;

	/// <summary>
	/// itigime reads this value. 1 and 2 put the three named objects at batorux plus or minus 1.1.
	/// 3 and 4 put them at batoruy minus or plus 1.1. Any other value leaves them where they are.
	/// </summary>
	[System.NonSerialized]
	public static int tekinomuki = 0;

	public int SwitchCount;
	public int imamuki;

	[System.NonSerialized]
	public static int mahou = 0;

	[System.NonSerialized]
	public static int eria = 0;

	[System.NonSerialized]
	public static float WaveHeight = 0;

	[System.NonSerialized]
	public static float memori = 0;

	[System.NonSerialized]
	public static int PuzzleState = 0;

	[System.NonSerialized]
	public static int noroi = 0;

	public float Layer1Y;
	public float Layer2Y;
	public float Layer3Y;
	private int Size = 100;
	private int Size2 = 100;
	private int Variation = 100;
	private int ExhaustedFlag;
	private int tatemado = 450;
	private int tatemado2 = 400;
	private int PanelWidth = 400;
	private int PanelHeight = 400;
	private int danraku = 350;
	private int GridX = 100;
	private int GridY = 100;
	private int GridX2 = 100;
	private int GridY2 = 100;
	private int mado = 100;
	private int yane = 300;
	private int MouseX = 100;
	private int MouseY = 100;
	private int Phase = 1;
	private int HideFlag;
	public string anaunsu = "こんにちは";

	public string komawaza = "こんにちは";

	private string mojiretu;

	private Material mate_no01;
	private int CharWidth = 40;
	private int CharWidth2 = 55;

	[System.NonSerialized]
	private static int deba = 0;

	[System.NonSerialized]
	public static int tukue = 0;

	[System.NonSerialized]
	public static int tukue2 = 0;

	[System.NonSerialized]
	public static int tukue3 = 0;

	[System.NonSerialized]
	public static int tukue4 = 0;

	[System.NonSerialized]
	public static int tukue5 = 0;

	[System.NonSerialized]
	public static int tukue6 = 0;

	/// <summary>
	/// ResetItemSlots sets this to 9999. FixedUpdate turns 9999 back into 0 once SwitchCount passes
	/// 50, and copies the current value into bamen1 on every step.
	/// </summary>
	[System.NonSerialized]
	public static int bamen = 0;

	[System.NonSerialized]
	public static int ScreenFlag = 0;

	[System.NonSerialized]
	public static int bamen2 = 0;

	[System.NonSerialized]
	public static int batorubamen = 0;

	[System.NonSerialized]
	public static int itembox = 0;

	/// <summary>
	/// When eria is below 100, Start sets HitPoints and MaxHitPoints back to 100 and Attack back to
	/// 10. At 100 or above they keep their values from earlier scenes.
	/// </summary>
	[System.NonSerialized]
	public static int HitPoints = 100;

	[System.NonSerialized]
	public static int MaxHitPoints = 100;

	[System.NonSerialized]
	public static int MagicPoints = 10;

	[System.NonSerialized]
	public static int MaxMagicPoints = 10;

	[System.NonSerialized]
	public static int katu = 10;

	[System.NonSerialized]
	public static int Attack = 10;

	[System.NonSerialized]
	public static int Power = 10;

	[System.NonSerialized]
	public static int hayasa = 2;

	/// <summary>
	/// Start clears entries 0 through 9.
	/// </summary>
	[System.NonSerialized]
	public static int[] doaakeru = new int[12];

	/// <summary>
	/// Both reset helpers fill entries 0 through 31 with 99.
	/// </summary>
	[System.NonSerialized]
	public static int[] aitm = new int[50];

	/// <summary>
	/// Start fills all 50 entries of mojiset and poti with 99, and all 50 entries of monoretu with
	/// 0.
	/// </summary>
	[System.NonSerialized]
	public static int[] mojiset = new int[50];

	[System.NonSerialized]
	public static int[] poti = new int[50];

	[System.NonSerialized]
	public static int[] monoretu = new int[50];

	[System.NonSerialized]
	public static string[] namae = new string[50];

	[System.NonSerialized]
	public static int[] tekinoe = new int[15];

	[System.NonSerialized]
	public static int[] EnemyHitPoints = new int[15];

	[System.NonSerialized]
	public static int[] EnemySpeeds = new int[15];

	[System.NonSerialized]
	public static int[] EnemyTurnOrders = new int[15];

	[System.NonSerialized]
	public static int[] tekiatk = new int[15];

	[System.NonSerialized]
	public static int[] tekishp = new int[15];

	[System.NonSerialized]
	public static int[] tekiexp = new int[15];

	[System.NonSerialized]
	public static int[] tekikane = new int[15];

	[System.NonSerialized]
	public static int[] tekimp = new int[15];

	[System.NonSerialized]
	public static int[] EnemyOpposed = new int[15];

	[System.NonSerialized]
	public static int[] tekitaisei = new int[15];

	[System.NonSerialized]
	public static int[] EnemySkills = new int[15];

	[System.NonSerialized]
	public static int[] EnemySkills2 = new int[15];

	[System.NonSerialized]
	public static int[] EnemySkills3 = new int[15];

	[System.NonSerialized]
	public static int[] tekiitai = new int[15];

	[System.NonSerialized]
	public static int[] mydame = new int[15];

	[System.NonSerialized]
	public static int[] mydame1 = new int[15];

	[System.NonSerialized]
	public static int[] mydame10 = new int[15];

	/// <summary>
	/// The two reset helpers clear entries 0 through 40 of the eleven arrays from gajye_namae to
	/// GadgetLines. The string arrays get string.Empty and the int arrays get 0.
	/// </summary>
	[System.NonSerialized]
	public static string[] gajye_namae = new string[50];

	[System.NonSerialized]
	public static int[] gajye_sugata = new int[50];

	[System.NonSerialized]
	public static string[] gajye_setumei = new string[50];

	[System.NonSerialized]
	public static int[] gajye_nawa = new int[50];

	[System.NonSerialized]
	public static int[] GadgetSlot1 = new int[50];

	[System.NonSerialized]
	public static int[] GadgetLinks = new int[50];

	[System.NonSerialized]
	public static int[] GadgetPower = new int[50];

	[System.NonSerialized]
	public static int[] GadgetPower2 = new int[50];

	[System.NonSerialized]
	public static int[] gajye_cost = new int[50];

	[System.NonSerialized]
	public static int[] gajye_idou = new int[50];

	[System.NonSerialized]
	public static int[] GadgetLines = new int[50];

	[System.NonSerialized]
	public static int tekix = 10;

	[System.NonSerialized]
	public static int EnemyY = 10;

	[System.NonSerialized]
	public static int tekix2 = 10;

	[System.NonSerialized]
	public static int EnemyY2 = 10;

	/// <summary>
	/// These are the base coordinates that itigime offsets by 1.1 on one axis.
	/// </summary>
	[System.NonSerialized]
	public static float batorux = 10;

	[System.NonSerialized]
	public static float batoruy = 10;

	public int kakunin;

	[System.NonSerialized]
	public static int komando = 0;

	[System.NonSerialized]
	public static int komando2 = 0;

	[System.NonSerialized]
	public static int PrevSelection = 0;
	/// <summary>
	/// This is the loop counter for Start and both reset helpers. Each loop sets it to 0 before
	/// use, so the value it holds between calls means nothing.
	/// </summary>
	private int ScratchIndex = 0;

	[System.NonSerialized]
	public static int UseMode = 0;

	[System.NonSerialized]
	public static int UseSlot = 0;

	[System.NonSerialized]
	public static int Element = 0;
	public int tansu = 0;

	[System.NonSerialized]
	public static int TurnOrder = 0;

	[System.NonSerialized]
	public static int doac = 0;

	[System.NonSerialized]
	public static int kidou = 0;

	/// <summary>
	/// FixedUpdate lowers this by one per step while it is positive. A value of n therefore reaches
	/// 0 after n fixed steps and then stays there.
	/// </summary>
	[System.NonSerialized]
	public static int RestFlag = 0;

	[System.NonSerialized]
	public static int zokutaisei = 0;

	[System.NonSerialized]
	public static int houbi = 0;

	[System.NonSerialized]
	public static int EnemyCount = 0;

	[System.NonSerialized]
	public static int tekinokori = 0;

	[System.NonSerialized]
	public static int tekikoudou = 0;

	[System.NonSerialized]
	public static int tekierabu = 0;

	[System.NonSerialized]
	public static int fyoruda = 0;

	[System.NonSerialized]
	public static int koudou = 0;

	[System.NonSerialized]
	public static int batorukomando = 0;

	[System.NonSerialized]
	public static int dame = 0;

	[System.NonSerialized]
	public static int dame1 = 0;

	[System.NonSerialized]
	public static int dame10 = 0;

	[System.NonSerialized]
	public static int dame100 = 0;
	public string setumei = "テスト";

	public int CarryCount = 0;

	[System.NonSerialized]
	public static int sentaku = 0;
	public int sentaku2 = 0;
	public int g_erabu = 0;
	public int g_erabu2 = 0;
	public int bamen1 = 0;
	public int onmausu = 0;
	public int kurai = 0;
	public Texture2D PreviewImage;
	public Texture2D coste;
	public Texture2D UseIcon;
	public Texture2D suteruji;
	/// <summary>
	/// There are 150 Inspector-assigned textures, numbered 00 to 149. Nothing in this class reads
	/// them.
	/// </summary>
	public Texture2D GadgetImage00;
	public Texture2D GadgetImage01;
	public Texture2D GadgetImage02;
	public Texture2D GadgetImage03;
	public Texture2D GadgetImage04;
	public Texture2D GadgetImage05;
	public Texture2D GadgetImage06;
	public Texture2D GadgetImage07;
	public Texture2D GadgetImage08;
	public Texture2D GadgetImage09;
	public Texture2D GadgetImage10;
	public Texture2D GadgetImage11;
	public Texture2D GadgetImage12;
	public Texture2D GadgetImage13;
	public Texture2D GadgetImage14;
	public Texture2D GadgetImage15;
	public Texture2D GadgetImage16;
	public Texture2D GadgetImage17;
	public Texture2D GadgetImage18;
	public Texture2D GadgetImage19;
	public Texture2D GadgetImage20;
	public Texture2D GadgetImage21;
	public Texture2D GadgetImage22;
	public Texture2D GadgetImage23;
	public Texture2D GadgetImage24;
	public Texture2D GadgetImage25;
	public Texture2D GadgetImage26;
	public Texture2D GadgetImage27;
	public Texture2D GadgetImage28;
	public Texture2D GadgetImage29;
	public Texture2D GadgetImage30;
	public Texture2D GadgetImage31;
	public Texture2D GadgetImage32;
	public Texture2D GadgetImage33;
	public Texture2D GadgetImage34;
	public Texture2D GadgetImage35;
	public Texture2D GadgetImage36;
	public Texture2D GadgetImage37;
	public Texture2D GadgetImage38;
	public Texture2D GadgetImage39;
	public Texture2D GadgetImage40;
	public Texture2D GadgetImage41;
	public Texture2D GadgetImage42;
	public Texture2D GadgetImage43;
	public Texture2D GadgetImage44;
	public Texture2D GadgetImage45;
	public Texture2D GadgetImage46;
	public Texture2D GadgetImage47;
	public Texture2D GadgetImage48;
	public Texture2D GadgetImage49;
	public Texture2D GadgetImage50;
	public Texture2D GadgetImage51;
	public Texture2D GadgetImage52;
	public Texture2D GadgetImage53;
	public Texture2D GadgetImage54;
	public Texture2D GadgetImage55;
	public Texture2D GadgetImage56;
	public Texture2D GadgetImage57;
	public Texture2D GadgetImage58;
	public Texture2D GadgetImage59;
	public Texture2D GadgetImage60;
	public Texture2D GadgetImage61;
	public Texture2D GadgetImage62;
	public Texture2D GadgetImage63;
	public Texture2D GadgetImage64;
	public Texture2D GadgetImage65;
	public Texture2D GadgetImage66;
	public Texture2D GadgetImage67;
	public Texture2D GadgetImage68;
	public Texture2D GadgetImage69;
	public Texture2D GadgetImage70;
	public Texture2D GadgetImage71;
	public Texture2D GadgetImage72;
	public Texture2D GadgetImage73;
	public Texture2D GadgetImage74;
	public Texture2D GadgetImage75;
	public Texture2D GadgetImage76;
	public Texture2D GadgetImage77;
	public Texture2D GadgetImage78;
	public Texture2D GadgetImage79;
	public Texture2D GadgetImage80;
	public Texture2D GadgetImage81;
	public Texture2D GadgetImage82;
	public Texture2D GadgetImage83;
	public Texture2D GadgetImage84;
	public Texture2D GadgetImage85;
	public Texture2D GadgetImage86;
	public Texture2D GadgetImage87;
	public Texture2D GadgetImage88;
	public Texture2D GadgetImage89;
	public Texture2D GadgetImage90;
	public Texture2D GadgetImage91;
	public Texture2D GadgetImage92;
	public Texture2D GadgetImage93;
	public Texture2D GadgetImage94;
	public Texture2D GadgetImage95;
	public Texture2D GadgetImage96;
	public Texture2D GadgetImage97;
	public Texture2D GadgetImage98;
	public Texture2D GadgetImage99;
	public Texture2D GadgetImage100;
	public Texture2D GadgetImage101;
	public Texture2D GadgetImage102;
	public Texture2D GadgetImage103;
	public Texture2D GadgetImage104;
	public Texture2D GadgetImage105;
	public Texture2D GadgetImage106;
	public Texture2D GadgetImage107;
	public Texture2D GadgetImage108;
	public Texture2D GadgetImage109;
	public Texture2D GadgetImage110;
	public Texture2D GadgetImage111;
	public Texture2D GadgetImage112;
	public Texture2D GadgetImage113;
	public Texture2D GadgetImage114;
	public Texture2D GadgetImage115;
	public Texture2D GadgetImage116;
	public Texture2D GadgetImage117;
	public Texture2D GadgetImage118;
	public Texture2D GadgetImage119;
	public Texture2D GadgetImage120;
	public Texture2D GadgetImage121;
	public Texture2D GadgetImage122;
	public Texture2D GadgetImage123;
	public Texture2D GadgetImage124;
	public Texture2D GadgetImage125;
	public Texture2D GadgetImage126;
	public Texture2D GadgetImage127;
	public Texture2D GadgetImage128;
	public Texture2D GadgetImage129;
	public Texture2D GadgetImage130;
	public Texture2D GadgetImage131;
	public Texture2D GadgetImage132;
	public Texture2D GadgetImage133;
	public Texture2D GadgetImage134;
	public Texture2D GadgetImage135;
	public Texture2D GadgetImage136;
	public Texture2D GadgetImage137;
	public Texture2D GadgetImage138;
	public Texture2D GadgetImage139;
	public Texture2D GadgetImage140;
	public Texture2D GadgetImage141;
	public Texture2D GadgetImage142;
	public Texture2D GadgetImage143;
	public Texture2D GadgetImage144;
	public Texture2D GadgetImage145;
	public Texture2D GadgetImage146;
	public Texture2D GadgetImage147;
	public Texture2D GadgetImage148;
	public Texture2D GadgetImage149;
	public int ZSlot9;
	public int ZSlot11;
	public int OpenFlag;
	/// <summary>
	/// PlaySound plays koukaon and PlaySecondSound plays koukaon2. Either method does nothing while
	/// its clip is unassigned.
	/// </summary>
	public AudioClip koukaon;
	public AudioClip koukaon2;
	public string Label = "のガジェット";

	public string Label2;
	public string Label3;

	public string Label4;
	public string Label5;
	public string Band1;
	public string Band2;
	public string Band3;
	public string Band4;
	public string Band5;
	public string Band6;
	public GUISkin mainmenuSkin;
	public GUISkin mainmenuSkin2;
	public GUISkin mainmenuSkin3;
	public GUISkin mainmenuSkin4;
	public GUISkin mainmenuSkin5;
	public GUISkin mainmenuSkin7;
	public GUISkin mainmenuSkin8;

	/// <summary>
	/// PickTapped writes this field. It stays null after a tap that hits no collider, and it keeps
	/// the old object while there is no new tap.
	/// </summary>
	[System.NonSerialized]
	public static GameObject selectedGameObject;

	/// <summary>
	/// All three objects must be active in the scene, because GameObject.Find returns null
	/// otherwise and the first transform access would throw. Only one axis changes. For example,
	/// with batorux 5 and tekinomuki 2, all three go to x 3.9 and keep their y and z.
	/// </summary>
	public void itigime() {
		GameObject my_iti = GameObject.Find("my_iti");
		GameObject obj = GameObject.Find("mokuteki");
		GameObject my_sugata = GameObject.Find("my_sugata");
		if (tekinomuki == 1) {
			my_iti.transform.position = new Vector3(Gadget.batorux + 1.1f, my_iti.transform.position.y, my_iti.transform.position.z);
			obj.transform.position = new Vector3(Gadget.batorux + 1.1f, obj.transform.position.y, obj.transform.position.z);
			my_sugata.transform.position = new Vector3(Gadget.batorux + 1.1f, my_sugata.transform.position.y, my_sugata.transform.position.z);
		}

		if (tekinomuki == 2) {
			my_iti.transform.position = new Vector3(Gadget.batorux - 1.1f, my_iti.transform.position.y, my_iti.transform.position.z);
			obj.transform.position = new Vector3(Gadget.batorux - 1.1f, obj.transform.position.y, obj.transform.position.z);
			my_sugata.transform.position = new Vector3(Gadget.batorux - 1.1f, my_sugata.transform.position.y, my_sugata.transform.position.z);
		}

		if (tekinomuki == 3) {
			my_iti.transform.position = new Vector3(my_iti.transform.position.x, Gadget.batoruy - 1.1f, my_iti.transform.position.z);
			obj.transform.position = new Vector3(obj.transform.position.x, Gadget.batoruy - 1.1f, obj.transform.position.z);
			my_sugata.transform.position = new Vector3(my_sugata.transform.position.x, Gadget.batoruy - 1.1f, my_sugata.transform.position.z);
		}

		if (tekinomuki == 4) {
			my_iti.transform.position = new Vector3(my_iti.transform.position.x, Gadget.batoruy + 1.1f, my_iti.transform.position.z);
			obj.transform.position = new Vector3(obj.transform.position.x, Gadget.batoruy + 1.1f, obj.transform.position.z);
			my_sugata.transform.position = new Vector3(my_sugata.transform.position.x, Gadget.batoruy + 1.1f, my_sugata.transform.position.z);
		}
	}

	/// <summary>
	/// This does the same clears as ResetGadgetSlots and also sets bamen to 9999. FixedUpdate puts
	/// bamen back to 0 only after SwitchCount exceeds 50.
	/// </summary>
	public void ResetItemSlots() {
		Gadget.bamen = 9999;
		ScratchIndex = 0;
		while (ScratchIndex < 32) {
			Gadget.aitm[ScratchIndex] = 99;
			ScratchIndex++;
		}
		ScratchIndex = 0;
		while (ScratchIndex < 41) {
			gajye_namae[ScratchIndex] = string.Empty;
			gajye_sugata[ScratchIndex] = 0;
			gajye_setumei[ScratchIndex] = string.Empty;
			gajye_nawa[ScratchIndex] = 0;
			GadgetSlot1[ScratchIndex] = 0;
			GadgetLinks[ScratchIndex] = 0;
			GadgetPower[ScratchIndex] = 0;
			GadgetPower2[ScratchIndex] = 0;
			gajye_cost[ScratchIndex] = 0;
			GadgetLines[ScratchIndex] = 0;
			gajye_idou[ScratchIndex] = 0;
			ScratchIndex++;
		}
	}

	/// <summary>
	/// This clears the same item and gadget tables as ResetItemSlots but leaves bamen alone.
	/// </summary>
	public void ResetGadgetSlots() {
		ScratchIndex = 0;
		while (ScratchIndex < 32) {
			Gadget.aitm[ScratchIndex] = 99;
			ScratchIndex++;
		}
		ScratchIndex = 0;
		while (ScratchIndex < 41) {
			gajye_namae[ScratchIndex] = string.Empty;
			gajye_sugata[ScratchIndex] = 0;
			gajye_setumei[ScratchIndex] = string.Empty;
			gajye_nawa[ScratchIndex] = 0;
			GadgetSlot1[ScratchIndex] = 0;
			GadgetLinks[ScratchIndex] = 0;
			GadgetPower[ScratchIndex] = 0;
			GadgetPower2[ScratchIndex] = 0;
			gajye_cost[ScratchIndex] = 0;
			GadgetLines[ScratchIndex] = 0;
			gajye_idou[ScratchIndex] = 0;
			ScratchIndex++;
		}
	}

	/// <summary>
	/// This copies my_sugata's x and y onto my_iti and mokuteki and keeps their z; my_sugata itself
	/// does not move. The same point is written to FingertipDrag.LastMouseX and LastMouseY.
	/// </summary>
	public void syokiiti() {
		GameObject my_iti = GameObject.Find("my_iti");
		GameObject obj = GameObject.Find("mokuteki");
		GameObject my_sugata = GameObject.Find("my_sugata");
		// transform.position is a struct copy, so a single axis cannot be assigned directly. Each
		// line builds a new Vector3 with one axis replaced, x first and then y.
		my_iti.transform.position = new Vector3(my_sugata.transform.position.x, my_iti.transform.position.y, my_iti.transform.position.z);
		obj.transform.position = new Vector3(my_sugata.transform.position.x, obj.transform.position.y, obj.transform.position.z);
		my_iti.transform.position = new Vector3(my_iti.transform.position.x, my_sugata.transform.position.y, my_iti.transform.position.z);
		obj.transform.position = new Vector3(obj.transform.position.x, my_sugata.transform.position.y, obj.transform.position.z);
		FingertipDrag.LastMouseX = my_sugata.transform.position.x;
		FingertipDrag.LastMouseY = my_sugata.transform.position.y;
	}

	/// <summary>
	/// This moves all three objects to (WarpX, WarpY), keeping z, and sets myitigime's target to
	/// the same point. After that, FixedUpdate walks this component's own object toward WarpX.
	/// </summary>
	public void ApplyWarpPrimary() {
		GameObject my_iti = GameObject.Find("my_iti");
		GameObject obj = GameObject.Find("mokuteki");
		GameObject my_sugata = GameObject.Find("my_sugata");
		my_iti.transform.position = new Vector3(Gadget.WarpX, my_iti.transform.position.y, my_iti.transform.position.z);
		obj.transform.position = new Vector3(Gadget.WarpX, obj.transform.position.y, obj.transform.position.z);
		my_sugata.transform.position = new Vector3(Gadget.WarpX, my_sugata.transform.position.y, my_sugata.transform.position.z);
		my_iti.transform.position = new Vector3(my_iti.transform.position.x, Gadget.WarpY, my_iti.transform.position.z);
		obj.transform.position = new Vector3(obj.transform.position.x, Gadget.WarpY, obj.transform.position.z);
		my_sugata.transform.position = new Vector3(my_sugata.transform.position.x, Gadget.WarpY, my_sugata.transform.position.z);
		myitigime.TargetX = Gadget.WarpX;
		myitigime.TargetY = Gadget.WarpY;
	}

	/// <summary>
	/// This works like ApplyWarpPrimary but uses the second pair, WarpX2 and WarpY2.
	/// </summary>
	public void ApplyWarpSecondary() {
		GameObject my_iti = GameObject.Find("my_iti");
		GameObject obj = GameObject.Find("mokuteki");
		GameObject my_sugata = GameObject.Find("my_sugata");
		my_iti.transform.position = new Vector3(Gadget.WarpX2, my_iti.transform.position.y, my_iti.transform.position.z);
		obj.transform.position = new Vector3(Gadget.WarpX2, obj.transform.position.y, obj.transform.position.z);
		my_sugata.transform.position = new Vector3(Gadget.WarpX2, my_sugata.transform.position.y, my_sugata.transform.position.z);
		my_iti.transform.position = new Vector3(my_iti.transform.position.x, Gadget.WarpY2, my_iti.transform.position.z);
		obj.transform.position = new Vector3(obj.transform.position.x, Gadget.WarpY2, obj.transform.position.z);
		my_sugata.transform.position = new Vector3(my_sugata.transform.position.x, Gadget.WarpY2, my_sugata.transform.position.z);
		myitigime.TargetX = Gadget.WarpX2;
		myitigime.TargetY = Gadget.WarpY2;
	}

	/// <summary>
	/// The test fails when no clip is assigned. Setting audio.clip replaces whatever this object's
	/// AudioSource was playing, and Play starts the new clip from the beginning. The GameObject
	/// needs an AudioSource.
	/// </summary>
	public void PlaySound() {
		if (koukaon) {
			audio.clip = koukaon;
			audio.Play();
		}
	}

	public void PlaySecondSound() {
		if (koukaon2) {
			audio.clip = koukaon2;
			audio.Play();
		}
	}

	/// <summary>
	/// This clones the scene objects named kirakira and kirakira2 at myitigime's position, at z
	/// -20. GameObject.Find only returns active objects, so both templates must stay active in the
	/// scene.
	/// </summary>
	public void SpawnSparkles() {
		GameObject obj = GameObject.Find("kirakira");
		Instantiate(obj, new Vector3(myitigime.PositionX, myitigime.PositionY, -20), Quaternion.identity);
		GameObject obj2 = GameObject.Find("kirakira2");
		Instantiate(obj2, new Vector3(myitigime.PositionX, myitigime.PositionY, -20), Quaternion.identity);
	}

	public void SpawnSparkle3() {
		GameObject obj = GameObject.Find("kirakira3");
		Instantiate(obj, new Vector3(myitigime.PositionX, myitigime.PositionY, -20), Quaternion.identity);
	}

	public void SpawnSparkle4() {
		GameObject obj = GameObject.Find("kirakira4");
		Instantiate(obj, new Vector3(myitigime.PositionX, myitigime.PositionY, -20), Quaternion.identity);
	}

	/// <summary>
	/// The three SpawnDamage methods shift x by -1.5, -1 and -0.5 for dame100, dame10 and dame1.
	/// With PositionX 4 the clones land in a row at 2.5, 3 and 3.5, all 0.2 below PositionY at z
	/// -50.
	/// </summary>
	public void SpawnDamage10() {
		GameObject obj = GameObject.Find("dame10");
		Instantiate(obj, new Vector3(myitigime.PositionX - 1, myitigime.PositionY - 0.20f, -50), Quaternion.identity);
	}

	public void SpawnDamage100() {
		GameObject obj = GameObject.Find("dame100");
		Instantiate(obj, new Vector3(myitigime.PositionX - 1.5f, myitigime.PositionY - 0.20f, -50), Quaternion.identity);
	}

	public void SpawnDamage1() {
		GameObject obj = GameObject.Find("dame1");
		Instantiate(obj, new Vector3(myitigime.PositionX - 0.5f, myitigime.PositionY - 0.20f, -50), Quaternion.identity);
	}

	/// <summary>
	/// Unlike the other spawn helpers, this one takes its position from batorumyugoki rather than
	/// myitigime.
	/// </summary>
	public void SpawnHitEffect() {
		GameObject obj = GameObject.Find("yarare");
		Instantiate(obj, new Vector3(batorumyugoki.PositionX, batorumyugoki.PositionY, -50), Quaternion.identity);
	}

	/// <summary>
	/// Values that must start fresh in every scene are reset here: command and event state, the
	/// serihu counters, SwitchCount, doac and the lookup arrays. The y of 0.80 set here only lasts
	/// until the first FixedUpdate, which forces -1.5.
	/// </summary>
	public void Start() {
		// The HP, attack and noroi reset only runs while eria is below 100.
		if (eria < 100) {
			MaxHitPoints = 100;
			Gadget.HitPoints = 100;
			Gadget.Attack = 10;
			noroi = 0;
		}
		komando = 0;
		komando2 = 0;
		EventState = 0;
		serihu.StepCounter = 0;
		serihu.PageIndex = 0;
		SwitchCount = 0;
		doac = 0;
		ScratchIndex = 0;
		while (ScratchIndex < 10) {
			doaakeru[ScratchIndex] = 0;
			ScratchIndex++;
		}
		ScratchIndex = 0;
		while (ScratchIndex < 50) {
			mojiset[ScratchIndex] = 99;
			poti[ScratchIndex] = 99;
			monoretu[ScratchIndex] = 0;
			ScratchIndex++;
		}
		transform.position = new Vector3(transform.position.x, 0.80f, transform.position.z);
		// syokiiti runs last, once the counters are clear, so my_iti, mokuteki and FingertipDrag
		// start at my_sugata's position.
		syokiiti();
	}

	// A press lasts one frame, and a frame may run no fixed step: the tap is picked in Update as well,
	// and in FixedUpdate for the scripts that check it there (EnemyBehaviour).
	void PickTapped() {
		// A new pick happens on a mouse press this frame, or when the first touch begins or moves.
		// So a dragging finger re-picks on every frame, while a held mouse button does not.
		if (Input.GetMouseButtonDown(0) || (0 < Input.touchCount && (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(0).phase == TouchPhase.Moved))) {
			Vector3 tapPos = Input.mousePosition;
			// When there is a touch, its position wins over the mouse position.
			if (0 < Input.touchCount) tapPos = Input.GetTouch(0).position;
			RaycastHit tapHit;
			// The selection is cleared before the raycast, so a tap on empty space leaves null.
			// Camera.main needs a camera tagged MainCamera.
			selectedGameObject = null;
			if (Physics.Raycast(Camera.main.ScreenPointToRay(tapPos), out tapHit)) selectedGameObject = tapHit.collider.gameObject;
		}
	}

	public void Update() {
		PickTapped();
	}

	/// <summary>
	/// Every fixed step picks the tapped object, advances the counters, pins y and clamps x, then
	/// moves x 0.1 toward myitigime.TargetX.
	/// </summary>
	public void FixedUpdate() {
		PickTapped();
		if (RestFlag > 0) RestFlag--;
		// SwitchCount only goes back to 0 in Start. From the 51st step onward the bamen check runs
		// on every step, but it only changes bamen while bamen is 9999.
		SwitchCount++;
		if (SwitchCount > 50) {
			if (Gadget.bamen == 9999) Gadget.bamen = 0;
		}
		// y is forced to -1.5 on every step, so any other vertical placement of this object does
		// not last.
		transform.position = new Vector3(transform.position.x, -1.5f, transform.position.z);
		// Together with the next test, this clamps x to the range 0 to 31 before the step toward
		// the target.
		if (transform.position.x < 0) {
			transform.position = new Vector3(0, transform.position.y, transform.position.z);
		}
		if (transform.position.x > 31) {
			transform.position = new Vector3(31, transform.position.y, transform.position.z);
		}
		// The object moves left only while x is above 0. There is no snap to the target, so a gap
		// that is not a multiple of 0.1 makes it rock around the target. For example, from 3.0
		// with TargetX 3.25 it goes 3.1, 3.2, 3.3 and then back to 3.2.
		if (transform.position.x > myitigime.TargetX) if (transform.position.x > 0) {
			transform.position = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
		}
		if (transform.position.x < myitigime.TargetX) {
			transform.position = new Vector3(transform.position.x + 0.1f, transform.position.y, transform.position.z);
		}
		// bamen1 is a per-instance copy of the static scene value, refreshed on every fixed step.
		bamen1 = bamen;
	}
}
