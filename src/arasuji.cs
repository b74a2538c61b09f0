/*
 * Shows four story pages one at a time, typewriter style: FixedUpdate advances the reveal count
 * and page, and OnGUI draws the revealed prefix of the current page. Characters appear only while
 * MainMenu.PageIndex is 1. Once a page is fully shown, a touch drag or mouse click moves to the
 * next page, and moving past the fourth page loads scene 1.
 */
using UnityEngine;

[System.Serializable]
public class arasuji : MonoBehaviour
{
	
	public int mati;
	public int tate;
	public int SpareCounter;
	public int CharacterCount;
	public int CharTimer;
	public int VisibleChars;
	public int PageIndex;
	public int DummyCounter;
	public GUISkin mainmenuSkin;

	private string moji = "主は、とても気まぐれなお方であった。\n新たに世界を造っては、滅ぼしてを繰り返してきた。";
	private string moji2 = "主は、我々が住むこの世界にも、最後の日を設定した。\nそして、何処か別の世界へと旅立った。";
	private string moji3 = "最後の日を決定付ける装置は、滅びの旋律を奏でる7つの楽器だ。\n";

	private string moji4 = "その全ての楽器を探し出し、破壊するとこができたなら、我々の未来は続くだろう。";


	public string hako = "";
	public string hako2 = "";
	public string hako3 = "";
	public string hako4 = "";


	
	public void Start() {
		VisibleChars = 0;

	}
	
	public void FixedUpdate(){

		if(0 < Input.touchCount) 
		{ 
			
			// mati is set to 1 only once the page is fully revealed, so input before then is
			// ignored.
			if (Input.GetTouch(0).phase == TouchPhase.Moved && mati == 1){
				PageIndex++;
				VisibleChars = 0;
				mati = 0;	

			}
	
		}

		
		
		
		if (Input.GetMouseButtonDown(0) && mati == 1){
			PageIndex++;
			VisibleChars = 0;
			mati = 0;	
		}

		

		
		if(PageIndex == 0){
			CharacterCount =  moji.Length;
		}

		if(PageIndex == 1){
			CharacterCount =  moji2.Length;
		}

		if(PageIndex == 2){
			CharacterCount =  moji3.Length;
		}

		if(PageIndex == 3){
			CharacterCount =  moji4.Length;
		}

		// While scene 1 loads, CharacterCount keeps page 3's length.
		if(PageIndex == 4){
			Application.LoadLevel(1);
		}

		
		
		if (MainMenu.PageIndex == 1){
			CharTimer++;
		}
		
		// A character appears every third counted tick: CharTimer goes 1, 2, 3, then resets.
		if (CharTimer > 2){
			VisibleChars++;
			CharTimer = 0;	
		}
		
		// For a 10-character page, VisibleChars reaches 10 unclamped; only the next step's 11 is
		// pulled back to 10, which also sets mati.
		if (VisibleChars > CharacterCount){
			VisibleChars = CharacterCount;
			mati = 1;
		}
		
	}
	
	public void OnGUI()
	{
		GUI.skin = mainmenuSkin;

			tate = Screen.height / 2;

		if(PageIndex == 0){	
			// Substring needs VisibleChars no larger than the page length, which the FixedUpdate
			// clamp and page-change reset keep.
			hako = moji.Substring(0, VisibleChars);	
			GUI.Label(new Rect(10, tate, Screen.width - 20, Screen.height - 10),hako);	
		}
		
		if(PageIndex == 1){
			
			hako2 = moji2.Substring(0, VisibleChars);
			GUI.Label(new Rect(10, tate, Screen.width - 20, Screen.height - 10),hako2);
		}

		if(PageIndex == 2){
			
			hako3 = moji3.Substring(0, VisibleChars);
			GUI.Label(new Rect(10, tate, Screen.width - 20, Screen.height - 10),hako3);
		}
		if(PageIndex == 3){
			
			hako4 = moji4.Substring(0, VisibleChars);
			GUI.Label(new Rect(10, tate, Screen.width - 20, Screen.height - 10),hako4);
		}



		
	}
	
}
