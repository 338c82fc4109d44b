/*
 * Runs the main-menu scene. Awake fills the tournament fee and prize tables, finds cameras and
 * sound objects by name, and then loads saved options, status, characters, courts and tournament
 * data through GameManager; MenuStart then opens name entry, the main menu or the tournament
 * bracket. Each screen method shows one panel set, sets the matching cameras, writes
 * GameManager.nowMenu and sends messages to helper objects; most screen methods have no caller in
 * this class. Point changes are applied to GameManager.playerPoint at once, and Update then walks
 * a displayed counter toward the stored value and, when it arrives, runs the tournament or
 * tutorial follow-up.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;

public class MenuManager : MonoBehaviour {
	/// <summary>
	/// Panels that the screen methods switch on and off by hand, with no shared helper; a new panel
	/// has to be added to the hide list of each screen method or it stays visible across screens.
	/// </summary>
	public GameObject ui_Main;
	public GameObject ui_OfCoin;
	public GameObject ui_Option;
	public GameObject ui_SelectCourt;
	public GameObject ui_SelectPlayer;
	public GameObject ui_Tournament;

	public GameObject ui_SetInfo;
	public GameObject ui_SetInfo_OK;

	public GameObject ui_OpponentSelect;
	public GameObject ui_SelectLevel;

	public GameObject ui_MyRecord;
	public GameObject ui_Store;
	public GameObject ui_Popup;
	public GameObject ui_Lock;
	public GameObject ui_Court;

	public GameObject ui_MultiSelect;
	public GameObject ui_MultiGameSelect;



	public UILabel ui_name;

	public UILabel ui_country;

	public UILabel ui_player_name;
	public UILabel ui_player_level;
	public UILabel ui_player_Point;
	public UIFilledSprite ui_player_EXP;
	public GameObject ui_PlayerPoint;

	public UILabel ui_Coin_PlayerLabel;
	public UILabel ui_Coin_AILabel;
	public UISprite ui_Coin_playerCountry;
	public UISprite ui_Coin_AICountry;
	public GameObject ui_BuyButton;

	public UILabel ui_Player_Name;
	public UILabel ui_1P_Serve;
	public UILabel ui_1P_Power;
	public UILabel ui_1P_Sliding;
	public UILabel ui_1P_Speed;
	public UILabel ui_2P_Serve;
	public UILabel ui_2P_Power;
	public UILabel ui_2P_Sliding;
	public UILabel ui_2P_Speed;

	public UIFilledSprite ui_player1_Serve ;
	public UIFilledSprite ui_player1_Power ;
	public UIFilledSprite ui_player1_Sliding ;
	public UIFilledSprite ui_player1_Speed ;
	public UIFilledSprite ui_player2_Serve ;
	public UIFilledSprite ui_player2_Power ;
	public UIFilledSprite ui_player2_Sliding ;
	public UIFilledSprite ui_player2_Speed ;



	public UILabel ui_MultiGame;
	public UILabel ui_MultiSearch;
	public UILabel ui_ServerConnect;
	public UILabel ui_MultiRooms;
	int playerLevel;
	float playerEXP;
	int playerPoint;
	/// <summary>
	/// Displayed point value that trails GameManager.playerPoint; PlayerStatus moves it toward the
	/// stored value and prints it, and SetStatus sets it equal on load.
	/// </summary>
	int playerPointCount;
	int playerLevelMax = 99;
	bool one_signal = true;

	/// <summary>
	/// Helper objects that receive SendMessage calls from the screen methods; SendMessage requires
	/// a receiver by default, so a renamed target method logs an error instead of being skipped
	/// silently.
	/// </summary>
	public GameObject ma_Character;
	public GameObject ma_Court;
	public GameObject ma_Coin;
	public GameObject ma_Tournament;
	public GameObject ma_OpponentSelect;
	public GameObject ma_MyRecord;
	public GameObject ma_Store;

	public GameObject ma_Langugae;

	/// <summary>
	/// Static tables read by index 0 to 3 for Ama, Semi, Pro and World, holding amounts as strings
	/// that are parsed or concatenated when used; Awake appends to them on each run and nothing
	/// here clears them, and reads only use indexes 0 to 3.
	/// </summary>
	public static ArrayList tournament_fee = new ArrayList();
	public static ArrayList tournament_Compensation1 = new ArrayList();
	public static ArrayList tournament_Compensation2 = new ArrayList();

	/// <summary>
	/// Amount that ItemBuy subtracts from the player's points; nothing in this class assigns it, so
	/// it stays 0 unless set elsewhere.
	/// </summary>
	public static int CellPoint = 0;
	/// <summary>
	/// Reads and writes go straight to GameManager.isFileReset, so both names refer to one flag;
	/// Profile clears it.
	/// </summary>
	public static bool isFileReset { get { return GameManager.isFileReset; } set { GameManager.isFileReset = value; } }

	public UILabel ui_Ama_Fee;
	public UILabel ui_Semi_Fee;
	public UILabel ui_Pro_Fee;
	public UILabel ui_World_Fee;
	public UILabel ui_Ama_Compensation;
	public UILabel ui_Semi_Compensation;
	public UILabel ui_Pro_Compensation;
	public UILabel ui_World_Compensation;
	public UILabel ui_tournamentLevel;
	public UILabel ui_AmaWins;
	public UILabel ui_SemiWins;
	public UILabel ui_ProWins;
	/// <summary>
	/// Set when TournamentSelectLevel opens the level screen and cleared by MainMenu.
	/// </summary>
	public static bool isTournamentButton;
	public UISprite sprite_Semi;
	public UISprite sprite_Pro;
	public UISprite sprite_World;
	/// <summary>
	/// Unlock flags written by TournamentSelectLevel from the win counts: Semi needs 5 amateur
	/// wins, Pro needs 10 semi-pro wins and World needs 15 pro wins.
	/// </summary>
	public static bool isSemi;
	public static bool isPro;
	public static bool isWorld;

	static Dictionary<string, int> da;
	static Dictionary<string, int> db;
	static Dictionary<string, int> dc;
	static Dictionary<string, int> dd;
	static Dictionary<string, int> de;



	/// <summary>
	/// Counter animation state: "UP" counts up, "Down" counts down, and any other value (set to
	/// "NULL" on arrival) leaves the counter still; the exact spelling and case must match the
	/// checks in PlayerStatus.
	/// </summary>
	string pointDirection;
	/// <summary>
	/// Gap between stored and shown points at the moment a change starts; PlayerStatus steps by a
	/// fiftieth of it per frame, with a minimum step of 1.
	/// </summary>
	int pointDistance;

	/// <summary>
	/// Set by FileClear after a save reset; while it is true OpponentSelect also sends Start to the
	/// opponent selector, and nothing in this class sets it back to false.
	/// </summary>
	bool isFirst;
	bool startProgress;
	bool isUpdate;

	int characterCount;
	int courtCount;

	public UILabel infoFullVersion;
	public GameObject infoFullPanel;

	/// <summary>
	/// Cached in Awake because GameObject.Find returns only active objects, and the screen methods
	/// deactivate these cameras later.
	/// </summary>
	GameObject coin_1P_Cam;
	GameObject coin_2P_Cam;
	GameObject coin_coin_cam;

	string characterLoadPath;

	/// <summary>
	/// While true, Update reads the option sliders; OptionSelect sets it and several other screen
	/// methods clear it.
	/// </summary>
	bool isOption;
	/// <summary>
	/// Last slider values applied, so Update calls SetSound or SetBGM only when a slider has
	/// actually moved.
	/// </summary>
	float bf_Sound;
	float bf_BGM;
	public UISlider sl_Sound;
	public UISlider sl_BGM;

	/// <summary>
	/// True while the tournament win track plays in place of the BGM; AudioPausePlay resumes that
	/// track instead of the BGM, and MainMenu clears the flag.
	/// </summary>
	bool isTournamentWin;

	GameObject audio_BGM;
	GameObject audio_OK;
	GameObject audio_Back;
	GameObject audio_Tournament_Win;
	GameObject audio_Arrow;

	GameObject selectPlayer_Cam;
	GameObject selectOpponent_Cam;
	GameObject storePlayer_Cam;

	public UILabel info_Eng;
	public UILabel info_Kor;
	public UILabel info_Jap;
	public UILabel option_Eng;
	public UILabel option_Kor;
	public UILabel option_Jap;
	public UISprite info_EngSp;
	public UISprite info_KorSp;
	public UISprite info_JapSp;
	public UISprite option_EngSp;
	public UISprite option_KorSp;
	public UISprite option_JapSp;

	public GameObject ui_Difficulty;

	string characterPath = "Prefab/GamePlay/Characters/";
	string aniFolder = "Prefab/MainMenu/Animation/";

	void Awake() {
		
		// 토너먼트 입장 참여비 상금셋팅
		for (int i = 0; i < 4; i++) {
			// Index i selects the difficulty (0 Ama, 1 Semi, 2 Pro, 3 World), the same order as n
			// in SetCompensation; Compensation1 holds the first-place prize and Compensation2 the
			// second-place prize, e.g. Pro pays 800 for first and 600 for second.
			switch (i) {
			case 0 :
				tournament_fee.Add("100");
				tournament_Compensation1.Add("400");
				tournament_Compensation2.Add("200");
				break;
			case 1 :
				tournament_fee.Add("150");
				tournament_Compensation1.Add("600");
				tournament_Compensation2.Add("400");
				break;
			case 2 :
				tournament_fee.Add("200");
				tournament_Compensation1.Add("800");
				tournament_Compensation2.Add("600");
				break;
			case 3 :
				tournament_fee.Add("300");
				tournament_Compensation1.Add("1200");
				tournament_Compensation2.Add("1000");
				break;
			}
		}

		// 캠 셋팅
		coin_1P_Cam = GameObject.Find("Coin Camera(1P)");
		coin_2P_Cam = GameObject.Find("Coin Camera(2P)");
		coin_coin_cam = GameObject.Find("Coin Camera(Coin)");			
		selectPlayer_Cam = GameObject.Find("SelectPlayer Camera");
		storePlayer_Cam = GameObject.Find("StorePlayer Camera");
		selectOpponent_Cam = GameObject.Find("SelectOpponent Camera");

		// 사운드 셋팅
		audio_BGM = GameObject.Find("MainBGM_1");
		audio_OK = GameObject.Find("button_select_OK");
		audio_Back = GameObject.Find("button_select_Back");
		audio_Tournament_Win = GameObject.Find("tournament_win");
		audio_Arrow = GameObject.Find("button_select_Arrow");

		// Loading from Awake means the saved profile and the first screen are set up before this
		// component's first Update.
		LoadProfile ();
	}

	void LoadProfile () {
		// LoadOption runs first so the isBGM check below reads the saved setting; MenuStart runs
		// last because SetStatus uses the loaded status values.
		GameManager.LoadOption ();
		if(GameManager.isBGM){
			audio_BGM.audio.Play();
		}
		ma_Langugae.SendMessage ("LanguageLoad");
		GameManager.LoadStatus ();
		GameManager.LoadCharacter ();
		GameManager.LoadCourt ();
		GameManager.LoadTournamentStatus ();
		MenuStart ();
	}

	void ProfileCheck () {
		// A name is accepted only if it is 3 to 7 characters long and differs from the
		// placeholder, e.g. "Kim" shows the OK button and "Jo" hides it; the label text is copied
		// to GameManager.playerName on every call, valid or not.
		if(ui_name.text != "Enter your name" && ui_name.text.Length >= 3 && ui_name.text.Length <= 7){
			ui_SetInfo_OK.SetActive(true);
		} else {
			ui_SetInfo_OK.SetActive(false);
		}

		GameManager.playerName = ui_name.text;
	}






	void Update () {
		// GameManager.isQuit tracks which of two states Escape is in: the first press stops time
		// and audio and opens the Quit popup, the second hides the popup and restores both; Pause
		// toggles timeScale, so the two calls must stay paired.
		if(Input.GetKeyUp(KeyCode.Escape)){
			if(!GameManager.isQuit){
				Debug.Log("종료 확인");
				Pause();
				GameManager.isQuit = true;
				OpenPopup("Quit");
				AudioPause();
			} else {
				ui_Popup.SetActive(false);
				GameManager.isQuit = false;
				Pause();
				AudioPausePlay();
			}
		}




		// 초기 프로필 설정
		if(ui_SetInfo.active){
			// Runs every frame while name entry is shown, so the OK button follows each edit of
			// the name.
			ProfileCheck();
		}

		// 유저 포인트 및 EXP 정보 출력
		PlayerStatus ();

		// 동전던지기에서 유저 특성 활성화
		if(ui_OfCoin){
			ui_player1_Serve.fillAmount = GameManager.p1_Serve / 10f;
			ui_player1_Power.fillAmount = GameManager.p1_Power/ 10f;
			ui_player1_Sliding.fillAmount = GameManager.p1_Sliding/ 10f;
			ui_player1_Speed.fillAmount = GameManager.p1_Speed/ 10f;
			ui_player2_Serve.fillAmount = GameManager.p2_Serve/ 10f;
			ui_player2_Power.fillAmount = GameManager.p2_Power/ 10f;
			ui_player2_Sliding.fillAmount = GameManager.p2_Sliding/ 10f;
			ui_player2_Speed.fillAmount = GameManager.p2_Speed/ 10f;
		}

		// 옵션에서 슬라이더 값으로 사운드 설정
		if(isOption){
			// BGM
			if (bf_BGM != sl_BGM.sliderValue) {
				// Each slider acts as an on/off switch: only a value above 0.5 turns the sound on,
				// so exactly 0.5 counts as off.
				if(sl_BGM.sliderValue > 0.5)
				{
					SetBGM(true);
				}
				else
				{
					SetBGM(false);
				}
				bf_BGM = sl_BGM.sliderValue;
				
			}
			
			// Sound
			if (bf_Sound != sl_Sound.sliderValue) {
				if(sl_Sound.sliderValue > 0.5)
				{
					SetSound(true);
				}
				else
				{
					SetSound(false);
				}
				bf_Sound = sl_Sound.sliderValue;	
			}
		}
	}

	void MenuStart () {
		// GameManager.isFirst selects first-run name entry; a returning profile is clamped and
		// shown, and a return from a tournament reopens the bracket instead of the main menu.
		if(!GameManager.isFirst){
			SetStatus();
			if(GameManager.beforeMenu != "Tournament")
				MainMenu();
			else
				TournamentBrackets();
		} else {
			Profile();
		}

		Debug.Log ("(메인메뉴) 기초 설정 완료!!");
	}

	void SetStatus () {
		// Points and level are clamped to their maxima before display; at the maximum level EXP is
		// fixed at 10, which PlayerStatus draws as a full bar.
		if(GameManager.playerPoint >= GameManager.playerMAXPoint){
			GameManager.playerPoint = GameManager.playerMAXPoint;
		}
		if(GameManager.playerLevel >= GameManager.playerMAXLevel){
			GameManager.playerLevel = GameManager.playerMAXLevel;
			GameManager.playerEXP = 10;
		}

		ui_Player_Name.text = GameManager.playerName;
		// The counter starts equal to the stored points, so nothing animates until a reward or a
		// purchase sets pointDirection.
		playerPointCount = GameManager.playerPoint;
		ui_player_level.text = GameManager.playerLevel.ToString();
	}

	void Profile () {
		// Hides every panel and camera except name entry; unlike the other screen methods it also
		// hides the point display and the lock overlay.
		Debug.Log ("(메인메뉴) 캐릭터 닉네임 작성!!");
		
		ui_SelectCourt.SetActive (false);ui_SelectPlayer.SetActive (false);ui_Option.SetActive (false);
		ui_OfCoin.SetActive(false);ui_Tournament.SetActive (false);ui_SetInfo.SetActive (true);
		ui_Main.SetActive (false);ui_BuyButton.SetActive (false);ui_PlayerPoint.SetActive (false);ui_OpponentSelect.SetActive (false);
		ui_SelectLevel.SetActive (false);ui_MultiSelect.SetActive (false); ui_MultiGameSelect.SetActive (false);
		ui_BuyButton.SetActive (false); ui_MyRecord.SetActive (false); ui_Store.SetActive (false); ui_Lock.SetActive (false);
		coin_1P_Cam.SetActive(false);coin_2P_Cam.SetActive(false);coin_coin_cam.SetActive(false);		
		selectPlayer_Cam.SetActive(false);storePlayer_Cam.SetActive(false);selectOpponent_Cam.SetActive(false);
		ui_Popup.SetActive (false);
		isFileReset = false;
		
		GameManager.nowMenu = "Set Info";
	}

	void MainMenu () {
		// Stops the win track and restarts the BGM only if BGM is on and not already playing, so
		// returning here from another screen does not restart the music.
		isTournamentButton = false;
		Debug.Log ("(메인메뉴) 메인메뉴 시작!!");		

		if(audio_Tournament_Win.audio.isPlaying){
			audio_Tournament_Win.audio.Stop();
		}
		isTournamentWin = false;
		if(!audio_BGM.audio.isPlaying && GameManager.isBGM){
			audio_BGM.audio.Play();
		}

		GameManager.nowMenu = "Main";

		ui_SelectCourt.SetActive (false);ui_SelectPlayer.SetActive (false);ui_Option.SetActive (false);
		ui_OfCoin.SetActive(false);ui_Tournament.SetActive (false);ui_SetInfo.SetActive (false);
		ui_Main.SetActive (true);ui_BuyButton.SetActive (false);ui_PlayerPoint.SetActive (true);ui_OpponentSelect.SetActive (false);
		ui_SelectLevel.SetActive (false);ui_MultiSelect.SetActive (false); ui_MultiGameSelect.SetActive (false);
		ui_BuyButton.SetActive (false); ui_MyRecord.SetActive (false); ui_Store.SetActive (false); ui_Lock.SetActive (false);
		coin_1P_Cam.SetActive(false);coin_2P_Cam.SetActive(false);coin_coin_cam.SetActive(false);		
		selectPlayer_Cam.SetActive(false);storePlayer_Cam.SetActive(false);selectOpponent_Cam.SetActive(false);
		ui_Popup.SetActive (false);

		isOption = false;
		ma_Langugae.SendMessage ("MainMenu");

		// 튜토리얼 보상시...
		if (GameManager.tutoClear == "Clear") {
			ui_Popup.SetActive (true);
			ui_Popup.SendMessage ("SetCompensation", 1000);
			ui_Popup.SendMessage ("SetPopupText", "TutorialClear");
			GameManager.tutoClear = "Compensation";
		}
	}

	void PlayerSelect () {
		// Shows the character picker with its camera, and sends Reset to the character object on
		// each visit.
		GameManager.nowMenu = "SelectPlayer";

		ui_SelectCourt.SetActive (false);ui_SelectPlayer.SetActive (true);ui_Option.SetActive (false);
		ui_OfCoin.SetActive(false);ui_Tournament.SetActive (false);ui_SetInfo.SetActive (false);
		ui_Main.SetActive (false);ui_BuyButton.SetActive (false);ui_PlayerPoint.SetActive (true);ui_Popup.SetActive (false);ui_OpponentSelect.SetActive (false);
		ui_SelectLevel.SetActive (false);ui_MultiSelect.SetActive (false); ui_MultiGameSelect.SetActive (false);
		ui_BuyButton.SetActive (false); ui_MyRecord.SetActive (false); ui_Store.SetActive (false);
		coin_1P_Cam.SetActive(false);coin_2P_Cam.SetActive(false);coin_coin_cam.SetActive(false);		
		selectPlayer_Cam.SetActive(true);selectOpponent_Cam.SetActive(false);

		isOption = false;
		ma_Langugae.SendMessage ("SelectPlayer");
		ma_Character.SendMessage ("Reset");
	}

	void PlayerStatus () {
		// 포인트 증감 표시
		if(pointDirection == "UP"){
			// The step is a fiftieth of the starting gap, with a minimum of 1: a 1000-point reward
			// moves 20 per frame and arrives in 50 frames, while a 30-point reward moves 1 per
			// frame for 30 frames.
			if(playerPointCount < GameManager.playerPoint){
				playerPointCount += Mathf.Max(1, pointDistance/50);
			}

			// Overshoot is clamped to the stored value, and the follow-up runs only once because
			// pointDirection leaves "UP". After a tournament the main menu returns once
			// TournamentEnd's delay has passed; after the tutorial the popup closes and the reward
			// is saved.
			if(playerPointCount >= GameManager.playerPoint){
				playerPointCount = GameManager.playerPoint;
				pointDirection = "NULL";
				if(GameManager.beforeMenu == "Tournament"){
					StartCoroutine( TournamentEnd() );
				}

				if(GameManager.beforeMenu == "Tutorial"){
					ui_Popup.SetActive(false);
					GameManager.SaveFiles();
				}
			}
		} else if(pointDirection == "Down"){
			if(playerPointCount > GameManager.playerPoint){
				playerPointCount -= Mathf.Max(1, pointDistance/50);
			}
			
			// When a deduction finishes while beforeMenu is "Tournament", the bracket opens;
			// ItemBuy has already saved the new total.
			if(playerPointCount <= GameManager.playerPoint){
				playerPointCount = GameManager.playerPoint;
				pointDirection = "NULL";
				if(GameManager.beforeMenu == "Tournament"){
					TournamentBrackets();
				}
			}
		}

		// EXP is drawn on a 0 to 10 scale, the same 10 that SetStatus sets at the maximum level.
		ui_player_EXP.fillAmount = GameManager.playerEXP / 10;
		
		// The "#,#" format prints an empty string for 0, so zero and negative counts are written
		// as "0" directly; 12500 is printed with a group separator, such as 12,500.
		if(playerPointCount > 0){
			ui_player_Point.text = playerPointCount.ToString("#,#");
		} else {
			ui_player_Point.text = "0";
		}
	}



	void OpponentSelect () {
		// The selector receives the current language, then Reset, and also Start only when isFirst
		// was set by FileClear.
		GameManager.nowMenu = "OpponentSelect";

		ui_SelectCourt.SetActive (false);ui_SelectPlayer.SetActive (false);ui_Option.SetActive (false);
		ui_OfCoin.SetActive(false);ui_Tournament.SetActive (false);ui_SetInfo.SetActive (false);
		ui_Main.SetActive (false);ui_PlayerPoint.SetActive (true);ui_Popup.SetActive (false);ui_OpponentSelect.SetActive (true);
		ui_SelectLevel.SetActive (false);ui_MultiSelect.SetActive (false); ui_MultiGameSelect.SetActive (false);
		ui_BuyButton.SetActive (false); ui_MyRecord.SetActive (false); ui_Store.SetActive (false);
		coin_1P_Cam.SetActive(false);coin_2P_Cam.SetActive(false);coin_coin_cam.SetActive(false);		
		selectPlayer_Cam.SetActive(false);selectOpponent_Cam.SetActive(true);

		isOption = false;
		ma_Langugae.SendMessage ("OpponentPlayer");
		ma_OpponentSelect.SendMessage ("SetLanguage", GameManager.language);
		ma_OpponentSelect.SendMessage ("Reset");

		if(isFirst){
			ma_OpponentSelect.SendMessage ("Start");
		}
	}

	void CourtSelect () {
		// When beforeMenu is "Multi" the coin panel is left as it is instead of being hidden;
		// everything else follows the usual hide list.
		GameManager.nowMenu = "SelectCourt";

		ui_SelectCourt.SetActive (true);ui_SelectPlayer.SetActive (false);ui_Option.SetActive (false);
		if(GameManager.beforeMenu != "Multi")
			ui_OfCoin.SetActive(false);
		ui_Tournament.SetActive (false);ui_SetInfo.SetActive (false);
		ui_Main.SetActive (false);ui_PlayerPoint.SetActive (true);ui_Popup.SetActive (false);ui_OpponentSelect.SetActive (false);
		ui_SelectLevel.SetActive (false);ui_MultiSelect.SetActive (false); ui_MultiGameSelect.SetActive (false);
		ui_BuyButton.SetActive (false); ui_MyRecord.SetActive (false); ui_Store.SetActive (false);
		coin_1P_Cam.SetActive(false);coin_2P_Cam.SetActive(false);coin_coin_cam.SetActive(false);		
		selectPlayer_Cam.SetActive(false);selectOpponent_Cam.SetActive(false);

		isOption = false;
		ma_Langugae.SendMessage ("SelectCourt");
		ma_Court.SendMessage ("CourtSelectStart");
	}

	void OptionSelect () {
		// The option panel is activated before SmashRangeChange runs, because that method finds
		// its buttons by path and GameObject.Find skips inactive objects.
		ui_SelectCourt.SetActive (false);ui_SelectPlayer.SetActive (false);ui_Option.SetActive (true);
		ui_OfCoin.SetActive(false);ui_Tournament.SetActive (false);ui_SetInfo.SetActive (false);
		ui_Main.SetActive (false);ui_PlayerPoint.SetActive (true);ui_Popup.SetActive (false);ui_OpponentSelect.SetActive (false);
		ui_SelectLevel.SetActive (false);ui_MultiSelect.SetActive (false); ui_MultiGameSelect.SetActive (false);
		ui_BuyButton.SetActive (false); ui_MyRecord.SetActive (false); ui_Store.SetActive (false);
		coin_1P_Cam.SetActive(false);coin_2P_Cam.SetActive(false);coin_coin_cam.SetActive(false);		
		selectPlayer_Cam.SetActive(false);
		
		// 옵션셋팅
		isOption = true;

		// The sliders are snapped to 0 or 1 from the saved flags, and bf_Sound and bf_BGM take the
		// same values, so the next Update sees no change and applies nothing.
		if(GameManager.isSound){
			bf_Sound = 1;
			sl_Sound.sliderValue = 1;
		} else {
			bf_Sound = 0;
			sl_Sound.sliderValue = 0;
		}

		if(GameManager.isBGM){
			bf_BGM = 1;
			sl_BGM.sliderValue = 1;
		} else {
			bf_BGM = 0;
			sl_BGM.sliderValue = 0;
		}
		
		// nowMenu must be "Option" before LanguageChange runs, since that method updates only the
		// labels of the current menu.
		GameManager.nowMenu = "Option";
		LanguageChange ();
		SmashRangeChange ();
	}

	void MyRecordSelect () {
		// Shows the record panel and asks ma_MyRecord to fill it; isOption is left as it was.
		GameManager.nowMenu = "MyRecord";

		ui_SelectCourt.SetActive (false);ui_SelectPlayer.SetActive (false);ui_Option.SetActive (false);
		ui_OfCoin.SetActive(false);ui_Tournament.SetActive (false);ui_SetInfo.SetActive (false);
		ui_Main.SetActive (false);ui_PlayerPoint.SetActive (true);ui_Popup.SetActive (false);ui_OpponentSelect.SetActive (false);
		ui_SelectLevel.SetActive (false);ui_MultiSelect.SetActive (false); ui_MultiGameSelect.SetActive (false);
		ui_BuyButton.SetActive (false); ui_MyRecord.SetActive (true); ui_Store.SetActive (false);
		coin_1P_Cam.SetActive(false);coin_2P_Cam.SetActive(false);coin_coin_cam.SetActive(false);		
		selectPlayer_Cam.SetActive(false);

		ma_Langugae.SendMessage ("MyRecord");
		ma_MyRecord.SendMessage ("ShowMyRecord");
	}

	void CoinSelect () {
		// Shows the coin-toss panel with its three cameras and hides the point display.
		GameManager.nowMenu = "OfCoin";

		ui_SelectCourt.SetActive (false);ui_SelectPlayer.SetActive (false);ui_Option.SetActive (false);
		ui_OfCoin.SetActive(true);ui_Tournament.SetActive (false);ui_SetInfo.SetActive (false);
		ui_Main.SetActive (false);ui_PlayerPoint.SetActive (false);ui_Popup.SetActive (false);ui_OpponentSelect.SetActive (false);
		ui_SelectLevel.SetActive (false);ui_MultiSelect.SetActive (false); ui_MultiGameSelect.SetActive (false);
		ui_BuyButton.SetActive (false); ui_MyRecord.SetActive (false); ui_Store.SetActive (false);
		coin_1P_Cam.SetActive(true);coin_2P_Cam.SetActive(true);coin_coin_cam.SetActive(true);		
		selectPlayer_Cam.SetActive(false);

		isOption = false;
		ma_Langugae.SendMessage("OfCoin");	// 언어셋팅
		
		// 등장인물 변수셋팅
		GameManager.Set1PStatus();
		ui_Coin_PlayerLabel.text = GameManager.p1Name;
		ui_Coin_playerCountry.spriteName = GameManager.CountryFlag("1P");
		// Finding the model by name needs a scene object named exactly as GameManager.p1Model, and
		// it must be active.
		GameObject.Find(GameManager.p1Model).animation.Play("stand");
		GameManager.Set2PStatus();
		if(GameManager.language == "ENGLISH") {
		ui_Coin_AILabel.text = GameManager.p2Name;
		} else {
		ui_Coin_AILabel.text = GameManager.CharacterName(GameManager.p2Name);
		}
		ui_Coin_AICountry.spriteName = GameManager.CountryFlag("2P");
		GameObject.Find(GameManager.p2Model).animation.Play("stand");
		
		// 캠위치 및 캐릭터 방향 설정
		int p1ModelIndex = 0;
		foreach(string cha in GameManager.characters){
			string[] chaParts = cha.Split("/"[0]);
			if( GameManager.p1Model == chaParts[0]){
				break;
			} else {
				p1ModelIndex++;
			}
		}
		coin_1P_Cam.transform.position = new Vector3((p1ModelIndex * -5), 1.5f, 3.5f);
		coin_1P_Cam.transform.eulerAngles = new Vector3(0 ,180, 0);
		
		int p2ModelIndex = 0;
		foreach(string cha in GameManager.characters){
			string[] chaParts = cha.Split("/"[0]);
			if( GameManager.p2Model == chaParts[0]){
				break;
			} else {
				p2ModelIndex++;
			}
		}		
		coin_2P_Cam.transform.position = new Vector3((p2ModelIndex * -5), 1.5f, 3.5f);
		coin_2P_Cam.transform.eulerAngles = new Vector3(0 ,180, 0);
		
		// Only the 1P model is turned to face forward here; the 2P model keeps its rotation.
		GameObject.Find(GameManager.p1Model).transform.eulerAngles = new Vector3(0, 0, 0);
		SetPlayerAbility ();
		
		ma_Coin.SendMessage("CoinReset");
		
		Debug.Log ("동전 던지기 셋팅 완료");
	}
	
	void StoreSelect () {
		// Shows the store together with ui_Lock and asks the store to restart.
		GameManager.nowMenu = "Store";

		ui_SelectCourt.SetActive (false);ui_SelectPlayer.SetActive (false);ui_Option.SetActive (false);
		ui_OfCoin.SetActive(false);ui_Tournament.SetActive (false);ui_SetInfo.SetActive (false);
		ui_Main.SetActive (false);ui_PlayerPoint.SetActive (true);ui_Popup.SetActive (false);ui_OpponentSelect.SetActive (false);
		ui_SelectLevel.SetActive (false);ui_MultiSelect.SetActive (false); ui_MultiGameSelect.SetActive (false);
		ui_BuyButton.SetActive (false); ui_MyRecord.SetActive (false); ui_Store.SetActive (true); ui_Lock.SetActive (true);
		coin_1P_Cam.SetActive(false);coin_2P_Cam.SetActive(false);coin_coin_cam.SetActive(false);		
		selectPlayer_Cam.SetActive(false);

		ma_Langugae.SendMessage ("STORE");
		ma_Store.SendMessage ("ReStart");
	}

	void RandomAISelect () {
		// Random.Range with int bounds excludes the upper bound, so any index from 0 to Count - 1
		// can be drawn; an empty character list makes the index lookup throw.
		string[] chaParts = GameManager.characters[Random.Range(0, GameManager.characters.Count)].ToString().Split ("/"[0]);
		GameManager.p2Model = chaParts[0];
		GameManager.Set2PStatus ();
	}

	void TournamentBrackets () {
		isOption = false;

		GameManager.nowMenu = "Tornament";

		bool isNewTournament = false;

		ui_SelectCourt.SetActive (false);ui_SelectPlayer.SetActive (false);ui_Option.SetActive (false);
		ui_OfCoin.SetActive(false);ui_Tournament.SetActive (true);ui_SetInfo.SetActive (false);
		ui_Main.SetActive (false);ui_PlayerPoint.SetActive (true);ui_Popup.SetActive (false);ui_OpponentSelect.SetActive (false);
		ui_SelectLevel.SetActive (false);ui_MultiSelect.SetActive (false); ui_MultiGameSelect.SetActive (false);
		ui_BuyButton.SetActive (false); ui_MyRecord.SetActive (false);
		coin_1P_Cam.SetActive(false);coin_2P_Cam.SetActive(false);coin_coin_cam.SetActive(false);		
		selectPlayer_Cam.SetActive(false);
		string _AiLevel = string.Empty;

		// The difficulty key becomes the level caption; an unknown key leaves the caption as
		// "LEVEL : " with nothing after it.
		switch (GameManager.AIDifficulty) {
		case "Ama": _AiLevel = "AMATEUR";
			break;
		case "Semi" : _AiLevel = "SEMI-PRO";
			break;
		case "Pro" : _AiLevel = "PRO";
			break;
		case"World" : _AiLevel = "World";
			break;
		}

		ui_tournamentLevel.text = "LEVEL : " + _AiLevel;
		
		// A tourCount of 0 means no tournament is in progress, so a new one starts; any other
		// value resumes the current one through ReTournament.
		if(GameManager.tourCount == 0){
			isNewTournament = true;
		}
		
		ma_Langugae.SendMessage ("Tournament");
		if(isNewTournament)
			ma_Tournament.SendMessage ("StartTournament");
		else
			ma_Tournament.SendMessage ("ReTournament");
	}

	/// <summary>
	/// Rank 0 is a loss: it opens the loss popup and returns to the main menu 3 seconds later.
	/// Ranks 1 and 2 pick index n from the difficulty (0 Ama to 3 World) and pass the prize from
	/// the first- or second-place table to the popup, e.g. World first place pays 1200 and Semi
	/// second place pays 400. Any other rank does nothing.
	/// </summary>
	public void SetCompensation (int rank) {
		int n = 0;
		switch (rank) {
		case 0 :
			OpenPopup("TournamentLose");
			StartCoroutine ( TournamentEnd() );
			break;
		case 1 :
			
			// The win track replaces the BGM only when BGM is on, and isTournamentWin follows the
			// same condition, so AudioPausePlay resumes whichever track is playing.
			if (GameManager.isBGM) {
				audio_BGM.audio.Stop ();
				audio_Tournament_Win.audio.Play ();
				isTournamentWin = true;
			}
			// Only a first place adds to the win counts that TournamentSelectLevel uses to unlock
			// levels; an unknown difficulty leaves n at 0 and pays the Ama prize.
			switch (GameManager.AIDifficulty) {
			case "Ama" :
				GameManager.win_Ama ++;
				n = 0;
				break;
			case "Semi" :
				GameManager.win_Semi ++;
				n = 1;
				break;
			case "Pro" :
				GameManager.win_Pro ++;
				n = 2;
				break;
			case "World" :
				GameManager.win_World ++;
				n = 3;
				break;
			}
			
			OpenPopup ("TournamentRank1");
			
			
			ui_Popup.SendMessage ("SetCompensation", int.Parse (tournament_Compensation1 [n].ToString ()));
			break;
		case 2 :
			if (GameManager.isBGM) {
				audio_BGM.audio.Stop ();
				audio_Tournament_Win.audio.Play ();
				isTournamentWin = true;
			}
			switch (GameManager.AIDifficulty) {
			case "Ama" :n = 0;
				break;
			case "Semi" :n = 1;
				break;
			case "Pro" :n = 2;
				break;
			case "World" :n = 3;
				break;
			}
			OpenPopup ("TournamentRank2");
			ui_Popup.SendMessage ("SetCompensation", int.Parse (tournament_Compensation2 [n].ToString ()));
			break;
		}
	}

	void TournamentSelectLevel () {
		GameManager.nowMenu = "SelectLevel";
		isTournamentButton = true;

		ui_SelectCourt.SetActive (false);ui_SelectPlayer.SetActive (false);ui_Option.SetActive (false);
		ui_OfCoin.SetActive(false);ui_Tournament.SetActive (false);ui_SetInfo.SetActive (false);
		ui_Main.SetActive (false);ui_PlayerPoint.SetActive (true);ui_Popup.SetActive (false);ui_OpponentSelect.SetActive (false);
		ui_SelectLevel.SetActive (true);ui_MultiSelect.SetActive (false);
		coin_1P_Cam.SetActive(false);coin_2P_Cam.SetActive(false);coin_coin_cam.SetActive(false);		
		selectPlayer_Cam.SetActive(false);

		// The prize labels show only the first-place amounts.
		ui_Ama_Fee.text = tournament_fee[0] + "P";
		ui_Ama_Compensation.text = tournament_Compensation1[0] + "P";
		ui_Semi_Fee.text = tournament_fee[1] + "P";
		ui_Semi_Compensation.text = tournament_Compensation1[1] + "P";
		ui_Pro_Fee.text = tournament_fee[2] + "P";
		ui_Pro_Compensation.text = tournament_Compensation1[2] + "P";
		ui_World_Fee.text = tournament_fee[3] + "P";
		ui_World_Compensation.text = tournament_Compensation1[3] + "P";
		

		// Wins needed to unlock the next level; the label shows how many are left, e.g. 2 amateur
		// wins with a target of 5 prints "AMA 3 WIN" in English.
		int winAmount1 = 5;
		int winAmount2 = 10;
		int winAmount3 = 15;
		
		if(GameManager.win_Ama < winAmount1){
			// Each lock is reached through its button, because GameObject.Find does not see a lock
			// that an earlier visit set inactive.
			GameObject.Find ("2 - Semi Pro Button").transform.Find ("Lock").gameObject.SetActive (true);
			if(GameManager.language == "ENGLISH") {
			ui_AmaWins.text = "AMA " + (winAmount1 - GameManager.win_Ama) + " WIN";
			} else {
			ui_AmaWins.text = "아마츄어 " + (winAmount1 - GameManager.win_Ama) + "회 우승";
			}
			sprite_Semi.spriteName = "B_BUTTON12";
			isSemi = false;
		} else {
			GameObject.Find ("2 - Semi Pro Button").transform.Find ("Lock").gameObject.SetActive (false);
			sprite_Semi.spriteName = "B_BUTTON9";
			isSemi = true;
		}
		
		if(GameManager.win_Semi < winAmount2){
			GameObject.Find ("3 - Pro Button").transform.Find ("Lock").gameObject.SetActive (true);
			if(GameManager.language == "ENGLISH") {
			ui_SemiWins.text = "SEMI " + (winAmount2 - GameManager.win_Semi) + " WIN";
			} else {
			ui_SemiWins.text = "세미프로 " + (winAmount2 - GameManager.win_Semi) + "회 우승";
			}
			sprite_Pro.spriteName = "B_BUTTON12";
			isPro = false;
		} else {
			GameObject.Find ("3 - Pro Button").transform.Find ("Lock").gameObject.SetActive (false);
			sprite_Pro.spriteName = "B_BUTTON10";
			isPro = true;
		}
		
		if(GameManager.win_Pro < winAmount3){
			GameObject.Find ("4 - World Button").transform.Find ("Lock").gameObject.SetActive (true);
			if(GameManager.language == "ENGLISH") {
			ui_ProWins.text = "PRO " + (winAmount3 - GameManager.win_Pro) + " WIN";
			} else {
			ui_ProWins.text = "프로 " + (winAmount3 - GameManager.win_Pro) + "회 우승";
			}
			sprite_World.spriteName = "B_BUTTON12";
			isWorld = false;
		} else {
			GameObject.Find ("4 - World Button").transform.Find ("Lock").gameObject.SetActive (false);
			sprite_World.spriteName = "B_BUTTON11";
			isWorld = true;
		}

		ma_Langugae.SendMessage ("TournamentSelectLevel");
	}

	IEnumerator TournamentEnd () {
		// WaitForSeconds uses scaled time, so while Pause holds timeScale at 0 this wait does not
		// advance.
		yield return new WaitForSeconds (3.0f);
		GameManager.SaveFiles ();
		MainMenu ();
	}

	void ItemBuy () {
		// Points are taken at once and saved, and the shown counter then counts down in
		// PlayerStatus; e.g. buying for 300 from 1000 gives a gap of 300 and a step of 6 per
		// frame.
		GameManager.playerPoint -= CellPoint;
		pointDistance = Mathf.Abs (GameManager.playerPoint - playerPointCount);
		// The store receives SetLock only while it is the current menu.
		if(GameManager.nowMenu == "Store"){
			ma_Store.SendMessage ("SetLock");
		}

		pointDirection = "Down";

		Debug.Log ("아이템 구매!! / 남은 금액 : " + GameManager.playerPoint);
		GameManager.SaveFiles ();
	}

	void RewardPoint (int point) {
		Debug.Log ("보상금액 : " + point);
		// The reward is added at once and the counter counts up; it is saved only when
		// PlayerStatus finishes and calls TournamentEnd or the tutorial save.
		GameManager.playerPoint += point;
		pointDistance = Mathf.Abs (GameManager.playerPoint - playerPointCount);
		pointDirection = "UP";
	}

	void SetPlayerAbility () {
		// Prints each stat as a plain number next to the bars that Update fills from the same
		// values.
		ui_1P_Serve.text = GameManager.p1_Serve.ToString ();
		ui_1P_Power.text = GameManager.p1_Power.ToString ();
		ui_1P_Sliding.text = GameManager.p1_Sliding.ToString ();
		ui_1P_Speed.text = GameManager.p1_Speed.ToString ();
		ui_2P_Serve.text = GameManager.p2_Serve.ToString ();
		ui_2P_Power.text = GameManager.p2_Power.ToString ();
		ui_2P_Sliding.text = GameManager.p2_Sliding.ToString ();
		ui_2P_Speed.text = GameManager.p2_Speed.ToString ();
	}

	void AudioPlay (string audioName) {
		Debug.Log ("버튼 오디오 재생 : " + audioName);
		// Plays one of four effect sounds by key, and only when effects are on; an unknown key
		// plays nothing.
		if(GameManager.isSound){
			switch (audioName){
			case "OK" : audio_OK.audio.Play();
				break;
			case "Back" : audio_Back.audio.Play();
				break;
			case "Tournament_Win" : audio_Tournament_Win.audio.Play();
				break;
			case "Arrow" : audio_Arrow.audio.Play();
				break;
			}
		}
	}

	// 게임 일시정지시 브금도 일시정지
	void AudioPause() {
		if (GameManager.isBGM) {
			audio_BGM.audio.Pause ();
		}
		// Only three effect sources are paused here; the Arrow sound is left alone.
		if (GameManager.isSound) {
			audio_OK.audio.Pause ();
			audio_Back.audio.Pause ();
			audio_Tournament_Win.audio.Pause ();
		}
	}

	/// <summary>
	/// Only music is restarted here; the effect sounds paused by AudioPause are not resumed.
	/// </summary>
	void AudioPausePlay() {
		if(GameManager.isBGM){
			// The tournament win music is resumed in place of the BGM while it is the track.
			if(!isTournamentWin){
				audio_BGM.audio.Play();
			} else {
				audio_Tournament_Win.audio.Play();
			}
		}
	}
	
	void SetSound(bool setSound) {
		Debug.Log ("효과음 재생 : " + setSound);
		// Changes only the in-memory flag; this class calls SaveOption only in GameStart and
		// TutorialStart.
		GameManager.isSound = setSound;
	}
	
	void SetBGM(bool setBGM) {
		Debug.Log ("배경음 재생 : " + setBGM);
		GameManager.isBGM = setBGM;
		// BGM is stopped or started at once so the slider change is heard right away.
		if(!GameManager.isBGM){
			audio_BGM.audio.Stop();
		} else {
			audio_BGM.audio.Play();
		}
	}







	/// <summary>
	/// Highlights the current language with yellow text and the B_BUTTON6 sprite and sets the
	/// others to white with B_BUTTON7, writing all three names in the chosen language. Name entry
	/// treats any language other than English or Korean as Japanese, while the option screen leaves
	/// its labels unchanged for an unknown value.
	/// </summary>
	void LanguageChange () {
		ma_Langugae.SendMessage ("LanguageLoad");
		Debug.Log ("현재 메뉴 : " + GameManager.nowMenu);
		
		if(GameManager.nowMenu == "Set Info"){
			if(GameManager.language == "ENGLISH"){
				info_Eng.color = Color.yellow;
				info_Eng.text = "ENGLISH";
				info_EngSp.spriteName = "B_BUTTON6";
				info_Kor.color = Color.white;
				info_Kor.text = "KOREAN";
				info_KorSp.spriteName = "B_BUTTON7";
				info_Jap.color = Color.white;
				info_Jap.text = "JAPANESE";
				info_JapSp.spriteName = "B_BUTTON7";
			} else if (GameManager.language == "KOREAN"){
				info_Eng.color = Color.white;
				info_Eng.text = "영어";
				info_EngSp.spriteName = "B_BUTTON7";
				info_Kor.color = Color.yellow;
				info_Kor.text = "한국어";
				info_KorSp.spriteName = "B_BUTTON6";
				info_Jap.color = Color.white;
				info_Jap.text = "일본어";
				info_JapSp.spriteName = "B_BUTTON7";
			} else {
				info_Eng.color = Color.white;
				info_Eng.text = "英語";
				info_EngSp.spriteName = "B_BUTTON7";
				info_Kor.color = Color.white;
				info_Kor.text = "韓国語";
				info_KorSp.spriteName = "B_BUTTON7";
				info_Jap.color = Color.yellow;
				info_Jap.text = "日本語";
				info_JapSp.spriteName = "B_BUTTON6";
			}
		}
		
		if(GameManager.nowMenu == "Option"){
			if(GameManager.language == "ENGLISH"){
				option_Eng.color = Color.yellow;
				option_Eng.text = "ENGLISH";
				option_EngSp.spriteName = "B_BUTTON6";
				option_Kor.color = Color.white;
				option_Kor.text = "KOREAN";
				option_KorSp.spriteName = "B_BUTTON7";
				option_Jap.color = Color.white;
				option_Jap.text = "JAPANESE";
				option_JapSp.spriteName = "B_BUTTON7";
			} else if (GameManager.language == "KOREAN"){
				option_Eng.color = Color.white;
				option_Eng.text = "영어";
				option_EngSp.spriteName = "B_BUTTON7";
				option_Kor.color = Color.yellow;
				option_Kor.text = "한국어";
				option_KorSp.spriteName = "B_BUTTON6";
				option_Jap.color = Color.white;
				option_Jap.text = "일본어";
				option_JapSp.spriteName = "B_BUTTON7";
			} else if(GameManager.language == "JAPANESE") {
				option_Eng.color = Color.white;
				option_Eng.text = "英語";
				option_EngSp.spriteName = "B_BUTTON7";
				option_Kor.color = Color.white;
				option_Kor.text = "韓国語";
				option_KorSp.spriteName = "B_BUTTON7";
				option_Jap.color = Color.yellow;
				option_Jap.text = "日本語";
				option_JapSp.spriteName = "B_BUTTON6";
			}
		}
	}

	void SmashRangeChange () {
		// The buttons are found by path, so the option panel must be active; a language or
		// smashRange value not listed here leaves the text or the highlight unchanged.
		UILabel beginner = GameObject.Find ("Beginner Button/Label").gameObject.GetComponent<UILabel>();
		UISprite beginner_sp = GameObject.Find ("Beginner Button/Sprite (B_BUTTON6)").gameObject.GetComponent<UISprite>();
		UILabel expert = GameObject.Find ("Expert Button/Label").gameObject.GetComponent<UILabel>();
		UISprite expert_sp = GameObject.Find ("Expert Button/Sprite (B_BUTTON6)").gameObject.GetComponent<UISprite>();
		
		if(GameManager.language == "ENGLISH"){
			beginner.text = "AUTO";
			expert.text = "MANUAL";
		} else if(GameManager.language == "KOREAN"){
			beginner.text = "자동";
			expert.text = "수동";
		} else if(GameManager.language == "JAPANESE"){
			beginner.text = "自動";
			expert.text = "手動";
		}
		
		if(GameManager.smashRange == "Beginner") {
			beginner.color = Color.yellow;
			expert.color = Color.white;
			beginner_sp.spriteName = "B_BUTTON6";
			expert_sp.spriteName = "B_BUTTON7";
		} else if(GameManager.smashRange == "Expert") {
			beginner.color = Color.white;
			expert.color = Color.yellow;
			beginner_sp.spriteName = "B_BUTTON7";
			expert_sp.spriteName = "B_BUTTON6";
		}
	}

	/// <summary>
	/// Deletes the four save files, sets GameManager back to a fresh profile with the default locks,
	/// and then goes back to name entry.
	/// </summary>
	IEnumerator FileClear () {
		File.Delete(GameManager.saveDirectory + "ChaLock.xml");
		File.Delete(GameManager.saveDirectory + "CourtLock.xml");
		File.Delete(GameManager.saveDirectory + "Option.xml");
		File.Delete(GameManager.saveDirectory + "Player.xml");
		// Level, EXP, points, tutorial state, tournament wins and match records are reset in
		// memory, and LoadCharacter and LoadCourt then run after their lock files have been
		// deleted.
		GameManager.playerLevel = 1; GameManager.playerEXP = 0; GameManager.playerPoint = 0; GameManager.tutoClear = "None";
		GameManager.win_Ama = GameManager.win_Semi = GameManager.win_Pro = GameManager.win_World = 0;
		GameManager.single_Match = GameManager.single_Win = GameManager.multi_Match = GameManager.multi_Win = 0;
		GameManager.LoadCharacter ();
		GameManager.LoadCourt ();
		OpenPopup ("ClearComplete");
		// The confirmation popup stays for 2 seconds before name entry reopens; as an iterator
		// this method runs only when it is started as a coroutine.
		yield return new WaitForSeconds (2.0f);
		Profile ();
		isFirst = true;
	}

	void Pause () {
		// Switches timeScale between 0 and 1, with any other value set to 1; when beforeMenu is
		// "Multi" time is never stopped.
		if(GameManager.beforeMenu != "Multi"){
			if(Time.timeScale == 1)
				Time.timeScale = 0;
			else
				Time.timeScale = 1;
		}
	}

	public void OpenPopup (string popupName) {
		ui_Popup.SetActive (true);
		ui_Popup.SendMessage ("SetPopupText", popupName);
		// The Difficulty popup also shows ui_Difficulty and then labels three buttons found by
		// path, which works only once that panel is active; any language other than English or
		// Korean gets Japanese labels.
		if(popupName == "Difficulty"){
			ui_Difficulty.SetActive(true);
			switch (GameManager.language){
			case "ENGLISH" :
				GameObject.Find("Ama/Label").GetComponent<UILabel>().text = "AMATEUR";
				GameObject.Find("Semi/Label").GetComponent<UILabel>().text = "SEMI-PRO";
				GameObject.Find("Pro/Label").GetComponent<UILabel>().text = "PRO";
				break;
			case "KOREAN" :
				GameObject.Find("Ama/Label").GetComponent<UILabel>().text = "아마추어";
				GameObject.Find("Semi/Label").GetComponent<UILabel>().text = "세미프로";
				GameObject.Find("Pro/Label").GetComponent<UILabel>().text = "프로";
				break;
			default :
				GameObject.Find("Ama/Label").GetComponent<UILabel>().text = "アマチュア";
				GameObject.Find("Semi/Label").GetComponent<UILabel>().text = "セミプロ";
				GameObject.Find("Pro/Label").GetComponent<UILabel>().text = "プロ";
				break;
			}
		}
	}

	void GameStart () {
		// A single match is counted before saving, so the new count is stored before the GamePlay
		// scene loads.
		if(GameManager.beforeMenu == "Single"){
			GameManager.single_Match++;
		}

		GameManager.SaveFiles ();
		GameManager.SaveOption ();
		Application.LoadLevel ("GamePlay");
	}

	void TutorialStart () {
		// The tutorial uses a fixed court, both players with their countries, and 2P serving
		// first; beforeMenu "Tutorial" is the value PlayerStatus checks when the tutorial reward
		// finishes counting.
		GameManager.beforeMenu = "Tutorial";
		GameManager.courtName = "Rooftop";
		GameManager.p1Name = GameManager.playerName;
		GameManager.p1Model = "SUZY";
		GameManager.p1Country = "KOREA";
		GameManager.p2Name = "LENA";
		GameManager.p2Model = "LENA";
		GameManager.p2Country = "GERMANY";
		GameManager.firstStrike = "2P";
		GameManager.Set1PStatus ();
		GameManager.Set2PStatus ();
		GameManager.SaveFiles ();
		GameManager.SaveOption ();
		Application.LoadLevel ("GamePlay");
	}
}
