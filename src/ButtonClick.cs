/*
 * Routes each UI button press, identified by the pressed object's name, to the scene's manager
 * objects. Click first branches on the loaded scene name ("MainMenu" or "GamePlay"). It then
 * branches on GameManager.isQuit, plus PlayManager.isScreenChange in gameplay; while either is
 * set, only the popup OK and BACK buttons are handled. Most actions play a sound through AudioPlay
 * and then forward a message string through the static SendMessage or OpenPopup helpers, which
 * target "0_MenuManager" or "0_game_manager" depending on the scene. Screen navigation is driven
 * by the static GameManager.nowMenu and beforeMenu, which OKButton and BackButton read to pick the
 * next or previous screen.
 */
using UnityEngine;

public class ButtonClick : MonoBehaviour {

	public static void Click (string buttonName) {
		Debug.LogError("현재 씬 : " + Application.loadedLevelName);
		if(Application.loadedLevelName == "MainMenu")
		{
			Debug.Log("현재 선택한 메뉴 : " + GameManager.nowMenu);

			// isQuit marks the quit-confirmation popup as open; while it is set, the else branch
			// below handles only that popup's OK and BACK buttons.
			if(!GameManager.isQuit)
			{
				switch (buttonName)
				{
#region Main Menu 버튼들
					case "1 - TOURNAMENT Button":
						//게임 시작 버튼 (Mode 선택)
						AudioPlay("OK");

						GameManager.beforeMenu = "Tournament";
						GameManager.tourCount = 0;
						// beforeMenu records the chosen mode; OKButton and BackButton read it
						// later to branch the player-select and coin screens between the Single
						// and Tournament flows.
						SendMessage("PlayerSelect");
						break;
					case "2 - SINGLE Button":
						AudioPlay("OK");
						// 일반게임 버튼, 플레이어 선택
						GameManager.beforeMenu = "Single";
						SendMessage("PlayerSelect");
						break;
					case "4 - STORE Button":
						AudioPlay("OK");
						// 스토어 버튼
						GameManager.beforeMenu = "Store";
						SendMessage("StoreSelect");
						break;
					case "5 - Tutorial Button": // 튜토리얼 버튼
						AudioPlay("OK");
						SendMessage("TutorialStart");
						break;
					case "6 - MY RECORD Button": // 내 기록 
						AudioPlay("OK");
						SendMessage("MyRecordSelect");
						break;
					case "7 - Purchase Button":
						AudioPlay("OK");
						Application.OpenURL("market://details?id=com.example.tennis");
						break;
					case "OPTION Button":
						AudioPlay("OK");
						// 옵션 메뉴
						SendMessage("OptionSelect");
						break;
#endregion
#region SELECT PLAYER, COURT, COIN 
					case "OK Button":
						// OK 버튼 
						AudioPlay("OK");
						OKButton();
						break;
					case "BACK Button":
						// BACK 버튼
						AudioPlay("Back");
						BackButton();
						break;
					case "Left Button":
						// Left Arrow 버튼
						AudioPlay("Arrow");
						// Arrow presses go to the manager object that owns the current screen,
						// found by name; on any other nowMenu value the press only plays the
						// sound.
						switch(GameManager.nowMenu)
						{
							case "SelectPlayer" :
								GameObject.Find("SelectPlayerManager").SendMessage("LeftMove");
								break;
							case "SelectCourt" :
								GameObject.Find("SelectCourtManager").SendMessage("LeftMove");
								break;
							case "OpponentSelect" :
								GameObject.Find("OpponentManager").SendMessage("LeftMove");
								break;
							case "OfCoin" :
								GameObject.Find("ServeManager").SendMessage("LeftMove");
								break;
							case "Store" :
								GameObject.Find("StoreManager").SendMessage("LeftMove");
								break;
						}
						break;
					case "Right Button":
						// Right Arrow 버튼
						AudioPlay("Arrow");
						switch(GameManager.nowMenu)
						{
							case "SelectPlayer" :
								GameObject.Find("SelectPlayerManager").SendMessage("RightMove");
								break;
							case "SelectCourt" :
								GameObject.Find("SelectCourtManager").SendMessage("RightMove");
								break;
							case "OpponentSelect" :
								GameObject.Find("OpponentManager").SendMessage("RightMove");
								break;
							case "OfCoin" :
								GameObject.Find("ServeManager").SendMessage("RightMove");
								break;
							case "Store" :
								GameObject.Find("StoreManager").SendMessage("RightMove");
								break;
						}
						break;
#endregion 
#region TOURNAMENT Level Select 
					case "1 - Amateur Button":
						// isTournamentButton acts as a latch: it is cleared as soon as a level is
						// accepted, so repeated taps do nothing until the PopupOK Button case sets
						// it back to true.
						if(MenuManager.isTournamentButton)
						{
							MenuManager.isTournamentButton = false;
							AudioPlay("OK");
							// The fee is turned into text and then parsed, so any fee element that
							// prints as an integer works, and text that does not parse makes
							// int.Parse throw. For example, a fee of 500 with playerPoint 300
							// fails the check below and opens "NoMoney-Tournament".
							MenuManager.CellPoint = int.Parse("" + MenuManager.tournament_fee[0]);
							
							if(GameManager.playerPoint >= MenuManager.CellPoint)
							{
								// 초급
								GameManager.AIDifficulty = "Ama";
								SendMessage("ItemBuy");
							}
							else
							{
								OpenPopup("NoMoney-Tournament");
							}
						}
						break;
					case "2 - Semi Pro Button":
						// The higher levels also need their unlock flag (isSemi, isPro, isWorld)
						// in addition to the latch.
						if(MenuManager.isSemi && MenuManager.isTournamentButton)
						{
							MenuManager.isTournamentButton = false;
							AudioPlay("OK");
							MenuManager.CellPoint = int.Parse("" + MenuManager.tournament_fee[1]);
							
							if(GameManager.playerPoint >= MenuManager.CellPoint)
							{
								// 중급
								GameManager.AIDifficulty = "Semi";
								SendMessage("ItemBuy");
							}
							else
							{
								OpenPopup("NoMoney-Tournament");
							}
						}
						break;
					case "3 - Pro Button":
						// 상급
						if(MenuManager.isPro && MenuManager.isTournamentButton)
						{
							MenuManager.isTournamentButton = false;
							AudioPlay("OK");
							MenuManager.CellPoint = int.Parse("" + MenuManager.tournament_fee[2]);
							
							if(GameManager.playerPoint >= MenuManager.CellPoint)
							{
								GameManager.AIDifficulty = "Pro";
								SendMessage("ItemBuy");
							}
							else
							{
								OpenPopup("NoMoney-Tournament");
							}
						}
						break;
					case "4 - World Button":
						if(MenuManager.isWorld && MenuManager.isTournamentButton)
						{
							MenuManager.isTournamentButton = false;
							AudioPlay("OK");
							MenuManager.CellPoint = int.Parse("" + MenuManager.tournament_fee[3]);
							
							if(GameManager.playerPoint >= MenuManager.CellPoint)
							{
								GameManager.AIDifficulty = "World";
								SendMessage("ItemBuy");
							}
							else
							{
								OpenPopup("NoMoney-Tournament");
							}
						}
						break;
#endregion 
#region STORE 
					case "Buy Button":
						//스토어 : 구매버튼
						AudioPlay("OK");
						if(GameManager.nowMenu == "Store")
						{
							OpenPopup("BUY");
						}
						break;
					case "StoreCourt Button":
						AudioPlay("OK");
						//스토어 : 코트 보기
						GameObject.Find("StoreManager").SendMessage("CourtSelect");
						break;
					case "StorePlayer Button":
						AudioPlay("OK");
						//스토어 : 캐릭터 보기
						GameObject.Find("StoreManager").SendMessage("PlayerSelect");
						break;
#endregion 
#region Option 
					case "Japanese Button":
						// Re-tapping the language that is already active plays no sound and sends
						// nothing.
						if(GameManager.language != "JAPANESE")
						{
							AudioPlay("OK");
							GameManager.language = "JAPANESE";
							SendMessage("LanguageChange");
							SendMessage("SmashRangeChange");
						}
						break;
					case "Korean Button":
						if(GameManager.language != "KOREAN")
						{
							AudioPlay("OK");
							GameManager.language = "KOREAN";
							SendMessage("LanguageChange");
							SendMessage("SmashRangeChange");
						}
						break;
					case "English Button":
						if(GameManager.language != "ENGLISH")
						{
							AudioPlay("OK");
							GameManager.language = "ENGLISH";
							SendMessage("LanguageChange");
							SendMessage("SmashRangeChange");
						}
						break;
					case "Expert Button":
						AudioPlay("OK");
						GameManager.smashRange = "Expert";
						SendMessage("SmashRangeChange");
						break;
					case "Beginner Button":
						AudioPlay("OK");
						GameManager.smashRange = "Beginner";
						SendMessage("SmashRangeChange");
						break;
#endregion 
#region 팝업 관련 
					case "More Button":
						AudioPlay("OK");
						Application.OpenURL("market://details?id=com.example.moregames");
						break;
					case "PopupBACK Button":
						AudioPlay("Back");
						GameObject.Find("Popup").SetActive(false);
						// The same Popup object serves several dialogs, so isFileReset tells a
						// cancelled file reset apart from the "Tornament" back popup, which was
						// opened together with a Pause message.
						if(MenuManager.isFileReset)
						{
							MenuManager.isFileReset = false;
						}
						else if(GameManager.nowMenu == "Tornament")
						{
							SendMessage("Pause");
						}
						break;
					case "PopupOK Button":
						AudioPlay("OK");
						GameObject.Find("Popup").SetActive(false);

						MenuManager.isTournamentButton = true;
						
						// isFileReset is set by the Reset Button case after it opens the
						// "FileReset" popup, so OK here clears files instead of running the
						// menu-specific action.
						if(MenuManager.isFileReset)
						{
							SendMessage("FileClear");
						}
						else
						{
							// Store purchases go through the BUY confirmation popup, whereas
							// tournament entry sends ItemBuy directly once the fee check passes.
							if(GameManager.nowMenu == "Store")
							{
								SendMessage("ItemBuy");
							}
							
							if(GameManager.nowMenu == "Main")
							{
								Application.OpenURL("market://details?id=com.example.tennisfree");
							}
							else if(GameManager.nowMenu == "Tornament")
							{
								// Confirming the tournament back popup resets tourCount, sends
								// Pause again and returns to the main menu.
								GameManager.tourCount = 0;
								SendMessage("Pause");
								SendMessage("MainMenu");
							}
						}
						break;

					case "Reset Button":
						AudioPlay("Back");
						OpenPopup("FileReset");
						MenuManager.isFileReset = true;
						break;

#endregion 

				}
			}
			else
			{
				if(buttonName == "PopupBACK Button")
				{
					AudioPlay("Back");
					GameObject.Find("Popup").SetActive(false);
					GameManager.isQuit = false;
					SendMessage("AudioPausePlay");
					SendMessage("Pause");
				}
				if(buttonName == "PopupOK Button")
				{
					AudioPlay("OK");
					
					GameManager.isQuit = false;
					
					// On the "Set Info" screen nothing is saved before quitting; OKButton saves
					// only when that screen is confirmed.
					if(GameManager.nowMenu != "Set Info")
					{
						GameManager.SaveFiles();
					}

					Debug.LogError("어플리케이션 종료!!!");
					Application.Quit();
				}
			}
		}
		else if (Application.loadedLevelName == "GamePlay")
		{
			Debug.Log("게임 종료 : " + GameManager.isQuit + " / 스크린 체인지 : " + PlayManager.isScreenChange);

			// During a screen change, or while the quit popup is up, only the popup buttons in the
			// else branch are handled.
			if(!GameManager.isQuit && !PlayManager.isScreenChange)
			{
				switch(buttonName)
				{
					case "Skip Panel" :
						GameObject.Find("Start Camera").SendMessage("MoveComplete");
						break;
					case "Result OK" :
						AudioPlay("OK");
						SendMessage("GoMain");
						break;
					case "PAUSE Button" : // 일시정지
						// Pausing is allowed only when pauseSelect is set and no skill is in
						// progress; RESUME sends the same Pause message without these checks.
						if(PlayManager.pauseSelect && !PlayManager.isSkill)
						{
							AudioPlay("OK");
							SendMessage("Pause");
						}
						break;
					case "RESUME Button" : // 게임 재개
						AudioPlay("Back");
						SendMessage("Pause");
						break;
					case "GiveUp Button" : // GIVE UP
						// The same GiveUp message is used for both buttons, with the bool argument
						// false for giving up and true for the playerWin button.
						GameObject.Find("0_game_manager").SendMessage("GiveUp", false);
						break;
					case "playerWin Button" :  // 턴 넘기기
						GameObject.Find("0_game_manager").SendMessage("GiveUp", true);
						break;
					case "SMASH Button" :
						if(!PlayManager.isEnd)
						{
							// isClick limits which shot buttons work: "All" enables every one, and
							// any other value enables only the matching button. The string passed
							// to player1 is not always the same as the isClick value ("Valley"
							// enables "Bally").
							if(PlayManager.isClick == "All" || PlayManager.isClick == "Nomal")
							{
								PlayManager.player1.SendMessage("ButtonClick", "Nomal");
							}
						}
						break;
					case "VALLEY Button" :
						if(!PlayManager.isEnd)
						{
							if(PlayManager.isClick == "All" || PlayManager.isClick == "Valley")
							{
								PlayManager.player1.SendMessage("ButtonClick", "Bally");
							}
						}
						break;
					case "LOB Button" :
						if(!PlayManager.isEnd)
						{
							if(PlayManager.isClick == "All" || PlayManager.isClick == "Lob")
							{
								PlayManager.player1.SendMessage("ButtonClick", "Lob");
							}
						}
						break;
					case "SKILL Button(ON)" :
						if(!PlayManager.isEnd)
						{
							if(PlayManager.isClick == "All" || PlayManager.isClick == "Skill")
							{
								PlayManager.player1.SendMessage("ButtonClick", "Skill");
							}
						}
						break;
				}
			}
			else
			{
				switch(buttonName)
				{
			case "PopupBACK Button":
				AudioPlay("Back");
				GameObject.Find("Popup").SetActive(false);
				// Closing the quit popup in gameplay restarts the BGM only if it is enabled. It
				// sends Pause only if GameObject.Find locates an active "PAUSE Button".
				if(GameManager.isBGM) GameObject.Find("BGM_Player").audio.Play();
				GameManager.isQuit = false;
				if(GameObject.Find("PAUSE Button")) SendMessage("Pause");
				break;
			case "PopupOK Button":
				AudioPlay("OK");
				Application.Quit();
				break;
				}
			}
		}
	}

