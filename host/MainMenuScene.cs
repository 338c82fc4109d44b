// The MainMenu scene: the managers, cameras, sounds, panels and buttons that the menu scripts use.
// Each manager sits under the panel that shows it, so that its labels and buttons hide with it.
using UnityEngine;
using static Host.SceneKit;

namespace Host
{
	public static class MainMenuScene
	{
		public static void Build()
		{
			// MenuManager comes first: its Awake loads the characters that the others read.
			GameObject menu = Make("0_MenuManager");
			MenuManager mm = menu.AddComponent<MenuManager>();
			LanguageManager lang = Make<LanguageManager>("LanguageManager");
			Set(mm, "ma_Langugae", lang);

			// These cameras come before the choosers and the store, which find them by name.
			foreach (string cam in new[] { "Coin Camera(1P)", "Coin Camera(2P)", "Coin Camera(Coin)", "SelectPlayer Camera", "StorePlayer Camera", "SelectOpponent Camera" })
				Make<Camera>(cam);
			foreach (string sound in new[] { "MainBGM_1", "button_select_OK", "button_select_Back", "button_select_Arrow", "tournament_win", "coin_select", "start_count_number", "start_count_start" })
				Sound(sound);

			PopupText popup = Popup(false);
			Set(mm, "ui_Popup", popup);
			Set(popup, "mainManager", menu);
			// The reward display is a child of the popup, so it shows and hides with it.
			GameObject reward = Make("rewardpoints", popup.gameObject);
			Set(popup, "rewardpoints", reward);
			Under(popup, reward, "rewardPoints");

			// Name entry.
			GameObject setInfo = Panel(mm, "ui_SetInfo");
			UILabel nameLabel = Make<UILabel>("ui_name", setInfo);
			nameLabel.text = "Enter your name";
			Set(mm, "ui_name", nameLabel);
			GameObject setInfoOK = Make("ui_SetInfo_OK", setInfo);
			Set(mm, "ui_SetInfo_OK", setInfoOK);
			Button("OK Button", setInfoOK);
			// Name entry and options each get their own three language buttons, and the info_ and
			// option_ prefixes keep their MenuManager fields apart.
			LanguageButtons(mm, setInfo, "info_");
			// A language button relabels the smash range buttons too, so name entry has them as well.
			SmashRangeButtons(setInfo);
			Under(lang, setInfo, "nick_setNickNameLabel nick_nickNameLabel nick_languageLabel nick_makeInfoLabel");

			// The top bar and the main menu.
			GameObject bar = Make("ui_PlayerPoint");
			Set(mm, "ui_PlayerPoint", bar);
			Under(mm, bar, "ui_Player_Name ui_player_level ui_player_Point ui_player_EXP");
			GameObject main = Panel(mm, "ui_Main");
			foreach (string b in new[] { "1 - TOURNAMENT Button", "2 - SINGLE Button", "4 - STORE Button", "5 - Tutorial Button", "6 - MY RECORD Button", "7 - Purchase Button", "OPTION Button", "More Button" })
				Button(b, main);
			Under(lang, main, "main_Tournament main_Single main_Store main_Tutorial main_MyRecord main_purchase");

			// Options.
			GameObject option = Panel(mm, "ui_Option");
			Under(mm, option, "sl_Sound sl_BGM");
			LanguageButtons(mm, option, "option_");
			SmashRangeButtons(option);
			Button("Reset Button", option);
			Button("BACK Button", option);
			Under(lang, option, "option_option option_Music option_Sound option_Language option_Reset option_SmashRange");

			// My record.
			GameObject record = Panel(mm, "ui_MyRecord");
			Set(mm, "ma_MyRecord", Make<MyRecordManager>("MyRecordManager", record));
			Button("BACK Button", record);
			Under(lang, record, "mr_MyRecord mr_TournamentWin mr_Tournament mr_SinglePlay mr_Single mr_WinningRate_Single");

			// Player and opponent select.
			GameObject selectPlayer = Panel(mm, "ui_SelectPlayer");
			Set(mm, "ma_Character", Chooser<SelectPlayerManager>("SelectPlayerManager", selectPlayer, "SelectPlayer Camera"));
			Button("OK Button", selectPlayer);
			Button("BACK Button", selectPlayer);
			Under(lang, selectPlayer, "sp_SelectPlayer sp_Serve sp_Power sp_Sliding sp_Speed");
			GameObject selectOpponent = Panel(mm, "ui_OpponentSelect");
			Set(mm, "ma_OpponentSelect", Chooser<OpponentManager>("OpponentManager", selectOpponent, "SelectOpponent Camera"));
			Button("OK Button", selectOpponent);
			Button("BACK Button", selectOpponent);
			Under(lang, selectOpponent, "op_SelectPlayer op_Serve op_Power op_Sliding op_Speed");

			// Court select; the cards are copies of one template.
			GameObject card = Make("CourtCard", null, false);
			SetCourtSelect cardScript = card.AddComponent<SetCourtSelect>();
			Under(cardScript, card, "courtName courtImage");
			GameObject selectCourt = Panel(mm, "ui_SelectCourt");
			SelectCourtManager scm = Make<SelectCourtManager>("SelectCourtManager", selectCourt);
			Set(mm, "ma_Court", scm);
			// Here the arrows go under the court panel and the window under its
			// Panel(Select-Court) holder.
			CourtPanel(scm, Make("Panel(Select-Court)", selectCourt), selectCourt, card);
			Button("OK Button", selectCourt);
			Button("BACK Button", selectCourt);
			Under(lang, selectCourt, "sc_SelectCourt");

			// Coin toss and countdown.
			GameObject coin = Panel(mm, "ui_OfCoin");
			Under(mm, coin, "ui_Coin_PlayerLabel ui_Coin_AILabel ui_Coin_playerCountry ui_Coin_AICountry ui_1P_Serve ui_1P_Power ui_1P_Sliding ui_1P_Speed ui_2P_Serve ui_2P_Power ui_2P_Sliding ui_2P_Speed ui_player1_Serve ui_player1_Power ui_player1_Sliding ui_player1_Speed ui_player2_Serve ui_player2_Power ui_player2_Sliding ui_player2_Speed");
			ServeManager serve = Make<ServeManager>("ServeManager", coin);
			Set(mm, "ma_Coin", serve);
			Under(serve, coin, "ui_Timer_OBJ ui_Start_OBJ");
			// ui_Timer_OBJ is filled only by the line above, so the sprite has to be added after
			// it.
			Set(serve, "ui_Timer", serve.ui_Timer_OBJ.AddComponent<UISprite>());
			Under(lang, coin, "dts_Decision dts_1P dts_2P");

			// Tournament level select and bracket.
			GameObject level = Panel(mm, "ui_SelectLevel");
			Button("1 - Amateur Button", level);
			// locks holds triples: a locked level's button, the wins label under that button's
			// Lock child, and the sprite under the button. i = 0 gives 2 - Semi Pro Button with
			// ui_AmaWins and sprite_Semi; the length must stay a multiple of three.
			string[] locks = { "2 - Semi Pro Button", "ui_AmaWins", "sprite_Semi", "3 - Pro Button", "ui_SemiWins", "sprite_Pro", "4 - World Button", "ui_ProWins", "sprite_World" };
			for (int i = 0; i < locks.Length; i += 3)
			{
				GameObject button = Button(locks[i], level);
				Under(mm, Make("Lock", button), locks[i + 1]);
				Under(mm, button, locks[i + 2]);
			}
			Button("BACK Button", level);
			Under(mm, level, "ui_Ama_Fee ui_Semi_Fee ui_Pro_Fee ui_World_Fee ui_Ama_Compensation ui_Semi_Compensation ui_Pro_Compensation ui_World_Compensation");
			Under(lang, level, "tsl_Tournament tsl_Ama tsl_Semi tsl_Pro tsl_World tsl_Ama_Fee tsl_Semi_Fee tsl_Pro_Fee tsl_World_Fee tsl_SelectLevel");
			GameObject bracket = Panel(mm, "ui_Tournament");
			TournamentManager tm = Make<TournamentManager>("TournamentManager", bracket);
			Set(mm, "ma_Tournament", tm);
			Make<UILabel>("Label_tourCount", bracket);
			// Eight seats, player1 to player8; each seat's name label is made as NAME1 to NAME8
			// but fills the field label_Player1 to label_Player8.
			for (int i = 1; i <= 8; i++)
			{
				GameObject seat = Make("player" + i, bracket);
				Set(tm, "player" + i, seat);
				Set(tm, "label_Player" + i, Make<UILabel>("NAME" + i, seat));
				Under(tm, seat, "flag_Player" + i);
			}
			Button("BACK Button", bracket);
			Under(mm, bracket, "ui_tournamentLevel");
			Under(lang, bracket, "tournament");

			Store(mm, lang, card);
		}

