/*
 * Draws a Unity immediate-mode menu whose page is chosen by MenuState: a top list of dungeon and
 * utility buttons, then pages for floor selection, a single start button, save deletion and
 * credits. Start resets the static fields on Gadget and serihu whenever this component starts.
 * Progress counters on SaveLoader decide which floor buttons appear and feed the cleared counts on
 * the top list. A floor button sets Gadget.kaisou and related statics, then loads scene 1. OnGUI
 * redraws the current page on every pass, so a click that changes MenuState shows its new page on
 * the next pass.
 */
using UnityEngine;
using Color = UnityEngine.Color;
using System;
using Object = UnityEngine.Object;

[System.Serializable]
public class MainMenu : MonoBehaviour {
	/// <summary>
	/// Set on every OnGUI pass from the screen size, so any value given in the inspector is
	/// overwritten.
	/// </summary>
	public int ButtonX ;
	public int ButtonY ;
	public GUISkin mainmenuSkin  = null;
	public GUISkin mainmenuSkin2  = null;
	[System.NonSerialized]
	public static int PageIndex ;
	/// <summary>
	/// Horizontal step between floor buttons in a row, and the vertical step that places the
	/// buttons on pages 2 and 4 below ButtonY.
	/// </summary>
	public int haba  = 40;
	public int ButtonHeight  = 50;
	/// <summary>
	/// Page selector: 0 top list, 1 and 3 ten-floor pickers, 2 start page, 4 delete confirmation, 5
	/// credits, 6 one-floor picker.
	/// </summary>
	public int MenuState  = 0;
	/// <summary>
	/// Counter shared by both loops in Start, so it is set back to 0 before each loop.
	/// </summary>
	public int LoopCounter  = 0;
	/// <summary>
	/// Both cleared counts are recomputed from SaveLoader each time the top list is drawn.
	/// </summary>
	public int AstarotCleared  = 0;
	public int BaalCleared  = 0;
	/// <summary>
	/// Vertical gap between buttons on the top list.
	/// </summary>
	public int takasa  = 100;
	public AudioClip koukaon  = null;
	/// <summary>
	/// Plays nothing when no clip is assigned. Calling Play again restarts the sound from the
	/// beginning, so fast clicks cut the previous click short. Needs an AudioSource on the same
	/// object.
	/// </summary>
	public virtual  void  PlayClickSound (){
		if(koukaon){
			audio.clip = koukaon;
			audio.Play();
		}
	}
	/// <summary>
	/// Puts the player back to base stats and clears every shared table before the menu is shown.
	/// </summary>
	public virtual  void  Start (){
		Gadget.HitPoints = 100;
		Gadget.MaxHitPoints = 100;
		Gadget.Attack = 10;
		Gadget.noroi = 0;
		Gadget.yukasita = 0;
		Gadget.EventState = 0;
		Gadget.EventState2 = 0;
		Gadget.EventState3 = 0;
		serihu.StepCounter = 0;
		serihu.PageIndex = 0;
		LoopCounter = 0;
		// Fills all 32 entries with 99. The loop bound must stay within the length of Gadget.aitm
		// or the loop throws IndexOutOfRangeException.
		for(;LoopCounter<32;LoopCounter++){
			Gadget.aitm[LoopCounter] = 99;
		}
		LoopCounter = 0;
		// Clears 41 entries in each parallel array. Every array listed must be at least that long.
		for(;LoopCounter<41;LoopCounter++){
			Gadget.gajye_namae[LoopCounter] = string.Empty;
			Gadget.gajye_sugata[LoopCounter] = 0;
			Gadget.gajye_setumei[LoopCounter] = string.Empty;
			Gadget.gajye_nawa[LoopCounter] = 0;
			Gadget.GadgetSlot1[LoopCounter] = 0;
			Gadget.GadgetLinks[LoopCounter] = 0;
			Gadget.GadgetPower[LoopCounter] = 0;
			Gadget.GadgetPower2[LoopCounter] = 0;
			Gadget.gajye_cost[LoopCounter] = 0;
			Gadget.GadgetLines[LoopCounter] = 0;
			Gadget.gajye_idou[LoopCounter] = 0;
		}
	}
	public virtual  void  Update (){
	}
	/// <summary>
	/// Unity can call OnGUI several times per frame, so the skin is set again at the start of each
	/// call.
	/// </summary>
	public virtual  void  OnGUI (){
		GUI.skin = mainmenuSkin;
		// Integer division runs before the multiply. For a screen 800 wide and 600 high, ButtonX =
		// 80 * 4 = 320 and ButtonY = 60 * 3 = 180.
		ButtonX = Screen.width / 10 * 4;
		ButtonY = Screen.height / 10 * 3;
		if(MenuState==0){
			// Astarot floors use kaisou 21 to 30, so sinkoudo2 25 gives 4 cleared. Values of 21 or
			// less are clamped to 0.
			AstarotCleared = SaveLoader.sinkoudo2 - 21;
			if(AstarotCleared < 1){
				AstarotCleared = 0;
			}
			// For example, sinkoudo 4 shows 3 cleared, and the picker then offers floors 1 to 4.
			BaalCleared = SaveLoader.sinkoudo - 1;
			if(BaalCleared < 1){
				BaalCleared = 0;
			}
			// Top-list buttons are stacked at y = 300 + takasa * k. Each one only changes
			// MenuState; the chosen page is drawn from the next pass on.
			if(GUI.Button(new Rect(5,300,Screen.width - 10,50),"バアルの修練場  " + BaalCleared + " /10")){
				PlayClickSound();
				MenuState = 1;
			}
			if(GUI.Button(new Rect(5,300 + takasa,Screen.width - 10,50),"最果ての迷宮  " + SaveLoader.sinkoudo3 + " /1")){
				PlayClickSound();
				MenuState = 2;
			}
			if(GUI.Button(new Rect(5,300 + takasa * 2,Screen.width - 10,50),"アスタロテ宮殿  " + AstarotCleared + " /10")){
				PlayClickSound();
				MenuState = 3;
			}
			if(GUI.Button(new Rect(5,300 + takasa * 3,Screen.width - 10,50),"履歴の削除")){
				PlayClickSound();
				MenuState = 4;
			}
			if(GUI.Button(new Rect(5,300 + takasa * 4,Screen.width - 10,50),"作品情報")){
				PlayClickSound();
				MenuState = 5;
			}
			// Stars are drawn over the first three buttons at fixed heights once each counter
			// passes its full-clear threshold.
			if(SaveLoader.sinkoudo>10){
				GUI.Label(new Rect(5,300,Screen.width - 10,50),"　★");
			}
			if(SaveLoader.sinkoudo3 > 0){
				GUI.Label(new Rect(5,400,Screen.width - 10,50),"　★");
			}
			if(SaveLoader.sinkoudo2 > 30){
				GUI.Label(new Rect(5,500,Screen.width - 10,50),"　★");
			}
		}
		if(MenuState==1){
			GUI.Label(new Rect(5,250,Screen.width - 10,50),"バアルの修練場");
		}
		if(MenuState==2){
			GUI.Label(new Rect(5,250,Screen.width - 10,50),"最果ての迷宮");
		}
		if(MenuState==3){
			GUI.Label(new Rect(5,250,Screen.width - 10,50),"アスタロテ宮殿");
		}
		if(MenuState==4){
			GUI.Label(new Rect(5,250,Screen.width - 10,50),"履歴の削除");
		}
		if(MenuState==5){
			GUI.Label(new Rect(5,250,Screen.width - 10,50),"作品情報");
		}
		if(MenuState==5){
			GUI.Label(new Rect(5,550,Screen.width - 10,50),"更新履歴");
		}
		// The second skin is used for body text and for the buttons drawn after this point.
		GUI.skin = mainmenuSkin2;
		if(MenuState==1){
			GUI.Label(new Rect(5,300,Screen.width - 10,150),"チュートリアルも兼ねた練習用ダンジョン。全10階層。\n固定ダンジョン。フロアごとにステータスの初期化。");
		}
		if(MenuState==2){
			GUI.Label(new Rect(5,300,Screen.width - 10,150),"メインダンジョン。全15階層。最下層にいるボスを討伐すると目標達成。\nランダムダンジョン。");
		}
		if(MenuState==3){
			GUI.Label(new Rect(5,300,Screen.width - 10,150),"オマケダンジョン。知略を駆使して抜け道を探す、ちょっと辛口パズルモード。全10階層。\n固定ダンジョン。フロアごとにステータスの初期化。");
		}
		if(MenuState==4){
			GUI.Label(new Rect(5,300,Screen.width - 10,150),"セーブデータを削除する？");
		}
		if(MenuState==5){
			GUI.Label(new Rect(5,330,Screen.width - 10,150),"このゲームをつくったひと：ヤマダ");
			GUI.Label(new Rect(5,360,Screen.width - 10,150),"製作ツール：Unity");
			GUI.Label(new Rect(5,390,Screen.width - 10,150),"音楽素材：魔王魂　様");
			GUI.Label(new Rect(5,420,Screen.width - 10,150),"効果音素材：ザ・マッチメイカァズ　様");
			GUI.Label(new Rect(5,450,Screen.width - 10,150),"フォント素材：fub工房　様（切絵字）");
			GUI.Label(new Rect(5,480,Screen.width - 10,150),"フォント素材：小林葵　様（あずきフォント・うずらフォント）");
			GUI.Label(new Rect(5,600,Screen.width - 10,150),"2013/03/31　1.0　公開");
			GUI.Label(new Rect(5,620,Screen.width - 10,150),"2013/04/01　1.1　ゲームバランス修正");
			GUI.Label(new Rect(5,640,Screen.width - 10,150),"2013/04/03　1.2　バグの修正");
			GUI.Label(new Rect(5,660,Screen.width - 10,150),"2013/04/05　1.3　バグの修正");
		}
		// Floor 1 is always offered. Floor n appears only when sinkoudo > n - 1. Buttons sit five
		// to a row, spaced by haba, with rows at y 400 and 480. Every button sets bamen, yarareta,
		// eria and kaisou before LoadLevel, because static fields keep their values across the
		// scene load.
		if(MenuState==1){
			if(GUI.Button(new Rect(10,400,50,50),"1")){
				PlayClickSound();
				Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 1;
				Application.LoadLevel(1);
			}
			if(SaveLoader.sinkoudo>1){
				if(GUI.Button(new Rect(10 + haba,400,50,50),"2")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 2;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo>2){
				if(GUI.Button(new Rect(10 + haba * 2,400,50,50),"3")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 3;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo>3){
				if(GUI.Button(new Rect(10 + haba * 3,400,50,50),"4")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 4;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo>4){
				if(GUI.Button(new Rect(10 + haba * 4,400,50,50),"5")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 5;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo>5){
				if(GUI.Button(new Rect(10,480,50,50),"6")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 6;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo>6){
				if(GUI.Button(new Rect(10 + haba,480,50,50),"7")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 7;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo>7){
				if(GUI.Button(new Rect(10 + haba * 2,480,50,50),"8")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 8;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo>8){
				if(GUI.Button(new Rect(10 + haba * 3,480,50,50),"9")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 9;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo>9){
				if(GUI.Button(new Rect(10 + haba * 4,480,50,50),"10")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 10;
					Application.LoadLevel(1);
				}
			}
			if(GUI.Button(new Rect(10,560,50,50),"戻")){
				PlayClickSound();
				MenuState = 0;
			}
		}
		// eria is set to 100 here, while both floor pickers set it to 0.
		if(MenuState==2){
			if(GUI.Button(new Rect(10,ButtonY + haba * 2,200,ButtonHeight),"ＳＴＡＲＴ")){
				PlayClickSound();
				Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 100; Gadget.kaisou = 1;
				Application.LoadLevel(1);
			}
			if(GUI.Button(new Rect(10,ButtonY + haba * 3,200,ButtonHeight),"ＢＡＫＵ")){
				PlayClickSound();
				MenuState = 0;
			}
		}
		// Same layout as page 1, but kaisou runs from 21 to 30. Floor n appears only when
		// sinkoudo2 > 20 + n - 1, so sinkoudo2 23 unlocks floors 1 to 3.
		if(MenuState==3){
			if(GUI.Button(new Rect(10,400,50,50),"1")){
				PlayClickSound();
				Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 21;
				Application.LoadLevel(1);
			}
			if(SaveLoader.sinkoudo2>21){
				if(GUI.Button(new Rect(10 + haba,400,50,50),"2")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 22;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo2>22){
				if(GUI.Button(new Rect(10 + haba * 2,400,50,50),"3")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 23;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo2>23){
				if(GUI.Button(new Rect(10 + haba * 3,400,50,50),"4")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 24;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo2>24){
				if(GUI.Button(new Rect(10 + haba * 4,400,50,50),"5")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 25;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo2>25){
				if(GUI.Button(new Rect(10,480,50,50),"6")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 26;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo2>26){
				if(GUI.Button(new Rect(10 + haba,480,50,50),"7")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 27;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo2>27){
				if(GUI.Button(new Rect(10 + haba * 2,480,50,50),"8")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 28;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo2>28){
				if(GUI.Button(new Rect(10 + haba * 3,480,50,50),"9")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 29;
					Application.LoadLevel(1);
				}
			}
			if(SaveLoader.sinkoudo2>29){
				if(GUI.Button(new Rect(10 + haba * 4,480,50,50),"10")){
					PlayClickSound();
					Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 30;
					Application.LoadLevel(1);
				}
			}
			if(GUI.Button(new Rect(10,560,50,50),"戻")){
				PlayClickSound();
				MenuState = 0;
			}
		}
		if(MenuState==4){
			if(GUI.Button(new Rect(10,ButtonY + haba * 2,200,ButtonHeight),"ＯＫ")){
				PlayClickSound();
				// Removes the three stored keys and also zeroes the counters held in memory.
				// Without the zeroing, the top list and the pickers would keep showing the old
				// progress until the next load.
				PlayerPrefs.DeleteKey("gamedata1");
				PlayerPrefs.DeleteKey("gamedata2");
				PlayerPrefs.DeleteKey("gamedata3");
				SaveLoader.sinkoudo = 0;
				SaveLoader.sinkoudo2 = 0;
				SaveLoader.sinkoudo3 = 0;
				MenuState = 0;
			}
			if(GUI.Button(new Rect(10,ButtonY + haba * 3,200,ButtonHeight),"ＢＡＫＵ")){
				PlayClickSound();
				MenuState = 0;
			}
		}
		// Credits page. Its back button sits below the change list drawn above it.
		if(MenuState==5){
			if(GUI.Button(new Rect(10,700,200,ButtonHeight),"ＢＡＫＵ")){
				PlayClickSound();
				MenuState = 0;
			}
		}
		// Offers only kaisou 41, with the same field setup as the other floor buttons, plus a back
		// button to the top list.
		if(MenuState==6){
			if(GUI.Button(new Rect(10,400,50,50),"1")){
				PlayClickSound();
				Gadget.bamen = 9999; Gadget.yarareta = 0; Gadget.eria = 0; Gadget.kaisou = 41;
				Application.LoadLevel(1);
			}
			if(GUI.Button(new Rect(10,560,50,50),"戻")){
				PlayClickSound();
				MenuState = 0;
			}
		}
	}
	
}