	/// <summary>
	/// Advances the menu flow from the current screen. In the Single mode the order is player,
	/// opponent, court, coin; in the Tournament mode player select leads to level select.
	/// </summary>
	public static void OKButton()
	{
		switch(GameManager.nowMenu)
		{
			case "Set Info" :
				Debug.Log("OK버튼 클릭");
				GameManager.isFirst = false;
				GameManager.p1Name = GameManager.playerName;
				GameManager.SaveFiles();
				GameManager.SaveOption();
				SendMessage("MenuStart");
				break;
			case "SelectPlayer" :
				Debug.Log("선택한 캐릭터 : " + GameManager.p1Model + " / 국가 : " + GameManager.p1Country);
				if(GameManager.beforeMenu == "Single")
				{
					// The 1P status is set here only for the Single mode; the Tournament branch
					// skips it.
					GameManager.Set1PStatus();
					SendMessage("OpponentSelect");
				}
				else if(GameManager.beforeMenu == "Tournament")
				{
					SendMessage("TournamentSelectLevel");
				}
				break;
			case "SelectCourt" :
				Debug.Log("선택한 배경 : " + GameManager.courtName);
				SendMessage("CoinSelect");
				break;
			case "OpponentSelect" :
				Debug.Log("선택한 상대 : " + GameManager.p2Model + " / 국가 : " + GameManager.p2Country);
				SendMessage("CourtSelect");
				break;
		}
	}

