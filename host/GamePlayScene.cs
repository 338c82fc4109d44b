// The GamePlay scene: the balls and markers, cameras, sounds, the loading screen, the match HUD,
// pause, result, popup and tutorial panels. "0_game_manager" comes last, so that its Awake,
// which sets up the match, runs after every other script's.
using UnityEngine;
using static Host.SceneKit;

namespace Host
{
	public static class GamePlayScene
	{
		public static void Build()
		{
			Make<RainManager>("Weather System");
			Sound("BGM_Player").AddComponent<BGMPlayer>();
			foreach (string sound in new[] { "button_select_OK", "button_select_Back", "serve_timeover", "win", "lose", "Point_Cheer", "resultBGM" })
				Sound(sound);
			Make<DebugText>("DebugText");

			// The ball, its flight, its markers and the serve ball.
			GameObject trajectory = Make("tennis_ball_trajectory");
			trajectory.AddComponent<Renderer>();
			// The trail gets eleven segments, trajectory_1 to trajectory_11, each a rendered child
			// of the trajectory object, in its fields of those names.
			tennis_ball_trajectory trail = trajectory.AddComponent<tennis_ball_trajectory>();
			for (int i = 1; i <= 11; i++) Set(trail, "trajectory_" + i, Rendered("trajectory_" + i, trajectory));
			GameObject ballPlay = Rendered("3_ball_play", null);
			ballPlay.AddComponent<BallMove>();
			// The trail follows 3_ball_play, so that object has to exist before this field is set.
			Set(trail, "tennisball", ballPlay);
			Make<BallControl>("1_tennis_ball");
			Make<BallBouncePoint>("2_ball_bounce_point");
			GameObject ballD = Make("ball_D", Make("4_ball_serve"));
			Animation serveAnim = ballD.AddComponent<Animation>();
			// The ready clip loops until the serve; ball_serve_up is left with the default wrap
			// mode.
			serveAnim.AddClip(new AnimationClip { name = "ball_serve_ready", wrapMode = WrapMode.Loop }, "ball_serve_ready");
			serveAnim.AddClip(new AnimationClip { name = "ball_serve_up" }, "ball_serve_up");
			ballD.AddComponent<AudioServe>();
			// The held ball sits at hand height, above the ground that stops a falling ball.
			Rendered("Tennis_ball", ballD).transform.localPosition = new Vector3(0f, 1.5f, 0f);
			Make<BallShadow>("5_ball_shadow");
			GameObject points = Rendered("ball_point_0", null);
			points.AddComponent<BallPoint>();
			// BallPoint places its eight aim points at about ±80 local units: this scale keeps them on the court.
			points.transform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
			// Eight aim points, ball_point_1 to ball_point_8, sit under ball_point_0 and so take
			// its scale.
			for (int i = 1; i <= 8; i++) Rendered("ball_point_" + i, points);

			// The serve clock: its clip outlasts the serve warning at serveCount 290.
			Animation timer = Make<Animation>("timer");
			timer.AddClip(new AnimationClip { name = "timer", length = 6f }, "timer");
			foreach (string helper in new[] { "player1_shadow", "player2_shadow", "player1_camera_D", "player2_camera_D" })
				Make(helper);

			// Cameras.
			Camera mainCam = Make<Camera>("Main Camera");
			mainCam.gameObject.tag = "MainCamera";
			Camera player1Cam = Make<Camera>("Player1 Camera");
			Camera player2Cam = Make<Camera>("Player2 Camera");
			Camera startCam = Make<Camera>("Start Camera");
			startCam.gameObject.AddComponent<StartCamera>();
			resolution res = mainCam.gameObject.AddComponent<resolution>();
			Set(res, "mainCam", mainCam);
			Set(res, "player1Cam", player1Cam);
			Set(res, "player2Cam", player2Cam);
			Set(res, "startCam", startCam);

			// Loading screen.
			GameObject loading = Make("ui_Loading");
			Loading loader = loading.AddComponent<Loading>();
			Make<UILabel>("Tip Label", loading);
			// The field is set first because the next line reads it back; the skip panel starts
			// hidden.
			Set(loader, "skipPanel", Button("Skip Panel", loading));
			loader.skipPanel.SetActive(false);

			// The match HUD.
			GameObject hud = Make("ui_GamePlayALL");
			foreach (string b in new[] { "SMASH Button", "VALLEY Button", "LOB Button" }) Button(b, hud);
			GameObject skillOn = Make("ui_SkillButton_ON", hud);
			Button("SKILL Button(ON)", skillOn);
			GameObject move = Make("MoveControl", hud);
			move.AddComponent<JoystickFloat>();
			move.AddComponent<JoystickMove>();
			string[] calls = { "ui_In", "IN", "ui_Out", "OUT", "ui_Net", "NET", "ui_Fault", "FAULT", "ui_DoubleFault", "DOUBLE FAULT",
				"ui_Miss", "MISS", "ui_ServeTimeOver", "SERVE TIME OVER", "ui_Deuce", "DEUCE", "ui_Advance", "ADVANTAGE",
				"ui_Game", "GAME", "ui_MatchPoint", "MATCH POINT", "ui_TieBreak", "TIE BREAK", "ui_sudden", "SUDDEN DEATH",
				"ui_Success", "SUCCESS", "ui_Fail", "FAIL" };
			GameObject pause = Make("ui_Pause");
			Button("PAUSE Button", pause);
			GameObject pausePanel = Make("ui_PausePanel", null, false);
			GameObject result = Make("ui_Result");
			GameObject resultOK = Make("ui_Result_OK", result);
			Button("Result OK", resultOK);
			Make<UILabel>("ui_Result_Win", result).text = "WIN";
			Make<UILabel>("ui_Result_Lose", result).text = "LOSE";

			// Tutorial panels: the circle and the touch marker stay on while the bubble is off.
			GameObject tutorialPanel = Make("ui_Tutorial", null, false);
			GameObject circle = Make("ui_Circle", null, false);
			GameObject touch = Make("ui_Touch", null, false);

			PopupText popupText = Popup(true);

			GameObject tutorial = Make("ma_Tutorial", null, false);
			TutorialManager tm = tutorial.AddComponent<TutorialManager>();

			GameObject manager = Make("0_game_manager");
			PlayManager pm = manager.AddComponent<PlayManager>();
			// The popup's mainManager is the manager object itself, not its PlayManager.
			Set(popupText, "mainManager", manager);
			Set(pm, "mainCam", mainCam);
			Set(pm, "player1Cam", player1Cam);
			Set(pm, "player2Cam", player2Cam);
			Set(pm, "ui_Loading", loading);
			Set(pm, "ui_GamePlayALL", hud);
			Set(pm, "ui_SkillButton_ON", skillOn);
			Set(pm, "ui_Pause", pause);
			Set(pm, "ui_PausePanel", pausePanel);
			Set(pm, "ui_Result", result);
			Set(pm, "ui_Result_OK", resultOK);
			// These two are looked up by name, so no other object in the scene may be called
			// ui_Result_Win or ui_Result_Lose.
			Set(pm, "ui_Result_Win", GameObject.Find("ui_Result_Win"));
			Set(pm, "ui_Result_Lose", GameObject.Find("ui_Result_Lose"));
			Set(pm, "ui_Tutorial", tutorialPanel);
			Set(pm, "ui_Popup", popupText);
			Set(pm, "ma_Tutorial", tutorial);
			// calls holds pairs: an object and PlayManager field name, then its text. i = 0 makes
			// ui_In reading IN; the 30 entries give 15 labels, and an odd count would read past
			// the end.
			for (int i = 0; i < calls.Length; i += 2)
			{
				UILabel call = Make<UILabel>(calls[i], hud);
				call.text = calls[i + 1];
				Set(pm, calls[i], call.gameObject);
			}
			// Under fills the PlayManager fields of these names with objects under the HUD; the
			// lines below read those fields, so this has to come first.
			Under(pm, hud, "player2Text ui_player1_point ui_player2_point ui_player1_GamePoint ui_player2_GamePoint ui_servePoint ui_player1_Skill ui_Stamina");
			Under(pm, pm.ui_Stamina, "ui_StaminaGuage");
			Set(pm, "resume", Make<UILabel>("resume", Button("RESUME Button", pausePanel)));
			Set(pm, "giveUp", Make<UILabel>("giveUp", Button("GiveUp Button", pausePanel)));
			Under(pm, result, "ui_player1_Name ui_player2_Name ui_1P_Game ui_1P_Point ui_1P_ServeAce ui_1P_ReturnAce ui_2P_Game ui_2P_Point ui_2P_ServeAce ui_2P_ReturnAce ui_player1_Flag ui_player2_Flag ui_player_Level ui_player_Point ui_player_EXP re_Result re_Game re_Point re_ServiceAce re_ReturnAce");
			Under(loader, loading, "loadingText smashText powerText robText bolleyText controlText");

			Set(tm, "ui_Tutorial", tutorialPanel);
			Set(tm, "ui_Circle", circle);
			Set(tm, "ui_Touch", touch);
			Under(tm, touch, "touch_Text");
			Under(tm, tutorialPanel, "ui_Character ui_Bubble");
			// ui_Bubble is filled only by the line above, and its text goes under it.
			Under(tm, tm.ui_Bubble, "bubble1_Text");
			// The tutorial reuses the HUD's score and name labels held by the PlayManager instead
			// of having its own.
			Set(tm, "ui_Player1Point", pm.ui_player1_point);
			Set(tm, "ui_Player2Point", pm.ui_player2_point);
			Set(tm, "ui_Player2Name", pm.player2Text);
			Under(tm, hud, "score_Text ui_Player1Name");
		}

		static GameObject Rendered(string name, GameObject parent)
		{
			GameObject go = Make(name, parent);
			go.AddComponent<Renderer>();
			return go;
		}
	}
}