		// A panel that starts hidden, held by the MenuManager field of the same name, which shows it.
		static GameObject Panel(MenuManager mm, string name)
		{
			GameObject panel = Make(name, null, false);
			Set(mm, name, panel);
			return panel;
		}

		// The three language buttons, each with its label and sprite.
		static void LanguageButtons(MenuManager mm, GameObject panel, string prefix)
		{
			foreach (string language in new[] { "English", "Korean", "Japanese" })
			{
				GameObject button = Button(language + " Button", panel);
				// Each key is the prefix and the first three letters: option_ with Japanese gives
				// option_Jap and option_JapSp. A language name under three letters would make
				// Substring throw.
				string key = prefix + language.Substring(0, 3);
				Set(mm, key, Make<UILabel>(key, button));
				Set(mm, key + "Sp", Make<UISprite>(key + "Sp", button));
			}
		}

		static void SmashRangeButtons(GameObject panel)
		{
			// Each panel gets its own pair of smash range buttons; none of them is held in a field
			// here.
			foreach (string b in new[] { "Beginner Button", "Expert Button" })
			{
				GameObject button = Button(b, panel);
				Make<UILabel>("Label", button);
				Make<UISprite>("Sprite (B_BUTTON6)", button);
			}
		}

		// A character chooser under its panel, with its camera, its own arrows and the character's labels.
		static T Chooser<T>(string name, GameObject panel, string camera) where T : MonoBehaviour
		{
			T manager = Make<T>(name, panel);
			// characterCam gets the camera's GameObject, found by name, so the camera must be made
			// before this call.
			Set(manager, "characterCam", GameObject.Find(camera));
			Set(manager, "leftButton", Button("Left Button", panel));
			Set(manager, "rightButton", Button("Right Button", panel));
			// Every chooser has labels with these same names under its own panel, each held by its
			// own manager.
			Under(manager, panel, "characterSelectName character_Serve character_Power character_Sliding character_Speed characterFlag ui_serve ui_power ui_jump ui_sliding ui_speed");
			return manager;
		}