	/// <summary>
	/// Moves back one screen, reversing OKButton's order; any nowMenu value not listed is ignored.
	/// </summary>
	public static void BackButton()
	{
		switch(GameManager.nowMenu)
		{
			case "Store" :
				SendMessage("MainMenu");
				break;
			case "SelectPlayer" :
				SendMessage("MainMenu");
				break;
			case "SelectCourt" :
				SendMessage("OpponentSelect");
				break;
			case "OfCoin" :
				// The coin screen returns to court select in the Single mode, but to player select
				// in the Tournament mode, which has no court screen.
				if(GameManager.beforeMenu == "Single")
				{
					SendMessage("CourtSelect");
				}
				else if(GameManager.beforeMenu == "Tournament")
				{
					SendMessage("PlayerSelect");
				}
				break;
			case "Tornament" :
				SendMessage("Pause");
				OpenPopup("TornamentBack");
				break;
			case "OpponentSelect" :
				SendMessage("PlayerSelect");
				break;
			case "SelectLevel" :
				SendMessage("PlayerSelect");
				break;
			case "Option" :
				// Options are saved when leaving the option screen, so changes made there persist
				// only through this path or through Set Info.
				GameManager.SaveOption();
				SendMessage("MainMenu");
				break;
			case "MyRecord":
				SendMessage("MainMenu");
				break;
		}
	}
	
	/// <summary>
	/// All three helpers pick their target object by scene name and do nothing in any other scene;
	/// static calls in this class use this helper, not the instance method of MonoBehaviour.
	/// </summary>
	public static void SendMessage(string message)
	{
		if(Application.loadedLevelName == "MainMenu")
		{
			GameObject.Find("0_MenuManager").SendMessage(message);
		}
		else if(Application.loadedLevelName == "GamePlay")
		{
			GameObject.Find("0_game_manager").SendMessage(message);
		}
	}
	
	public static void AudioPlay(string audioName)
	{
		if(Application.loadedLevelName == "MainMenu")
		{
			GameObject.Find("0_MenuManager").SendMessage("AudioPlay",audioName);
		}
		else if(Application.loadedLevelName == "GamePlay")
		{
			GameObject.Find("0_game_manager").SendMessage("AudioPlay",audioName);
		}
	}
	
	public static void OpenPopup(string popupName)
	{
		if(Application.loadedLevelName == "MainMenu")
		{
			GameObject.Find("0_MenuManager").SendMessage("OpenPopup",popupName);
		}
		else if(Application.loadedLevelName == "GamePlay")
		{
			GameObject.Find("0_game_manager").SendMessage("OpenPopup",popupName);
		}
	}
}