		// "Panel/Grid" under the holder, and under the panel the arrows that page through its cards.
		static void CourtPanel(MonoBehaviour manager, GameObject holder, GameObject panel, GameObject card)
		{
			// The holder and the panel may be one object, as in the store's court tab.
			GameObject window = Make("Panel", holder);
			Make("Grid", window);
			Set(manager, "ui_window", window);
			Set(manager, "ui_Court", card);
			Set(manager, "leftButton", Button("Left Button", panel));
			Set(manager, "rightButton", Button("Right Button", panel));
		}

		static void Store(MenuManager mm, LanguageManager lang, GameObject card)
		{
			GameObject store = Panel(mm, "ui_Store");
			// The store, its player tab and its court tab each have an object named ui_Lock, held
			// by the MenuManager, the StorePlayerManager and the StoreCourtManager in turn.
			Under(mm, store, "ui_Lock");
			StoreManager sm = Make<StoreManager>("StoreManager", store);
			Set(mm, "ma_Store", sm);
			Set(sm, "ma_Language", lang);
			Set(sm, "storePlayer_Cam", GameObject.Find("StorePlayer Camera"));
			Set(sm, "label_Player", Make<UILabel>("label_Player", Button("StorePlayer Button", store)));
			Set(sm, "label_Court", Make<UILabel>("label_Court", Button("StoreCourt Button", store)));
			Button("BACK Button", store);
			Under(sm, store, "lock_Player lock_Court");
			Under(lang, store, "store_Store store_Character store_Court store_Select");

			GameObject playerTab = Make("ui_Player", store);
			Set(sm, "ui_Player", playerTab);
			StorePlayerManager spm = Chooser<StorePlayerManager>("StorePlayerManager", playerTab, "StorePlayer Camera");
			Set(sm, "ma_Player", spm);
			Sale(spm, playerTab);
			Under(lang, playerTab, "store_Serve store_Power store_Sliding store_Speed");

			GameObject courtTab = Make("Panel(Store - Court)", store);
			Set(sm, "ui_Court", courtTab);
			StoreCourtManager scm = Make<StoreCourtManager>("StoreCourtManager", courtTab);
			Set(sm, "ma_Court", scm);
			Set(scm, "menuManager", mm);
			CourtPanel(scm, courtTab, courtTab, card);
			Sale(scm, courtTab);
		}

		// The lock notice and the cell with its "Buy Button".
		static void Sale(MonoBehaviour manager, GameObject tab)
		{
			GameObject locked = Make("ui_Lock", tab);
			Set(manager, "ui_Lock", locked);
			Under(manager, locked, "ui_Lock_Label");
			GameObject cell = Make("ui_Cell", tab);
			Set(manager, "ui_Cell", cell);
			Under(manager, Button("Buy Button", cell), "ui_Cell_Label");
		}
	}
}
