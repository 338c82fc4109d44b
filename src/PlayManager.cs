/*
 * Runs one tennis match inside a Unity scene: it looks up scene objects, instantiates both player
 * models and the court from Resources, links them to the ball controller, and then tracks serves,
 * verdicts, points, games and the end-of-match screen. Other objects drive it through SendMessage
 * calls such as ServeFailure, BallOUT, BallNET and PlayerMISS, which lead to PlayerPointUp and
 * then the GameSetDelay coroutine. That coroutine judges deuce, advantage, game or match, updates
 * the scoreboard and then either starts the black-screen wipe, whose midpoint calls Reset(true)
 * for the next point, or calls GameSet. Update handles the per-frame parts: the serve timer, the
 * Escape quit popup, the spoken score, the skill and end-of-match cameras, result counting and the
 * wipe. In Multi mode only the side with isverdict set judges points and forwards each decision to
 * the NetworkManager object through NetworkSendMessage, while Tutorial mode swaps scoring for a
 * mission counter.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayManager : MonoBehaviour {

	/// <summary>
	/// The rally ball: Reset, BallMoving and Pause are sent to it, SkillSmashBall moves it
	/// directly, and GameSet hides it when the point ended after the serve phase.
	/// </summary>
	private GameObject ballPlay;                        //공
    private GameObject ballControl;                     //공 조종
    private GameObject ballBounceEffect;                     //공 튕기는 이펙트
    private GameObject timer;                           //타이머
	private GameObject ballServe;                       //공
	private GameObject ballShadow;                       //공
	/// <summary>
	/// The object named NetworkManager; every NetworkSendMessage call goes to it, and in Multi mode
	/// the players and balls receive it through SetNetworkManager.
	/// </summary>
	private GameObject ma_Network;
	/// <summary>
	/// Receives SetPlayer with the controlled side and then CreateSnow for the Snowforest court or
	/// CreateRain for any other court, once during ObjectLoad.
	/// </summary>
	private GameObject weather_System;
	/// <summary>
	/// Shows COM in Single, Tournament and Tutorial modes and 2P in every other mode.
	/// </summary>
	public UILabel player2Text;
	
	private bool isPause;
	/// <summary>
	/// Set true once loading finishes, in LoadingComplete.
	/// </summary>
	public static bool pauseSelect;
	public UIPanel blackScreen;
    /// <summary>
    /// While true, Update advances the ScreenChange wipe each frame and OnApplicationPause does not
    /// call Pause.
    /// </summary>
    public static bool isScreenChange;
    /// <summary>
    /// Keeps ScreenChange from calling Reset(true) more than once per wipe; SetScreenChange clears
    /// it.
    /// </summary>
    private bool isReset;
    private float panSpeed = 4f;
    /// <summary>
    /// Horizontal clip offset of blackScreen during the wipe; SetScreenChange starts it at 5 and
    /// ScreenChange lowers it by 10 per second until it passes -5.
    /// </summary>
    private float panPosition;
	
	/// <summary>
	/// Flipped by ServeChange whenever a game ends and, in the tie-break, by Reset through
	/// lastSetServe; Reset copies it into both players' isServe flags.
	/// </summary>
	private bool playerServe;                           //플레이어1이 서브권을 가지고 있음
	private bool playerUp;                              //서브 넣을 때 플레이어 지점 설정
	/// <summary>
	/// Toggled by every Reset(true) so the two players swap court halves after each point; its
	/// value decides which SetPlayerLeft values are sent.
	/// </summary>
	private bool playerLeft;                              //서브 넣을 때 플레이어 지점 설정
	/// <summary>
	/// Stage of the 1P skill camera in Update: 0 places the camera, 1 moves it toward pointCam_End,
	/// and 2 means idle; SkillSmash sets 0 and Update returns it to 2 once the slow motion ends.
	/// </summary>
	private int skillCounter = 2;
	
	/// <summary>
	/// Reset sets all four flags true at each point; oneSignal_1 lets PlayerPointUp score once,
	/// oneSignal_2 lets ServeFailure run once, and oneSignal_3 lets BallOUT and the serve time-over
	/// show their call only once per point.
	/// </summary>
	private bool oneSignal_1;                           //서브 실패와 서브 성공의 1회제한
    private bool oneSignal_2;                           //서브 실패와 서브 성공의 1회제한
    private bool oneSignal_3;                           //서브 실패와 서브 성공의 1회제한
    private bool oneSignal_4;                           //서브 실패와 서브 성공의 1회제한
    /// <summary>
    /// Set true by Reset and cleared by ServeSmashSucess, ServeFailure, a serve time-over or
    /// SetServe; while it is false Update stops the serve timer every frame, and GameSet uses it to
    /// pick which ball object to hide.
    /// </summary>
    private bool isServe;                               //서브 에러에 따른 능력치 변화 판정
    /// <summary>
    /// Set by a first fault so the next fault becomes a double fault; PlayerPointUp clears it after
    /// scoring, so the following point starts with a first serve again.
    /// </summary>
    private bool isFailure;                             //서브 실패에 따른 마이너서브 모션
    /// <summary>
    /// Set by PointAudio once the scoreboard has been updated and by GiveUp, cleared by Reset;
    /// while true PlayerPointUp ignores further calls and Update plays the spoken score.
    /// </summary>
    public static bool isEnd;                                  //튕겨진 공의 종료 여부
    /// <summary>
    /// When GameSetDelay picks a result it sets this, waits two seconds and then shows that result
    /// with VerdictText.
    /// </summary>
    private bool isresult;                              //종료가 되었다면 결과가 바로 나오게 될 상황인지(매치포인트, 타이브 등)
    /// <summary>
    /// Set by SetGameSet or GiveUp and cleared by GameStart; while true Update skips the serve
    /// timer and score audio and runs the end-of-match camera instead.
    /// </summary>
    private bool isGameSet;                             //게임 끝
    private bool isSmashArea = true;                           // 랜덤 쌩 에리어 스매쉬 실행 여부
	
	/// <summary>
	/// In Multi mode both flags must be set before AllLoadingComplete runs; isAllLoadComplete then
	/// gates most of Update.
	/// </summary>
	private bool is1PLoadComplete;                      //1P 켐플릿 여부
    private bool is2PLoadComplete;                      //2P 컴플릿 여부
    private bool isAllLoadComplete;                     // 1P / 2P 컴플릿 여부
    /// <summary>
    /// While true Update calls SkillSmashBall every frame; SkillSmash and NomalSmash set it, and
    /// their delay coroutines and Reset clear it.
    /// </summary>
    public static bool isSkill;                                //스킬스매시가 실행중인가 아닌가

    /// <summary>
    /// Set by BallNET and PlayerMISS so BallOUT awards the point without showing an IN or OUT call
    /// over the NET or MISS text.
    /// </summary>
    private bool isnet;                                 //네트에 걸림
    private bool isGiveup;
    
    /// <summary>
    /// True while a CameraDelay coroutine waits, so GameSetCameraMove does not start a second one
    /// on later frames while the camera is still near its target.
    /// </summary>
    private bool delaySignal;                           //딜레이 들어갔나 말았나 (중복딜레이 방지)
    
    /// <summary>
    /// Tie-break serve rotation counter: starting from 0, successive Reset(true) calls with
    /// setCount at least 4 leave it at 1, then 2, then flip playerServe and set 1, then 2, then
    /// flip again, so after the first two resets the serve changes every second point.
    /// </summary>
    private int lastSetServe;
    private string winnerPlayer;                        //해당 세트나 경기를 이긴 플레이어
    private float delaytime;                            //스매쉬 딜레이 타임
    /// <summary>
    /// Speed in world units per second used by SkillSmashBall: 10 after SkillSmash and 15 after
    /// NomalSmash.
    /// </summary>
    private float ballComeSpeed;                        //스매쉬 타격 공의 속도
    /// <summary>
    /// Result chosen by GameSetDelay, such as GAME, DAUCE, ADVENCE, SUDDEN or MATCH POINT, or FAULT
    /// and DOUBLE FAULT from ServeFailure; Reset clears it to an empty string.
    /// </summary>
    private string result;                              //종료시 결과
    
    /// <summary>
    /// PlayerChange adds one per shot and Reset zeroes it; PlayerPointUp reads it to decide whether
    /// a point counts as a serve ace or a return ace.
    /// </summary>
    public int returnCount;                             //랠리 카운트
    /// <summary>
    /// Counts time at 60 units per second while the serve timer animation runs; at 290, about 4.8
    /// seconds, it plays the serve warning sound once and becomes -1, which stops further counting
    /// until Reset returns it to 0.
    /// </summary>
    private float serveCount;                           //서브 카운트
    private string characterLoadPath = "Prefab/GamePlay/Characters/";       //캐릭튜 로드 경로
    private string backgroundLoadPath = "Prefab/GamePlay/background/";       //필드 로드 경로
    private string cameraLoadPath = "Prefab/GamePlay/Texture/Camera/";
    
    public string verdictKind;                          //판정 종류
    
    /// <summary>
    /// Current fill of the skill gauge, moved toward count times 0.1 by SkillCount.
    /// </summary>
    private float skillCount;                           //스킬 쿨타임 게이지 카운트
    private bool isPlayerSkill;                         //플레이어의 스킬이 터졌나
    
    /// <summary>
    /// Total games finished, kept equal to player1SetPoint + player2SetPoint by SetChange; once it
    /// reaches 4 the points count 1, 2, 3 instead of 15, 30, 40 and the tie-break rules in
    /// GameSetDelay apply.
    /// </summary>
    private int setCount;                               //세트 카운트
    /// <summary>
    /// Number of tied deuce calls in the current game; GameSetDelay raises it on each one, chooses
    /// SUDDEN once it is 2, and at 3 PlayerPointUp turns the next point straight into a game.
    /// </summary>
    private int dauceCount;                             //듀스 판정
    
    /// <summary>
    /// In a normal game it holds 0, 15, 30, 40 or 50, where 50 means the game is won; in the
    /// tie-break it is a plain count.
    /// </summary>
    private int player1Point;                           //플레이어 1 포인트
    private int player2Point;                           //플레이어 2 포인트
    private int player1SetPoint;                    //플레이어 1 세트 포인트
    private int player2SetPoint;                    //플레이어 2 세트 포인트
    /// <summary>
    /// Points won after both players reached 40; GameSetDelay compares the two counts to pick
    /// deuce, advantage or game.
    /// </summary>
    private int player1DaucePoint;                         //플레이어 1 듀스 포인트
    private int player2DaucePoint;                    //플레이어 2 듀스 포인트
    
    /// <summary>
    /// Snapshots taken in GameSetDelay of the point and game score, sent to the network in Multi
    /// mode and passed to the scoreboard; in Tutorial gamePoint instead holds missions done and
    /// missions required.
    /// </summary>
    private Vector2 playPoint;                  //현재 게임 포인트 상태
    private Vector2 gamePoint;                  //현재 세트 포인트 상태
    
    /// <summary>
    /// Side on whose behalf BallOUT and ServeFailure judge: set by SetServePlayer and swapped by
    /// PlayerChange; BallOUT(true) credits this side and BallOUT(false) the other one.
    /// </summary>
    private string player;                              //서브, 경기, 터는 등의 상황에서의 플레이어 판정
    
    public static GameObject player1;                //Player1 Object
    public static GameObject player2;                //Player2 Object
    private GameObject player1_shadow;
    private GameObject player2_shadow;
    /// <summary>
    /// Look-at targets for the two player cameras; they are reparented to the players in GameStart
    /// and moved during the skill and end-of-match shots.
    /// </summary>
    private GameObject player1Cam_D;
    private GameObject player2Cam_D;
    /// <summary>
    /// The laket_point child found by SkillLaket; SkillSmashBall pulls the ball toward it, so
    /// SkillLaket has to run before a smash sets isSkill.
    /// </summary>
    private GameObject skillLaket;                    //Player SkillLaket Point
    public Camera player1Cam;                       //Player1 Camera
    public Camera player2Cam;                       //Player2 Camera

    /// <summary>
    /// Step of the end-of-match camera sequence: even values 0, 2 and 4 are handled once by
    /// GameSetCamera, odd values 1, 3 and 5 every frame by GameSetCameraMove.
    /// </summary>
    private int camPlay;                                //카메라 플레이타임

    /// <summary>
    /// Displayed EXP bar fill, starting at GameManager.playerEXP / 10 so that 10 EXP fills the bar;
    /// ResultAni animates it.
    /// </summary>
    private float playerEXPCount;
    /// <summary>
    /// Displayed point total on the result screen, counted up by ResultAni toward
    /// GameManager.playerPoint.
    /// </summary>
    private int playerPointCount;

    public Camera mainCam;

    public GameObject player1CamPoint;       //Player1 초기화 포인트
    public GameObject player2CamPoint;       //Player2 초기화 포인트
    
    /// <summary>
    /// Target local position for the camera moved by the skill shot in Update and by
    /// GameSetCameraMove.
    /// </summary>
    private Vector3 pointCam_End;            //Point카메라 이동 최종점

    /// <summary>
    /// Also makes GameSetDelay wait one extra second and stops GameSetCameraMove from turning the
    /// cameras toward their look-at targets.
    /// </summary>
    public bool pointCamActive;              //점수가 났을 때, 카메라 구도가 변경되느냐 아니냐

    private GameObject smash_Area;                       //공이 떨어ㅕ야할 지점

    private int player1_TotalPoint;             //게임 끝, 해당 경기 결과 화면의 플레이어 1 포인트
    private int player1_Serve;                  //게임 끝, 해당 경기 결과 화면의 플레이어 1 서브에이스
    private int player1_ServeReturn;            //게임 끝, 해당 경기 결과 화면의 플레이어 1 서브리턴
    private int player2_TotalPoint;             //게임 끝, 해당 경기 결과 화면의 플레이어 2 포인트
    private int player2_Serve;                  //게임 끝, 해당 경기 결과 화면의 플레이어 2 서브에이스
    private int player2_ServeReturn;            //게임 끝, 해당 경기 결과 화면의 플레이어 2 서브리턴
    private int result_player1_GamePoint;              //게임 끝, 해당 경기 결과 화면의 플레이어 1 세트 포인트
    private int result_player2_GamePoint;             //게임 끝, 해당 경기 결과 화면의 플레이어 2 세트 포인트

    /// <summary>
    /// Stage of ResultAni: 0 animates EXP, 1 animates points, anything higher saves and shows the
    /// OK button; a give-up sets it to 100 to go straight to saving.
    /// </summary>
    private float result_Count;
    private bool isResultAni;
    /// <summary>
    /// 200 after a win and 100 after a loss; ResultAni adds result_Point / 50 per frame, so the
    /// counter climbs 4 or 2 points at a time.
    /// </summary>
    private int result_Point;

    public GameObject ui_GamePlayALL;               //인게임 UI 통합 OBJ
	public GameObject ui_servePoint;                //인게임 UI 누가 서브 넣을건지 보이는 곳
    public UILabel ui_player1_GamePoint;          //인게임 UI 플레이어 1 세트 포인트
    public UILabel ui_player2_GamePoint;          //인게임 UI 플레이어 2 세트 포인트
    public UILabel ui_player1_point;                //인게임 UI 플레이어 1 게임 포인트
    public UILabel ui_player2_point;                //인게임 UI 플레이어 2 게임 포인트
    public GameObject ui_Back_1;                    //인게임 UI 판정 백 1
    public GameObject ui_Back_2;                    //인게임 UI 판정 백 2
    public GameObject ui_ServeTimeOver;             //인게임 UI 판정 : 서브 타임 오버
    public GameObject ui_MatchPoint;                //인게임 UI 판정 : 매치포인트
    public GameObject ui_DoubleFault;               //인게임 UI 판정 : 폴트의 폴트
    public GameObject ui_sudden;                    //인게임 UI 판정 : 서든데스
    public GameObject ui_Advance;             		//인게임 UI 판정 : 어드밴스
    public GameObject ui_Deuce;                     //인게임 UI 판정 : 듀스
    public GameObject ui_Fault;                     //인게임 UI 판정 : 폴트!
    public GameObject ui_Game;                      //인게임 UI 판정 : 게임!
    public GameObject ui_In;                        //인게임 UI 판정 : 인!
    public GameObject ui_Net;                       //인게임 UI 판정 : 네트!
    public GameObject ui_Out;                       //인게임 UI 판정 : 아웃!
	
	public GameObject ui_PausePanel;                //인게임 UI 일시정지 패널
	public GameObject ui_Miss;                 		//인게임 UI 판정 : 미스!
    public GameObject ui_TieBreak;                  //인게임 UI 판정 : 타이브레이크
    public GameObject ui_SkillButton_ON;            //인게임 UI 스킬 버튼이 1단계가 되었을 때의 상황
    public GameObject ui_SkillButton_OFF;           //인게임 UI 스킬 버튼이 1단계가 되기전 상황

    public GameObject ui_Tutorial;                  //인게임 UI 튜토리얼
    public GameObject ui_Success;                   //인게임 UI 튜토리얼
    public GameObject ui_Fail;                      //인게임 UI 튜토리얼

    public UITexture ui_GamePlayPanel;              //인게임 UI 결과 배경 이미지
	public GameObject ui_Result;                    //인게임 UI 결과 화면
    public GameObject ui_Pause;

    public GameObject ui_Result_Win;                //인게임 UI 결과 이긴다
    public GameObject ui_Result_Lose;               //인게임 UI 결과 진다
    public GameObject ui_Result_OK;               //인게임 UI 결과 확인

    public UILabel ui_player1_Name;                 //인게임 UI 결과 Player1 이름
    public UILabel ui_player2_Name;                 //인게임 UI 결과 Player2 이름
    
    public UILabel ui_1P_Game;                      //인게임 UI 결과 Player1 결과
    public UILabel ui_1P_Point;                     //인게임 UI 결과 Player1 결과
    public UILabel ui_1P_ServeAce;                  //인게임 UI 결과 Player1 결과
    public UILabel ui_1P_ReturnAce;                 //인게임 UI 결과 Player1 결과
    public UILabel ui_2P_Game;                      //인게임 UI 결과 Player2 결과
    public UILabel ui_2P_Point;                     //인게임 UI 결과 Player2 결과
    public UILabel ui_2P_ServeAce;                  //인게임 UI 결과 Player2 결과
    public UILabel ui_2P_ReturnAce;                 //인게임 UI 결과 Player2 결과

    public UISprite ui_player1_Flag;                //인게임 UI 결과 Player1 국가
    public UISprite ui_player2_Flag;                //인게임 UI 결과 Player2 국가

    public UILabel ui_player_Level;                 //인게임 UI 결과 레벨
    public UILabel ui_player_Point;                 //인게임 UI 결과 Exp 점수
    public UIFilledSprite ui_player_EXP;            //인게임 UI 결과 게이지
    public UIFilledSprite ui_player1_Skill;            //인게임 UI 게임 스킬 게이지

    public GameObject waitingLabel;
    public GameObject ui_Popup;                     //인게임 UI 팝업

    public GameObject ui_Loading;

    public GameObject ui_Stamina;
    public UIFilledSprite ui_StaminaGuage;

    private GameObject bgm_player;                       //BGM 오브젝트
    private GameObject serveTime;
    private AudioClip audio_advance;
    private AudioClip audio_deuce;
    private AudioClip audio_double_fault;
    private AudioClip audio_fault;
    private AudioClip audio_game;
    private AudioClip audio_in;
    private AudioClip audio_match_point;
    private AudioClip audio_miss;
    private AudioClip audio_net;
    private AudioClip audio_out;
    private AudioClip audio_serve_time_over;
    private AudioClip audio_sudden_death;
    private AudioClip audio_tie_break;
    
    /// <summary>
    /// Spoken words for a zero score and for a tie, chosen over the plain number clips by
    /// PointAudio in normal games.
    /// </summary>
    private AudioClip audio_love;
    private AudioClip audio_all;
    private AudioClip audio_15;
    private AudioClip audio_30;
    private AudioClip audio_40;
    
    /// <summary>
    /// Number clips 0 to 10 used for tie-break scores; 15, 30 and 40 use the clips above.
    /// </summary>
    private AudioClip audio_0;
    private AudioClip audio_1;
    private AudioClip audio_2;
    private AudioClip audio_3;
    private AudioClip audio_4;
    private AudioClip audio_5;
    private AudioClip audio_6;
    private AudioClip audio_7;
    private AudioClip audio_8;
    private AudioClip audio_9;
    private AudioClip audio_10;
    private AudioClip audio_point_up;
    /// <summary>
    /// Point clips picked by PointAudio and played one after the other by PointAudioPlay.
    /// </summary>
    private AudioClip audio_point_first;
    private AudioClip audio_point_second;
    
    private GameObject audio_win;
    private GameObject audio_lose;
    private GameObject audio_result;                       //BGM 오브젝트
    private GameObject audio_pointCheer;
    
    private GameObject audio_OK;
    private GameObject audio_Back;

    /// <summary>
    /// State of the spoken score: 0 plays the first clip, 1 waits, 2 plays the second clip, 3 is
    /// done, -1 means sound was off; Reset returns it to 0.
    /// </summary>
    private int audioPlay;
    /// <summary>
    /// Each flag records a sound that AudioPause interrupted, so the resume branch of Pause or
    /// AudioReStart plays it again and clears the flag.
    /// </summary>
    private bool audio_Active;
    private bool audioPlay_Active;
    private bool audio_pointCheer_Active;
    private bool audio_ServeTime_Active;
    /// <summary>
    /// Time at 60 units per second that the first score clip has been playing; above 40, about 0.67
    /// seconds, PointAudioPlay may move to the second clip.
    /// </summary>
    private float audioDelayTime;
    
    private bool otherPlayer_GiveUp;    // 상대가 게임 종료를 했느냐?
    /// <summary>
    /// True when this instance judges points: in every mode but Multi, and in Multi only for the 1P
    /// side; the other side forwards NET to the network instead of deciding it.
    /// </summary>
    private bool isverdict;
    
    public GameObject ma_Tutorial;
    
    private int tutoMission_All;
    /// <summary>
    /// -1 means no mission round is running; MissionCountReset starts a round at 0 of 3 and each
    /// tutorial point raises it.
    /// </summary>
    private int tutoMission_Now = -1;
    
    public UILabel giveUp;
    public UILabel resume;
    /// <summary>
    /// Starts as All, becomes None when the tutorial shows, and is otherwise set through SetClick.
    /// </summary>
    public static string isClick = "All";
    private string tutoClear;
    
    /// <summary>
    /// Name of the smash the tutorial expects; BallOUT compares it with BallControl.smashName, and
    /// the value Sliding changes how Reset swaps the players' sides.
    /// </summary>
    public static string setSmash;
    
    private bool tutorialLoadComplete;            // 튜토리얼 화면이 로드되었느냐
    
    public UILabel re_Result;               //결과화면 텍스트
    public UILabel re_Game;               //결과화면 텍스트
    public UILabel re_Point;               //결과화면 텍스트
    public UILabel re_ServiceAce;               //결과화면 텍스트
    public UILabel re_ReturnAce;               //결과화면 텍스트
    
    

    /// <summary>
    /// Resets the static fields setSmash and isClick first because statics keep their values when
    /// the scene is loaded again, then finds the scene objects by name before ObjectLoad, which
    /// needs them; GameObject.Find does not return inactive objects, so these must be active when
    /// the scene starts.
    /// </summary>
    void Awake(){
		
		setSmash = string.Empty;
		isClick = "All";
		
		otherPlayer_GiveUp = false;

		isAllLoadComplete = false;
        is1PLoadComplete = false;
        is2PLoadComplete = false;

        // Names are looked up exactly as written in the scene hierarchy; a renamed object leaves
        // its field null.
        ballControl = GameObject.Find("1_tennis_ball");
        ballPlay = GameObject.Find("3_ball_play");
        ballBounceEffect = GameObject.Find("2_ball_bounce_point");
        timer = GameObject.Find("timer");
        player1_shadow = GameObject.Find("player1_shadow");
        player2_shadow = GameObject.Find("player2_shadow");
        player1Cam_D = GameObject.Find("player1_camera_D");
        player2Cam_D = GameObject.Find("player2_camera_D");
        ballServe = GameObject.Find("4_ball_serve");
        ballShadow = GameObject.Find("5_ball_shadow");

        bgm_player = GameObject.Find("BGM_Player");
		audio_OK = GameObject.Find("button_select_OK");
		audio_Back = GameObject.Find("button_select_Back");
		serveTime = GameObject.Find("serve_timeover");
		weather_System = GameObject.Find("Weather System");
		ma_Network = GameObject.Find("NetworkManager");

        ui_Popup.SetActive(false);

        ObjectLoad();
    }

    /// <summary>
    /// Builds the match from GameManager settings: clips are loaded, both player models and the
    /// court are instantiated, the main camera is attached to the local side's camera point, Multi
    /// links are set up, and GameStart finishes the setup.
    /// </summary>
    protected void ObjectLoad(){

        // The later audio property calls use this AudioSource, so it has to exist before
        // playOnAwake is set and before any clip plays.
        gameObject.AddComponent("AudioSource");

        audio_advance = (AudioClip)Resources.Load("Sound/GamePlay/UI/advance");
        audio_deuce = (AudioClip)Resources.Load("Sound/GamePlay/UI/deuce");
        audio_double_fault = (AudioClip)Resources.Load("sound/GamePlay/UI/double_fault");
        audio_fault = (AudioClip)Resources.Load("Sound/GamePlay/UI/fault");
        audio_game = (AudioClip)Resources.Load("Sound/GamePlay/UI/game");
        audio_in = (AudioClip)Resources.Load("Sound/GamePlay/UI/in");
        audio_match_point = (AudioClip)Resources.Load("Sound/GamePlay/UI/match_point");
        audio_miss = (AudioClip)Resources.Load("Sound/GamePlay/UI/miss");
        audio_net = (AudioClip)Resources.Load("Sound/GamePlay/UI/net");
        audio_out = (AudioClip)Resources.Load("Sound/GamePlay/UI/out");
        audio_serve_time_over = (AudioClip)Resources.Load("Sound/GamePlay/UI/serve_time_over");
        audio_sudden_death = (AudioClip)Resources.Load("Sound/GamePlay/UI/sudden_death");
        audio_tie_break = (AudioClip)Resources.Load("Sound/GamePlay/UI/tie_break");

        audio_love = (AudioClip)Resources.Load("Sound/GamePlay/UI/love");
        audio_all = (AudioClip)Resources.Load("Sound/GamePlay/UI/all");
        audio_15 = (AudioClip)Resources.Load("Sound/GamePlay/UI/15");
        audio_30 = (AudioClip)Resources.Load("Sound/GamePlay/UI/30");
        audio_40 = (AudioClip)Resources.Load("Sound/GamePlay/UI/40");
        
        audio_0 = (AudioClip)Resources.Load("Sound/GamePlay/UI/00");
        audio_1 = (AudioClip)Resources.Load("Sound/GamePlay/UI/01");
        audio_2 = (AudioClip)Resources.Load("Sound/GamePlay/UI/02");
        audio_3 = (AudioClip)Resources.Load("Sound/GamePlay/UI/03");
        audio_4 = (AudioClip)Resources.Load("Sound/GamePlay/UI/04");
        audio_5 = (AudioClip)Resources.Load("Sound/GamePlay/UI/05");
        audio_6 = (AudioClip)Resources.Load("Sound/GamePlay/UI/06");
        audio_7 = (AudioClip)Resources.Load("Sound/GamePlay/UI/07");
        audio_8 = (AudioClip)Resources.Load("Sound/GamePlay/UI/08");
        audio_9 = (AudioClip)Resources.Load("Sound/GamePlay/UI/09");
        audio_10 = (AudioClip)Resources.Load("Sound/GamePlay/UI/10");
        audio_point_up = (AudioClip)Resources.Load("Sound/point_up");
        
        audio_win = GameObject.Find("win");
        audio_lose = GameObject.Find("lose");
        audio_pointCheer = GameObject.Find("Point_Cheer");
        audio_result = GameObject.Find("resultBGM");

        audio.playOnAwake = false;

        // The model prefab is found by joining characterLoadPath with the model name stored in
        // GameManager; the instance is renamed to the player name, which the smashPlayer.name
        // comparison in VerdictText relies on.
        GameObject player1Modal = (GameObject)(Resources.Load(characterLoadPath + GameManager.p1Model));
        player1 = Instantiate(player1Modal) as GameObject;
        player1.name = GameManager.p1Name;
        player1.AddComponent("PlayerControl");
        // The scene shadow object becomes a child of the player model so it follows it, with a
        // local scale of 0.06 on each axis.
        player1_shadow.transform.parent = player1.transform;
        player1_shadow.AddComponent("PlayerShadow");
        player1_shadow.transform.localScale = new Vector3(0.06f, 0.06f, 0.06f);

        GameObject player2Modal = (GameObject)(Resources.Load(characterLoadPath + GameManager.p2Model));
        player2 = Instantiate(player2Modal) as GameObject;
        player2.name = GameManager.p2Name;
        player2.AddComponent("PlayerControl");
        player2_shadow.transform.parent = player2.transform;
        player2_shadow.AddComponent("PlayerShadow");        
        player2_shadow.transform.localScale = new Vector3(0.06f, 0.06f, 0.06f);

        if(GameManager.isBGM){
            bgm_player.SendMessage("SetBGM", GameManager.SearchBGM());
        }
        
        GameObject field = (GameObject)(Resources.Load(backgroundLoadPath + GameManager.courtName));
        GameObject courtModal = Instantiate(field) as GameObject;
        courtModal.name = GameManager.courtName;
        weather_System.SendMessage("SetPlayer", GameManager.controlPlayer);
        weather_System.SendMessage(GameManager.courtName == "Snowforest" ? "CreateSnow" : "CreateRain");

        // In Multi mode the network manager is told which instance is local: SetPlayer2(2P) passes
        // player1 as SetPlayer1 when this side is 1P, and SetPlayer2(1P) passes player2 as
        // SetPlayer1 when it is 2P.
        if(GameManager.beforeMenu == "Multi"){
            player1.SendMessage("SetMulti");
            player2.SendMessage("SetMulti");
            ballControl.SendMessage("SetMulti");
            ballPlay.SendMessage("SetMulti");

            if(GameManager.controlPlayer == "1P"){
            NetworkSendMessage("SetPlayer2(2P)");
            }else{
            NetworkSendMessage("SetPlayer2(1P)");
            }
        }
        if(GameManager.beforeMenu == "Single" || GameManager.beforeMenu == "Tournament" || GameManager.beforeMenu == "Tutorial"){
        player2Text.text = "COM";
        }else{
        player2Text.text = "2P";
        }

        // Outside Multi mode the view is always from the 1P side; a 2P client gets its own camera
        // point and angles.
        if(GameManager.beforeMenu != "Multi" || GameManager.controlPlayer == "1P"){
            mainCam.transform.parent = player1CamPoint.transform;
            mainCam.transform.localPosition = new Vector3(0, 90, 0);
            mainCam.transform.localEulerAngles = new Vector3(4, 180, 0);
        }else{
            mainCam.transform.parent = player2CamPoint.transform;
            mainCam.transform.localPosition = new Vector3(0, 65, 40);
            mainCam.transform.localEulerAngles = new Vector3(356, 1, 181);
        }

        BallControl.playerName = GameManager.controlPlayer;

        if(GameManager.beforeMenu == "Multi"){
            player1.SendMessage("SetNetworkManager", ma_Network);
            player2.SendMessage("SetNetworkManager", ma_Network);
            ballControl.SendMessage("SetNetworkManager", ma_Network);
            ballPlay.SendMessage("SetNetworkManager", ma_Network);
        }

        GameStart();
    }

    /// <summary>
    /// Links players to each other and to the ball, assigns AI and control, picks the first server
    /// from GameManager.firstStrike, places player1 down and left and player2 up and right, zeroes
    /// all scores and match statistics, then calls Reset(false) for the first serve.
    /// </summary>
    private void GameStart(){

        //Ball Setting
		ballControl.GetComponent<BallControl>().Player1 = player1;
		ballControl.GetComponent<BallControl>().Player2 = player2;

        //player Setting
        player1.GetComponent<PlayerControl>().otherPlayer = player2;
        player2.GetComponent<PlayerControl>().otherPlayer = player1;
        player1.SendMessage("SetPlayerNumber", "1P");
        player2.SendMessage("SetPlayerNumber", "2P");
        // Player1 is never AI; player2 is AI everywhere except Multi and Tutorial modes, and World
        // difficulty also sends SpeedUp to it.
        player1.SendMessage("SetAI", false);
        if(GameManager.AIDifficulty == "World"){
			player2.SendMessage("SpeedUp");
		}

        if(GameManager.firstStrike == "1P"){
            playerServe = true;                 //먼저 서브를 넣는 선수 설정
        }
        else{
            playerServe = false;                //먼저 서브를 넣는 선수 설정
        }
        
        if(GameManager.beforeMenu == "Tutorial"){
			ui_servePoint.SetActive(false);
			ui_Stamina.SetActive(false);
		}
		
		if(GameManager.beforeMenu == "Multi" || GameManager.beforeMenu == "Tutorial"){
            player2.SendMessage("SetAI", false);
        }else{
            player2.SendMessage("SetAI", true);
        }
		
        // Only the local side gets isControl and the joystick; the 1P side also becomes the judge
        // through isverdict, while a 2P client keeps the waiting label shown until
        // AllLoadingComplete.
        if(GameManager.beforeMenu != "Multi" || GameManager.controlPlayer == "1P"){ 
            player1.GetComponent<PlayerControl>().isControl = true;       //프리로드 후 조종가능 여부
            JoystickMove.player = player1;
			waitingLabel.SetActive(false);	
			isverdict = true;         
		}
        else{
			player2.GetComponent<PlayerControl>().isControl = true;       //프리로드 후 조종가능 여부
			JoystickMove.player = player2;
			isverdict = false;
		}

        isGameSet = false;      //게임 세팅 유무 값
        playerLeft = true;      //플레이어가 체인지 코트에 의해 왼쪽으로 왔을 경우 true
        playerUp = false;       //플레이어가 체인지 코트에 의해 오른쪽으로 왔을 경우 false
        isPause = false;

        if (playerServe == true)   //서브 넣는 플레이어 너가 서브권이라고 알림
        {
            player1.GetComponent<PlayerControl>().isServe = true;      
            player2.GetComponent<PlayerControl>().isServe = false;
        }
        else
        {
			player1.GetComponent<PlayerControl>().isServe = false;
			player2.GetComponent<PlayerControl>().isServe = true;
        }

		player1.SendMessage("SetPlayerUp", false);
		player1.SendMessage("SetPlayerLeft", true);
		player2.SendMessage("SetPlayerUp", true);
		player2.SendMessage("SetPlayerLeft", false);
        
        Debug.Log("playerEXPCount / playerPointCount : " + playerEXPCount + " / " + playerPointCount);

        player1Cam.transform.parent = player1.transform;		
		player1Cam_D.transform.parent = player1.transform;
		player2Cam.transform.parent = player2.transform;
		player2Cam_D.transform.parent = player2.transform;

        delaySignal = false;

        player1Point = 0;
        player2Point = 0;
        player1SetPoint = 0;
        player2SetPoint = 0;
        setCount = 0;
        dauceCount = 0;
        lastSetServe = 0;

        player1_TotalPoint = 0;
        player1_Serve = 0;
        player1_ServeReturn = 0;
        player2_TotalPoint = 0;
        player2_Serve = 0;
        player2_ServeReturn = 0;

        skillCount = 0;

        // The saved totals are copied so the result screen can animate from the old values to the
        // new ones.
        playerEXPCount = GameManager.playerEXP /10;
        playerPointCount = GameManager.playerPoint;

        ui_player2_point.text = "00";
        ui_player1_point.text = "00";
        ui_Pause.SetActive(false);

        // Reset turns the timer and the gameplay UI on, so they are hidden again right after it
        // until all players finish loading.
        Reset(false);
        timer.gameObject.SetActive(false);
        ui_GamePlayALL.SetActive(false);
    }
    
    /// <summary>
    /// Called when the local load finishes. In Multi mode it marks 1P loaded, sends LoadingComplete
    /// to the network manager and starts only if Player2LoadingComplete already ran, so whichever
    /// of the two arrives second starts the match; Tutorial shows the tutorial instead, and other
    /// modes start at once.
    /// </summary>
    void LoadingComplete (string sender) {
		
		Debug.LogError("로딩 완료 : " + GameManager.beforeMenu);

        if(GameManager.beforeMenu == "Multi"){
            is1PLoadComplete = true;
			NetworkSendMessage("LoadingComplete");
            if(is2PLoadComplete){
            AllLoadingComplete ();
            }
        }else if(GameManager.beforeMenu != "Tutorial"){
			AllLoadingComplete();
        }else{
        	TutorialShow();
        }
        pauseSelect = true;
        ui_Pause.SetActive(true);
    }
    
    /// <summary>
    /// The other half of the Multi load handshake: it starts the match only if the local load is
    /// already done.
    /// </summary>
    void Player2LoadingComplete () {
        is2PLoadComplete = true;
        if(is1PLoadComplete){
            AllLoadingComplete ();
        }        
    }

    /// <summary>
    /// Removes the start camera, puts the main camera above the player cameras by depth, tells both
    /// players loading is done and starts the serve timer animation, turned to face the local side.
    /// </summary>
    void AllLoadingComplete(){
        Debug.Log("전체 플레이어 로드 컴플리트!!");
        DestroyImmediate(GameObject.Find("Start Camera").gameObject);

		isAllLoadComplete = true;
		
        mainCam.depth = 1;
        player1Cam.depth = 0;
		player2Cam.depth = 0;
		
        waitingLabel.SetActive(false);
        
        player1.SendMessage("LoadingComplete");
        player2.SendMessage("LoadingComplete");
		
        ui_Loading.SetActive(false);
        ui_Tutorial.SetActive(false);		
        timer.gameObject.SetActive(true);
        if(GameManager.controlPlayer == "1P"){
            timer.transform.eulerAngles = new Vector3(0, 180, 0);
        }else{
            timer.transform.eulerAngles = new Vector3(0, 0, 0);
        }
        timer.animation.Play("timer");
		ui_GamePlayALL.SetActive(true);
    }

	// Update is called once per frame
	void Update(){
		
		// Per-frame driver. The Escape block runs only during a loaded, unfinished match: the
		// first press pauses and opens the Quit popup; the second closes it, clears isPause unless
		// the pause panel is open, restarts the BGM, and calls Pause again when the pause button
		// is showing, which resumes play if time was frozen.
		if(!isGameSet){
			if(isAllLoadComplete || tutorialLoadComplete){
                if(Input.GetKeyUp(KeyCode.Escape))
                {
                    if(!GameManager.isQuit)
                    {
                        GameManager.isQuit = true;
                        Pause();
                        ui_Popup.SetActive(true);
						ui_Popup.SendMessage("SetPopupText","Quit");
					}
                    else
                    {
                        ui_Popup.SetActive(false);
                        GameManager.isQuit = false;
						if(!ui_PausePanel.active){
							isPause = false;
						}
						if(GameManager.isBGM){
							bgm_player.audio.Play();
						}
						if(ui_Pause.active){
							Pause();							
						}

                    }
                }
            }
        }
		
		if(isAllLoadComplete && !isGameSet)            // 두 플레이어 로딩이 끝났는지
        {
			// Once the serve phase is over the timer is stopped every frame.
			if(!isServe){
				TimerStop();
			}
            // 타이머가 시간이 다 되었지만, 서브를 넣지 못했을 경우
            if(timer.animation.IsPlaying("timer") && serveCount >= 0 && !isPause){
				// The counter runs only while the timer animation plays, the game is not paused
				// and it has not already fired, so the warning sound plays at most once per serve.
				serveCount += Time.deltaTime * 60;
                if(serveCount >= 290){
					serveCount = -1;
					audioPlay_Active = true;                  

                    if(GameManager.isSound){
                        serveTime.audio.Play();
                    }
				}					
			}
            // The timer animation ended while the serve was still pending, which is a serve
            // time-over with its own text; clearing oneSignal_3 first keeps BallOUT from adding an
            // IN call, and BallOUT(false) gives the point to the side opposite to player.
            if(!timer.animation.IsPlaying("timer") && isServe && timer.active)
            {
                Debug.Log("서브 타임 오버!!");
                timer.gameObject.SetActive(false);
                ui_Back_2.SetActive(true);
                ui_ServeTimeOver.SetActive(true);
                oneSignal_3 = false;
                isServe = false;
                
                BallOUT(false);
            }

            // The spoken score plays only after a point has been scored and the board updated, not
            // for sudden death, advantage, game or fault results, not during a give-up or while
            // the pause panel or popup is open, and never at 0-0 or 40-40.
            if(isEnd && result != "SUDDEN" && result != "ADVENCE" && result != "GAME" && result != "FAULT" && !isGiveup && !ui_PausePanel.active && !ui_Popup.active)
			{				
				if(player1Point != 0 || player2Point != 0){
					if(player1Point != 40 || player2Point != 40){
						PointAudioPlay();	
					}
				}
            }
        }

        // SlowMotion sets exactly 0.3, so this branch runs during a skill smash by 1P. Stage 0
        // puts the player1 camera beside the player and stage 1 moves it toward pointCam_End;
        // Time.deltaTime is scaled by timeScale, so the 30 units per second are slowed too.
        if (Time.timeScale == 0.3f && isPlayerSkill == true)
        {
            if (skillCounter == 0)
            {
                skillCounter = 1;
                mainCam.depth = 0;
                player1Cam.depth = 1;
                player2Cam.depth = 0;
                player1Cam.transform.localPosition = new Vector3(3, 0.6f, -3);
                player1Cam_D.transform.localPosition = new Vector3(0, 0.6f, 0);
                pointCam_End = new Vector3(0, 0.6f , 5);
            }

            if (skillCounter == 1)
            {
                player1Cam.transform.localPosition = Vector3.MoveTowards(player1Cam.transform.localPosition, pointCam_End, Time.deltaTime * 30);
            }

            player1Cam.transform.LookAt(player1Cam_D.transform);
        }
        else if(isAllLoadComplete || tutorialLoadComplete)
        {
            // Outside slow motion, while a point is in play, this restores the main camera each
            // frame; that also undoes a GamePointCamera switch once Reset clears isEnd.
            if (isGameSet == false && isEnd == false)
            {
                skillCounter = 2;
                isPlayerSkill = false;
                mainCam.depth = 1;
                player1Cam.depth = 0;
                player2Cam.depth = 0;
            }
        }

        if (isGameSet == false && isSkill == true)
        {
            SkillSmashBall();
        }
        if (isGameSet == true)
        {
            GameSetCameraMove();
        }


        // 결과 화면 처리
        if (isResultAni == true)
        {
            ResultAni();
        }
        if (isScreenChange == true)
        {
            ScreenChange();
        }
        
    }
	
	/// <summary>
	/// Prepares the next serve. point true comes from the wipe after a finished point and applies
	/// tie-break serve rotation and the side swap; point false, used at the start and after a first
	/// fault, keeps sides and server. It then hands serve flags to the players, resets players and
	/// ball, reopens the one-shot flags and restarts the timer except in Tutorial mode.
	/// </summary>
	protected void Reset(bool point){
        ui_GamePlayALL.SetActive(true);
		ui_Result.SetActive(false);

        UIHide();
		
		audio.volume = 1;
		audioPlay_Active = false;
		
		pointCamActive = false;
		
		returnCount = 0;
		serveCount = 0;
		camPlay = 0;
		audioPlay = 0;		

		result = string.Empty;

        if(point){
        	// Only tie-break points take part in this serve rotation; ordinary games change serve
        	// only through SetChange.
        	if(setCount >= 4){
				if(lastSetServe == 2){
					if(playerServe){
						playerServe = false;
					}
					else{
						playerServe = true;
					}
				}
				if(lastSetServe < 2){
					lastSetServe++;
				}else{
					lastSetServe = 1;
				}
			}
        	
        	if(GameManager.beforeMenu == "Tutorial"){
        		ma_Tutorial.SendMessage("SetLeft", playerLeft);
        	}
            
			// For the Sliding smash both players get the same SetPlayerLeft value; otherwise they
			// get opposite values. Example: playerLeft starts true, so the first Reset(true) sets
			// it false and sends player1 false and player2 true.
			if(setSmash == "Sliding"){
				if(playerLeft){
					playerLeft = false;
					player1.SendMessage("SetPlayerLeft", true);
					player2.SendMessage("SetPlayerLeft", true);
				}
				else{
					playerLeft = true;
					player1.SendMessage("SetPlayerLeft", false);
					player2.SendMessage("SetPlayerLeft", false);
				}
			}else{
				if(playerLeft){
					playerLeft = false;
					player1.SendMessage("SetPlayerLeft", false);
					player2.SendMessage("SetPlayerLeft", true);
				}
				else{
					playerLeft = true;
					player1.SendMessage("SetPlayerLeft", true);
					player2.SendMessage("SetPlayerLeft", false);
				}					
			}
				
		}

        if (playerServe == true)
        {
            player1.GetComponent<PlayerControl>().isServe = true;
			player2.GetComponent<PlayerControl>().isServe = false;
        }
        else if(playerServe == false)
        {
			player1.GetComponent<PlayerControl>().isServe = false;
			player2.GetComponent<PlayerControl>().isServe = true;
		}

        player1.SendMessage("PlayerReset");
        player2.SendMessage("PlayerReset");
		ballPlay.SendMessage("Reset");
		
        oneSignal_1 = true;
        oneSignal_2 = true;
        oneSignal_3 = true;
        oneSignal_4 = true;

        isServe = true;
        isEnd = false;

        isresult = false;
        isnet = false;
        isGiveup = false;   
        isSkill = false;   
		
		// Tutorial points start without the serve timer.
		if(GameManager.beforeMenu != "Tutorial"){
			timer.gameObject.SetActive(true);
			timer.animation.Play("timer");
		}				
	}

    void SetServe(bool serve)
    {
        isServe = serve;
    }

    /// <summary>
    /// Stores the serving side and moves the serve marker over that player's score; any other value
    /// leaves the marker where it is.
    /// </summary>
    void SetServePlayer(string playerNumber){
        player = playerNumber;

		if(player == "1P"){
		ui_servePoint.transform.localPosition = new Vector3(-0.17f, 0f, 0f);
		}else if(player == "2P"){
		ui_servePoint.transform.localPosition = new Vector3(0.315f, 0f, 0f);
		}
    }
    /// <summary>
    /// Called on each shot: counts the rally and swaps player between 1P and 2P; other values are
    /// left unchanged.
    /// </summary>
    void PlayerChange()
    {
        returnCount++;

        if (player == "1P")
        {
            player = "2P";
        }
        else if (player == "2P")
        {
            player = "1P";
        }
    }

    /// <summary>
    /// Handles a failed serve once per point and only on the judging side. A first fault shows
    /// FAULT, whose VerdictText call schedules Reset(false) two seconds later with the same server;
    /// a second one is a double fault scored through BallOUT(false). In Tutorial mode every failure
    /// shows FAIL and ends the attempt through GameSetDelay. If the serve phase was already over,
    /// the point goes to player.
    /// </summary>
    void ServeFailure(){
        if (isverdict && oneSignal_2)     //서브 실패
        {
            Debug.Log("(매니져) 서브 실패");
            oneSignal_2 = false;
			timer.animation.Stop("timer");
			timer.gameObject.SetActive(false);
            
            if(isServe)             // 이건 플레이어가 넣는 서브의 성공여부일 때
            {
                if (isFailure == false || GameManager.beforeMenu == "Tutorial")           // 첫번 째 서브 실패라면
                {
                    result = "FAULT";
					if(GameManager.beforeMenu != "Tutorial"){
                        VerdictText("FAULT");
                        if(GameManager.beforeMenu == "Multi"){
                            NetworkSendMessage("VerdictText(FAULT)");
                        }
                    }else{
						VerdictText("FAIL");
						StartCoroutine(GameSetDelay());		
					}
                    oneSignal_3 = false;
                    isFailure = true;
                }
                else
                {
                    result = "DOUBLE FAULT";
                    VerdictText("DOUBLE FAULT");
                        if(GameManager.beforeMenu == "Multi"){
                            NetworkSendMessage("VerdictText(DOUBLE FAULT)");
                        }
                    // Clearing oneSignal_3 before BallOUT keeps it from replacing the DOUBLE FAULT
                    // text with IN, while BallOUT still awards the point to the side opposite to
                    // player.
                    oneSignal_3 = false;
                    BallOUT(false);
                }
            }
            else if(!isServe && isverdict)        // 상대 플레이어가 서브를 실패했을 경우
            {   
				PlayerPointUp(player);            
            }
            isServe = false;
        }
    }

    /// <summary>
    /// The judging side shows NET, sets isnet so BallOUT adds no OUT call, and credits player; the
    /// other Multi side only forwards NET to the network manager through the default case of
    /// NetworkSendMessage.
    /// </summary>
    void BallNET(){		
		if(isverdict){
			Debug.Log("(매니져) 네트 걸림");
			isnet = true;
			
			if(GameManager.beforeMenu == "Multi" && isverdict){
				NetworkSendMessage("VerdictText(NET)");
            }
			VerdictText("NET");
			BallOUT(true);
			
		}else{
			NetworkSendMessage("NET");
		}
        
    }
    /// <summary>
    /// Scores a ball that landed: count true credits player, count false credits the other side.
    /// Verdict text comes once per point through oneSignal_3 and is skipped when isnet is set. In
    /// Tutorial mode the point counts only when the ball's smash matches setSmash, with Jump
    /// treated as Nomal; a mismatch shows FAIL once and runs GameSetDelay.
    /// </summary>
    void BallOUT(bool count)
    {
		if(isverdict)
		{
			string name_Tuto = string.Empty;
			
			if(GameManager.beforeMenu == "Tutorial"){
				name_Tuto = BallControl.smashName;
				
				if(name_Tuto == "Jump"){
					name_Tuto = "Nomal";
				}					
			}
				
			// Example: with setSmash Nomal and BallControl.smashName Jump, name_Tuto becomes Nomal
			// and the point is judged; with smashName Sliding it falls to the FAIL branch.
			if(GameManager.beforeMenu != "Tutorial" || (GameManager.beforeMenu == "Tutorial" && setSmash == name_Tuto))
			{

				if(count){     // 포인트 올리는 플레이어가 플레이어라면
					if(oneSignal_3){
						
						oneSignal_3 = false;
						if(!isnet){
							if(GameManager.beforeMenu != "Tutorial"){
								VerdictText("OUT");
								if(GameManager.beforeMenu == "Multi"){
		                            NetworkSendMessage("VerdictText(OUT)");
		                        }
							}else{
								if(BallControl.smashName != "SmashFail"){
									VerdictText("SUCCESS");
									if(player == "1P"){
									PlayerPointUp("2P");									
									}
									else if(player == "2P"){									
									PlayerPointUp("1P");
									}
								}else if(BallControl.smashName == "SmashFail"){
									VerdictText("SUCCESS");
									PlayerPointUp(player);
								}
							}
						}
					}	
					
					// When the tutorial branch above already scored, oneSignal_1 makes this call
					// score nothing more; it still resends EndPlay and overwrites pointPlayer with
					// player.
					PlayerPointUp(player);
				}
				else{
				
					if(oneSignal_3){
						
						oneSignal_3 = false;
						if(!isnet){
							if(GameManager.beforeMenu != "Tutorial"){
								VerdictText("IN");
									if(GameManager.beforeMenu == "Multi"){
		                            NetworkSendMessage("VerdictText(IN)");
		                        }
							}else{
								VerdictText("SUCCESS");	
							}
						}
						
					}


					if(player == "1P"){	
						PlayerPointUp("2P");
					}
					else if(player == "2P"){
						PlayerPointUp("1P");
					}
				}
			}else{
				if(oneSignal_3){
					oneSignal_3 = false;
				    VerdictText("FAIL");
					StartCoroutine(GameSetDelay());	
				}	
			}
        }				
    }

    /// <summary>
    /// Awards one point, at most once per point through oneSignal_1 and not at all once isEnd is
    /// set. It tells both players who scored, records serve and return aces from returnCount,
    /// advances the score, then starts GamePointCamera and GameSetDelay. Example: at 40-30 a 1P
    /// point makes player1Point 50, which GameSetDelay reads as GAME.
    /// </summary>
    void PlayerPointUp(string pointPlayer)            // 상대 플레이어의 1포인트를 지정
    {
        if (isEnd == false)
        {
            Debug.Log("포인트 증가 플레이어 : " + pointPlayer);
			player1.GetComponent<PlayerControl>().pointPlayer = pointPlayer;
			player2.GetComponent<PlayerControl>().pointPlayer = pointPlayer;
			player1.SendMessage("EndPlay");
			player2.SendMessage("EndPlay");
            if (oneSignal_1 == true && isEnd == false)
            {
                oneSignal_1 = false;

                if(pointPlayer == "1P"){
					
					if(GameManager.beforeMenu != "Tutorial"){
						if(GameManager.controlPlayer == "1P"){
							AudioPlay("PointUp");
						}
						player1_TotalPoint++;

						// returnCount 1 always counts as a serve ace, 2 counts as one when player
						// equals the scorer and as a return ace otherwise, and 3 counts as a
						// return ace only when player equals the scorer.
						if (returnCount == 1)
						{
							player1_Serve++;
						}
						else if (returnCount == 2 && player == "1P")
						{
							player1_Serve++;
						}
						else if (returnCount == 2)
						{
							player1_ServeReturn++;
						}
						else if (returnCount == 3 && player == "1P")
						{
							player1_ServeReturn++;
						}
						
						if(setCount < 4){
						switch (player1Point)
						{
							case 0:
								player1Point = 15;
								break;
							case 15:
								player1Point = 30;
								break;
							case 30:
								player1Point = 40;
								break;
							// At 40-40 the point goes into player1DaucePoint; once dauceCount
							// reaches 3 after a sudden-death call, the next point sets 50 and wins
							// the game directly. From 40 against a lower score, 50 wins the game.
							case 40:
								if(player1Point == 40 && player2Point == 40)
								{
									if(dauceCount == 0)
									{
										dauceCount++;
									}
									else if(dauceCount == 3)
									{
										player1Point = 50;
									}
									else
									{
										player1DaucePoint++;
									}
								}
								else
								{
									player1Point = 50;
								}
								break;
						}					
						}else{
							// Tie-break points count up by one: 0, 1, 2 and so on.
							player1Point++;
						}
					}else{
						
						// In Tutorial mode a 1P point advances the mission counter instead of the
						// score, and a 2P point shows FAIL.
						AudioPlay("PointUp");
						tutoMission_Now++;
						Debug.Log("(매니져) 미션 점수 업 : " + tutoMission_Now + " / " + tutoMission_All);
					}
										
					
                }
                
				else if (pointPlayer == "2P")
                {
					if(GameManager.beforeMenu != "Tutorial"){
						if(GameManager.controlPlayer == "2P"){
							AudioPlay("PointUp");
						}
						player2_TotalPoint++;

						if (returnCount == 1)
						{
							player2_Serve++;
						}
						else if (returnCount == 2 && player == "2P")
						{
							player2_Serve++;
						}
						else if (returnCount == 2)
						{
							player2_ServeReturn++;
						}
						else if (returnCount == 3 && player == "2P")
						{
							player2_ServeReturn++;
						}
						// Same scoring as the 1P branch above, applied to player2.
						if(setCount < 4){
						switch (player2Point)
						{
							case 0:
								player2Point = 15;
								break;
							case 15:
								player2Point = 30;
								break;
							case 30:
								player2Point = 40;
								break;
							case 40:
								if(player1Point == 40 && player2Point == 40)
								{
									if(dauceCount == 0)
									{
										dauceCount++;
									}
									else if(dauceCount == 3)
									{
										player2Point = 50;
									}
									else
									{
										player2DaucePoint++;
									}
								}
								else
								{
									player2Point = 50;
								}
								break;
						}
						}else{
							player2Point++;
						}
					}else{
						VerdictText("FAIL");
					}
				
                }
                // GameSetDelay is started inside the oneSignal_1 gate, so the result check runs
                // once per point.
                GamePointCamera(pointPlayer);
                StartCoroutine(GameSetDelay());
                isFailure = false;
            }
        }
    }
    
    /// <summary>
    /// Picks the two clips that announce the score and sets isEnd, which lets Update start playing
    /// them. Each side's value selects its number clip; values without a case, such as tie-break
    /// scores above 10, keep the clip from before. In a normal game a zero becomes love with the
    /// other player's score first, so 0-30 is announced as 30 then love, and any tie replaces the
    /// second clip with all, so 15-15 is 15 then all.
    /// </summary>
    void PointAudio(Vector2 points)
    {
        isEnd = true;

        switch ((int)points.x)
        {
            case 0:
                audio_point_first = audio_0;
                break;
            case 1:
                audio_point_first = audio_1;
                break;
            case 2:
                audio_point_first = audio_2;
                break;
            case 3:
                audio_point_first = audio_3;
                break;
            case 4:
                audio_point_first = audio_4;
                break;
            case 5:
                audio_point_first = audio_5;
                break;
            case 6:
                audio_point_first = audio_6;
                break;
            case 7:
                audio_point_first = audio_7;
                break;
            case 8:
                audio_point_first = audio_8;
                break;
            case 9:
                audio_point_first = audio_9;
                break;
            case 10:
                audio_point_first = audio_10;
                break;
            case 15:
                audio_point_first = audio_15;
                break;
            case 30:
                audio_point_first = audio_30;
                break;
            case 40:
                audio_point_first = audio_40;
                break;
        }
        switch ((int)points.y)
        {
            case 0:
                audio_point_second = audio_0;
                break;
            case 1:
                audio_point_second = audio_1;
                break;
            case 2:
                audio_point_second = audio_2;
                break;
            case 3:
                audio_point_second = audio_3;
                break;
            case 4:
                audio_point_second = audio_4;
                break;
            case 5:
                audio_point_second = audio_5;
                break;
            case 6:
                audio_point_second = audio_6;
                break;
            case 7:
                audio_point_second = audio_7;
                break;
            case 8:
                audio_point_second = audio_8;
                break;
            case 9:
                audio_point_second = audio_9;
                break;
            case 10:
                audio_point_second = audio_10;
                break;
            case 15:
                audio_point_second = audio_15;
                break;
            case 30:
                audio_point_second = audio_30;
                break;
            case 40:
                audio_point_second = audio_40;
                break;
        }
        if(setCount < 4)
        {
            if(player1Point == 0 || player2Point == 0)
            {
                audio_point_second = audio_love;
                if(player1Point == 15 || player2Point == 15)
                {
                    audio_point_first = audio_15;
                }
                else if (player1Point == 30 || player2Point == 30)
                {
                    audio_point_first = audio_30;
                }
                else if (player1Point == 40 || player2Point == 40)
                {
                    audio_point_first = audio_40;
                }
            }
        }
        if(player1Point == player2Point)
        {
            audio_point_second = audio_all;
        }
        audioDelayTime = 0;
        Debug.Log("첫번 째 점수 부르기 : " + audio_point_first + " / 두번 째 점수 부르기 : " + audio_point_second); 

    }

    /// <summary>
    /// Called each frame from Update and stepped by audioPlay: it plays the first clip, waits until
    /// that clip has played for more than 40 units, about 0.67 seconds, then plays the second clip
    /// and stops at 3. The delay grows only while a clip is playing.
    /// </summary>
    void PointAudioPlay()
    {
        if (GameManager.isSound == true)
        {
            if (audio.isPlaying == true)
            {
                audioDelayTime += Time.deltaTime * 60;
                if (audioDelayTime > 40)
                {
                    if (audioPlay == 1)
                    {
                        audioPlay = 2;
                    }
                }
            }
            switch (audioPlay)
            {
                case 0:
                    audio.clip = audio_point_first;
                    audio.Play();
                    audioPlay = 1;
                    break;
                case 2:
                    audio.clip = audio_point_second;
                    audio.Play();
                    audioPlay = 3;
                    break;
            }
        }
        else
        {
            // With sound off the state is set to -1 so neither clip plays for this point, even if
            // sound comes back on before the next Reset.
            audioPlay = -1;
        }
    }


    /// <summary>
    /// 세트 포인트 상황에 계산
    /// </summary>
    /// <param name="player1Won">player2 일 경우 false</param>
    void SetChange(bool player1Won)
    {
        // Ends a game: credits the winner, clears all point and deuce counters, recounts setCount,
        // flips the server, and ends the match when five games have been played or one player
        // leads by two. Example: 2-0 ends the match, 2-1 does not, 2-2 leads to the tie-break, and
        // 3-2 ends it on setCount 5.
        int setDistance;

        if (player1Won == true)
        {
            player1SetPoint++;
        }
        else
        {
            player2SetPoint++;
        }
        player1Point = 0;
        player2Point = 0;
        player1DaucePoint = 0;
        player2DaucePoint = 0;
        dauceCount = 0;

        setDistance = player1SetPoint - player2SetPoint;
        setDistance = Mathf.Abs(setDistance);

		setCount = player1SetPoint + player2SetPoint;
	
        if(GameManager.beforeMenu == "Multi"){
        	NetworkSendMessage("SetGameCount");
        }
        
        ServeChange();

        if(setCount == 5){
			if(GameManager.beforeMenu == "Multi"){
        	NetworkSendMessage("SetGameSet");         }
			SetGameSet();
		}else
		if(setDistance == 2){
			if(GameManager.beforeMenu == "Multi"){
        	NetworkSendMessage("SetGameSet");         }
			SetGameSet();
		}
    } 
	
	/// <summary>
	/// Flips the server; SetChange calls it after every game, and a Multi receiver calls it through
	/// SetGameCount so both sides switch together.
	/// </summary>
	void ServeChange(){

        Debug.LogError("이전 서브 : " + playerServe);
        if (!playerServe)
        {
            playerServe = true;
        }
        else
        {
            playerServe = false;
        }
        Debug.LogError("바뀐 서브 : " + playerServe);
	}
	
	/// <summary>
	/// Receives the game count from the judging side in Multi mode and flips the server the same
	/// way SetChange does there.
	/// </summary>
	void SetGameCount(int count){
		
		setCount = count;
		ServeChange();
		Debug.Log("전체 게임 카운트 : " + setCount);
	}

    /// <summary>
    /// Marks the match as over; GameSetDelay then calls GameSet instead of starting the next wipe.
    /// </summary>
    void SetGameSet()
    {
        isGameSet = true;
    }

    /// <summary>
    /// Passes a ball bounce on to both players.
    /// </summary>
    void BallBounce()
    {
		player1.SendMessage("BallBounce");
		player2.SendMessage("BallBounce");
    }
    
	/// <summary>
	/// Marks both players' point animation, stops the serve timer, hides every verdict graphic and
	/// shows the one named by verdictName, with its sound when sound is on. Names without a case,
	/// such as MISS, only hide the others. A FAULT also ends the rally and schedules Reset(false)
	/// two seconds later.
	/// </summary>
	void VerdictText(string verdictName){
		player1.GetComponent<PlayerControl>().pointAni = true;
		player2.GetComponent<PlayerControl>().pointAni = true;
		
		verdictKind = verdictName;    
        TimerStop();
        UIHide();


        switch (verdictKind)
        {
            case "FAIL":
                ui_Back_1.SetActive(true);
                ui_Fail.SetActive(true);
                break;
            case "SUCCESS":
                {
                    ui_Back_1.SetActive(true);
                    ui_Success.SetActive(true);                    
                    break;
                }
            case "IN":
                ui_Back_1.SetActive(true);
                ui_In.SetActive(true);
                break;
            case "OUT":
                ui_Back_1.SetActive(true);
                ui_Out.SetActive(true);
                break;
            case "NET":
                ui_Back_1.SetActive(true);
                ui_Net.SetActive(true);
                break;
            case "FAULT":
                ui_Back_1.SetActive(true);
                ui_Fault.SetActive(true);
                if (GameManager.isSound == true)
                {
                    AudioSource.PlayClipAtPoint(audio_fault, new Vector3(0, 0, 0));
                }
                break;
            case "DOUBLE FAULT":
                ui_Back_2.SetActive(true);
                ui_DoubleFault.SetActive(true);
                break;
            case "MATCH POINT":
                if (GameManager.isSound == true)
                {
                    AudioSource.PlayClipAtPoint(audio_match_point, new Vector3(0, 0, 0));
                }
                ui_Back_2.SetActive(true);
                ui_MatchPoint.SetActive(true);
                break;
            case "GAME":
                // setCount already includes the game that just ended. Example: at 2-0 games
                // setCount is 2, so GAME is shown; at 2-2 setCount is 4 with no two-game lead, so
                // the tie-break graphic is shown instead.
                if (setCount <= 3 || Mathf.Abs(player1SetPoint - player2SetPoint) >= 2)
                {
                    if (GameManager.isSound == true)
                    {
                        AudioSource.PlayClipAtPoint(audio_game, new Vector3(0, 0, 0));
                    }
                    ui_Game.SetActive(true);
                    ui_Back_1.SetActive(true);
                }
                else if (setCount == 4 && Mathf.Abs(player1SetPoint - player2SetPoint) < 2)
                {
                    
                    if (GameManager.isSound == true)
                    {
                        AudioSource.PlayClipAtPoint(audio_tie_break, new Vector3(0, 0, 0));
                    }
                    ui_TieBreak.SetActive(true);
                    ui_Back_1.SetActive(true);
                }
                break;
            case "ADVENCE":
                if (GameManager.isSound == true)
                {
                    AudioSource.PlayClipAtPoint(audio_advance, new Vector3(0, 0, 0));
                }
                ui_Back_1.SetActive(true);
                ui_Advance.SetActive(true);
                // The A goes to whoever has more deuce points; SignsPlayPoint has already written
                // 40 for both, so the other label keeps 40.
                if(player1DaucePoint > player2DaucePoint)
                {
                    Advence("1P");
                    if(GameManager.beforeMenu == "Multi"){
                        NetworkSendMessage("Advence(1P)");
                    }
                }
                else if(player1DaucePoint < player2DaucePoint)
                {
                    Advence("2P");
                    if(GameManager.beforeMenu == "Multi"){
                        NetworkSendMessage("Advence(2P)");
                    }
                }
                break;
            case "DAUCE":
                if (GameManager.isSound == true)
                {
                    AudioSource.PlayClipAtPoint(audio_deuce, new Vector3(0, 0, 0));
                }
                ui_Back_1.SetActive(true);
                ui_Deuce.SetActive(true);
                break;
            case "SUDDEN":
                if (GameManager.isSound == true)
                {
                    AudioSource.PlayClipAtPoint(audio_sudden_death, new Vector3(0, 0, 0));
                }
                ui_Back_2.SetActive(true);
                ui_sudden.SetActive(true);
                break;
        }

        if(verdictKind == "FAULT")
		{
			player1.SendMessage("EndPlay");
            player2.SendMessage("EndPlay");
			
			// When player1 hit the faulted ball, both players are told 2P gets the point for their
			// end-of-rally handling; the score itself is not changed here.
			if(ballControl.GetComponent<BallControl>().smashPlayer.name == player1.name){
				player1.GetComponent<PlayerControl>().pointPlayer = "2P";
				player2.GetComponent<PlayerControl>().pointPlayer = "2P";
			}
			
            StartCoroutine(ServeFailureDelay(2));
		}
    }

    /// <summary>
    /// Writes A over the leading side's point label only.
    /// </summary>
    void Advence(string player)
    {
        if (player == "1P")
        {
            ui_player1_point.text = "A";
        }
        if (player == "2P")
        {
            ui_player2_point.text = "A";
        }
    }

    /// <summary>
    /// On a point outside Tutorial mode, switches to a player camera with a 2 in 5 chance:
    /// Random.Range(1, 6) returns 1 to 5 and only 4 or 5 pass. If the losing player is playing a
    /// failed skill-take animation, that player's camera is used, placed low. Otherwise shot 1 uses
    /// the scorer's camera, shot 3 a raised scorer's camera offset sideways by the players' x
    /// order, and shot 2 the opponent's camera unless the opponent's smash is Sliding, in which
    /// case the scorer's.
    /// </summary>
    void GamePointCamera(string pointPlayer)
    {
        int cameraRoll = Random.Range(1, 6);
        if (cameraRoll > 3 && GameManager.beforeMenu != "Tutorial")
        {
            Debug.LogError("카메라 변경");
            pointCamActive = true;
            string chooseCamera = string.Empty;
            if (pointPlayer == "1P")
            {
                if (!player2.animation.IsPlaying("smash_skill_take_failure_forhand") && !player2.animation.IsPlaying("smash_skill_take_failure_backhand"))
                {
                    int shotRoll = Random.Range(1, 4);
                    switch (shotRoll)
                    {
                        case 1:
                            player1Cam.transform.localPosition = new Vector3(0, 1, 3);
                            player1Cam.transform.localEulerAngles = new Vector3(5, 180, 0);
                            chooseCamera = "1P";
                            break;
                        case 3:
                            // Example: when player1 stands at a larger x than player2 the camera
                            // sits at local x -0.47, otherwise at +0.47.
                            if (player1.transform.position.x > player2.transform.position.x)
                            {
                                player1Cam.transform.localPosition = new Vector3(-0.47f, 2, -3);
                            }
                            else
                            {
                                player1Cam.transform.localPosition = new Vector3(0.47f, 2, -3);
                            }
                            player1Cam.transform.localEulerAngles = new Vector3(15, 0, 0);
                            chooseCamera = "1P";
                            break;
                        case 2:
                            if(player2.GetComponent<PlayerControl>().smashName != "Sliding"){
								player2Cam.transform.localPosition = new Vector3(0, 1, 3);
                            	player2Cam.transform.localEulerAngles = new Vector3(5, 180, 0);
                                chooseCamera = "2P";
							}else{
								player1Cam.transform.localPosition = new Vector3(0, 1, 3);
                            	player1Cam.transform.localEulerAngles = new Vector3(5, 180, 0);
                                chooseCamera = "1P";
							}

                            break;
                    }
                }
                else
                {
                    if (player1.transform.position.x > player2.transform.position.x)
                    {
                        player2Cam.transform.localPosition = new Vector3(-0.47f, 0.4f, -3.5f);
                    }
                    else
                    {
                        player2Cam.transform.localPosition = new Vector3(0.47f, 0.4f, -3.5f);
                    }
                    player2Cam.transform.localEulerAngles = new Vector3(-5, 0, 0);
                    chooseCamera = "2P";
                }
            }
            else
            {
                if (!player1.animation.IsPlaying("smash_skill_take_failure_forhand") && !player1.animation.IsPlaying("smash_skill_take_failure_backhand"))
                {
                    int shotRoll = Random.Range(1, 4);
                    switch (shotRoll)
                    {
                        case 1:
                            player2Cam.transform.localPosition = new Vector3(0, 1, 3);
                            player2Cam.transform.localEulerAngles = new Vector3(5, 180, 0);
                            chooseCamera = "2P";
                            break;
                        case 3:
                            if (player1.transform.position.x > player2.transform.position.x)
                            {
                                player2Cam.transform.localPosition = new Vector3(-0.47f, 2, -3);
                            }
                            else
                            {
                                player2Cam.transform.localPosition = new Vector3(0.47f, 2, -3);
                            }
                            player2Cam.transform.localEulerAngles = new Vector3(15, 0, 0);
                            chooseCamera = "2P";
                            break;
                        case 2:
							if(player1.GetComponent<PlayerControl>().smashName != "Sliding"){
								player1Cam.transform.localPosition = new Vector3(0, 1, 3);
                            	player1Cam.transform.localEulerAngles = new Vector3(5, 180, 0);
                            	chooseCamera = "1P";
							}else{
								player2Cam.transform.localPosition = new Vector3(0, 1, 3);
                            	player2Cam.transform.localEulerAngles = new Vector3(5, 180, 0);
                            	chooseCamera = "2P";
							}
                            
                            break;
                    }
                }
                else
                {
                    if (player1.transform.position.x > player2.transform.position.x)
                    {
                        player1Cam.transform.localPosition = new Vector3(-0.47f, 0.4f, -3.5f);
                    }
                    else
                    {
                        player1Cam.transform.localPosition = new Vector3(0.47f, 0.4f, -3.5f);
                    }
                    player1Cam.transform.localEulerAngles = new Vector3(-5, 0, 0);
                    chooseCamera = "1P";
                }
            }
            // Raising one player camera's depth above the main camera makes it the visible view;
            // Update restores the main camera after Reset.
            if (chooseCamera == "1P")
            {
                mainCam.depth = 0;
                player1Cam.depth = 1;
                player2Cam.depth = 0;
            }
            else
            {
                mainCam.depth = 0;
                player1Cam.depth = 0;
                player2Cam.depth = 1;
            }
        }
    }


    /// <summary>
    /// Decides what the new score means, shows it and moves on. In a normal game 50 means GAME,
    /// 40-40 leads to deuce, advantage or sudden death, and one side at 40 is a match point. A GAME
    /// calls SetChange; the judging side publishes and shows the score; a result waits two seconds
    /// before its verdict text, a point camera adds one second, and after two more seconds it
    /// starts the wipe or, if the match ended, calls GameSet.
    /// </summary>
    IEnumerator GameSetDelay()
    {
        int pointDistance;
        if(setCount < 4)
        {
            if (player1Point == 50 || player2Point == 50)
            {
                isresult = true;
                result = "GAME";
            }
            else if (player1Point == 40 && player2Point == 40)
            {
                // Deuce trace: the first 40-40 gives DAUCE and dauceCount 1; a point makes deuce
                // points 1-0 and gives ADVENCE; a tie again gives DAUCE and 2; after the next
                // advantage a tie gives SUDDEN and 3, and the next point wins the game. A
                // two-point lead in deuce points gives GAME.
                if (player1DaucePoint == player2DaucePoint)
                {
                    isresult = true;
                    if (dauceCount < 2)
                    {
                        result = "DAUCE";

                    }
                    else
                    {
                        result = "SUDDEN";
                    }
                    dauceCount++;
                }
                else
                {
                    int dauceDistance;
                    dauceDistance = player1DaucePoint - player2DaucePoint;
                    dauceDistance = Mathf.Abs(dauceDistance);

                    if (dauceDistance == 2)
                    {
                        isresult = true;
                        result = "GAME";
                    }
                    else if (dauceDistance == 1)
                    {
                        isresult = true;
                        if (player1DaucePoint > player2DaucePoint)
                        {
                            result = "ADVENCE";
                        }
                        else if (player1DaucePoint < player2DaucePoint)
                        {
                            result = "ADVENCE";
                        }
                    }
                }
            }
            else if(player1Point == 40 || player2Point == 40)
            {
                isresult = true;
                result = "MATCH POINT";

            }
        }
        else
        {
            // Tie-break examples: 7-5 has a lead of 2 and gives GAME; 7-6 and 6-5 give MATCH
            // POINT; 10-9 gives GAME because 10 is reached; 8-8 gives no result.
            pointDistance = player1Point - player2Point;
            pointDistance = Mathf.Abs(pointDistance);
            if (player1Point >= 7 || player2Point >= 7)
            {
                if(pointDistance < 2)
                {
                    if(player1Point == 10 || player2Point == 10)
                    {
                        isresult = true;
                        result = "GAME";
                    }
                    else if (player1Point == 9 || player2Point == 9)
                    {
                        isresult = true;
                        result = "MATCH POINT";
                    }
                }
                
                if(pointDistance == 1 && result != "GAME")
                {
                    isresult = true;
                    result = "MATCH POINT";
                }
                if (pointDistance >= 2)
                {
                    isresult = true;
                    result = "GAME";
                }
            }
            else if (player1Point == 6 || player2Point == 6)
            {
                if (pointDistance >= 1)
                {
                    isresult = true;
                    result = "MATCH POINT";
                }
            }
        }

        // The winner is the higher point count; with equal counts, as after deuce, the higher
        // deuce count wins, and player1 is chosen when those are equal too.
        if (result == "GAME")
        {
            bool winner = true;
            if(player1Point == player2Point)
            {
                if(player1DaucePoint < player2DaucePoint)
                {
                    winner = false;
                }
            }
            else if (player1Point < player2Point)
            {
                winner = false;
            }
            SetChange(winner);
        }        

		if(isverdict){
			// After a GAME, SetChange has already zeroed the points, so the board shows 00-00 with
			// the new game count; SignsPlayPoint also calls PointAudio, which sets isEnd.
			playPoint = new Vector2(player1Point, player2Point);
	        gamePoint = new Vector2(player1SetPoint, player2SetPoint);

			if(GameManager.beforeMenu == "Multi"){
	        	NetworkSendMessage("GamePoint");
	        	Debug.Log("점수 전송");
	        }
			if(GameManager.beforeMenu == "Tutorial"){
				gamePoint = new Vector2(tutoMission_Now, tutoMission_All);
				Debug.Log("(매니져) 점수 : " + gamePoint);
			}
			
			SignsPlayPoint(playPoint);
	        SignsGamePoint(gamePoint);
		}
		
        Debug.Log("isresult = " + isresult);

        // WaitForSeconds follows Time.timeScale, so these waits stretch while the game is frozen
        // or slowed.
        if (isresult == true)
        {
            yield return new WaitForSeconds(2);
            UIHide();

            Debug.Log("result = " + result);
            VerdictText(result);        
			if(GameManager.beforeMenu == "Multi"){
        		NetworkSendMessage("VerdictText(Result)");
        	}
        }
        else if(pointCamActive == true)
        {
            yield return new WaitForSeconds(1);            
        }
        yield return new WaitForSeconds(2);
		
		// A give-up during the waits stops this coroutine from starting a new point or calling
		// GameSet again.
		if(!isGiveup){
			if (isGameSet == false)
	        {
				if(GameManager.beforeMenu == "Multi"){
	        		NetworkSendMessage("GetScreenChange");
	        	}
		        SetScreenChange();
	        }
	        else if (isGameSet == true)
	        {
				if(GameManager.beforeMenu == "Multi"){
	        		NetworkSendMessage("GameSet");
	        	}
	            GameSet();
	        }
		}
    }

    /// <summary>
    /// Restarts the serve after a first fault unless the player gave up meanwhile; Reset(false)
    /// keeps server and sides.
    /// </summary>
    IEnumerator ServeFailureDelay(int delay)
    {
        yield return new WaitForSeconds(delay);
		if(!isGiveup){
			Reset(false);
		}		
    }    

    /// <summary>
    /// Called when the serve lands: silences the serve warning and ends the serve phase, which lets
    /// Update stop the timer.
    /// </summary>
    void ServeSmashSucess()
    {
		if(GameManager.isSound){
			serveTime.audio.Stop();
        }
		isServe = false;
        Debug.Log("(매니져) 서브 성공");
    }
	
	
    /// <summary>
    /// Ends the match: names the winner from game counts, updates GameManager win records, plays
    /// the win or lose sting for the local side, hides the gameplay UI, ball and shadow, keeps the
    /// final games for the result screen, clears every score and starts the end camera with
    /// GameSetCamera. With equal game counts winnerPlayer keeps its previous value.
    /// </summary>
    void GameSet(){
		if(isGiveup){
			AudioPause();
		}
		
		if(player1SetPoint > player2SetPoint){
			winnerPlayer = "1P";
			// single_Win counts only player1 wins in Single mode, tourWin records whether player1
			// won the tournament match, and multi_Win counts wins by the local side.
			if(GameManager.beforeMenu == "Single"){
				GameManager.single_Win++;
			}else if(GameManager.beforeMenu == "Tournament"){
				GameManager.tourWin = true;
			}
			if(GameManager.beforeMenu == "Multi" && winnerPlayer == GameManager.controlPlayer){
				GameManager.multi_Win++;						}
		}
		else if(player1SetPoint < player2SetPoint){
			winnerPlayer = "2P";
			if(GameManager.beforeMenu == "Tournament"){
				GameManager.tourWin = false;
				}
			if(GameManager.beforeMenu == "Multi" && winnerPlayer == GameManager.controlPlayer){
				GameManager.multi_Win++;						}
		}	

        Debug.Log("WinnerPlayer : " + winnerPlayer + " / controlPlayer : " + GameManager.controlPlayer);
        if (winnerPlayer == GameManager.controlPlayer)
        {
			AudioPlay("WIN");
		}
        else
        {
			AudioPlay("LOSE");
		}
		
        Debug.Log("이긴 플레이어 : " + winnerPlayer);
		player1.SendMessage("GameSet");
		player2.SendMessage("GameSet");
        ballControl.SendMessage("GameSet");
        
		ui_GamePlayALL.SetActive(false);
        ui_Pause.SetActive(false);
		Debug.Log("공 HIDE : " + isServe);
        // The ball still on the serve is a different object from the rally ball, so isServe picks
        // which one to hide.
        if (isServe)
        {
            ballServe.SetActive(false);
        }
        else
        {
            ballPlay.SetActive(false);
        }
        ballShadow.SetActive(false);

        result_player1_GamePoint = player1SetPoint;
        result_player2_GamePoint = player2SetPoint;
        
        setCount = 0;
        player1DaucePoint = 0;
        player1Point = 0;
        player1SetPoint = 0;
        player2DaucePoint = 0;
        player2Point = 0;
        player2SetPoint = 0;
        
        ui_player2_point.text = "00";
        ui_player1_point.text = "00";
        ui_player1_GamePoint.text = "0";
        ui_player2_GamePoint.text = "0";
        
        GameSetCamera();
	}

    /// <summary>
    /// Performs the even steps of the end camera sequence. Step 0 frames player1 and sends it
    /// Winner or Loser, with the camera target high when player1 won and low when it lost; step 2
    /// does the same for player2; step 4 sets the final framing, shows the result panel and calls
    /// Result. Each step advances camPlay to the next odd value, which GameSetCameraMove handles.
    /// </summary>
    void GameSetCamera()
    {
        switch (camPlay)
        {
            case 0:
				pointCamActive = false;
                if(winnerPlayer == "1P")
                {
                    pointCam_End = new Vector3(-2, 1.5f, 2.5f);
                    player1.SendMessage("Winner", 1);
                }
                if(winnerPlayer == "2P")
                {
                    pointCam_End = new Vector3(-2, 0.1f, 2.5f);
                    player1.SendMessage("Loser", 1);
                }
                mainCam.depth = 0;
                player1Cam.depth = 1;
                player2Cam.depth = 0;
                player1Cam.transform.localPosition = new Vector3(2, 1, 2.5f);
                player1Cam_D.transform.localPosition = new Vector3(0, 0.8f, 0);
                player2Cam.transform.localPosition = new Vector3(2, 1, 2.5f);
                player2Cam_D.transform.localPosition = new Vector3(0, 0.8f, 0);
                camPlay = 1;
                break;
            case 2:
                if (winnerPlayer == "1P")
                {
                    pointCam_End = new Vector3(-2, 0.1f, 2.5f);
                    player2.SendMessage("Loser", 1);
                }
                if (winnerPlayer == "2P")
                {
                    pointCam_End = new Vector3(-2, 1.5f, 2.5f);
                    player2.SendMessage("Winner", 1);
                }
                mainCam.depth = 0;
                player1Cam.depth = 0;
                player2Cam.depth = 1;
                camPlay = 3;
                break;
            case 4:
                if (winnerPlayer == "1P")
                {
                    player1Cam.transform.localPosition = new Vector3(-0.81f, 1.11f, 2.2f);
                    player1Cam_D.transform.localPosition = new Vector3(-0.4f, 0.41f, -2.4f);
                }
                if (winnerPlayer == "2P")
                {
                    player1Cam.transform.localPosition = new Vector3(-0.68f, 0.63f, 2.21f);
                    player1Cam_D.transform.localPosition = new Vector3(-0.28f, 0.93f, -2.4f);
                }
                if(GameManager.controlPlayer == "1P"){
				mainCam.depth = 0;
                player1Cam.depth = 1;
                player2Cam.depth = 0;
				}
                camPlay = 5;
				ui_Result.SetActive(true);
				Result();
                break;

        }
    }

    /// <summary>
    /// Runs every frame once the match is over and moves the camera for the odd steps; step 5 holds
    /// player2's camera at its final framing.
    /// </summary>
    void GameSetCameraMove()
    {
        switch (camPlay)
        {
            case 1:
                // Each frame moves the camera by a fraction 1.1 times deltaTime of the remaining
                // distance, about 1.8 percent at 60 frames per second, so it slows near the
                // target; within 0.5 units a 1.2 second CameraDelay moves on to the next step.
                player1Cam.transform.localPosition = Vector3.Lerp(player1Cam.transform.localPosition, pointCam_End, 1.1f * Time.deltaTime);
                if (Vector3.Distance(player1Cam.transform.localPosition, pointCam_End) < 0.5f && delaySignal == false)
                {
                    StartCoroutine(CameraDelay(1.2f, 0));
                }
                break;
            case 3:
                player2Cam.transform.localPosition = Vector3.Lerp(player2Cam.transform.localPosition, pointCam_End, 1.1f * Time.deltaTime);
                if (Vector3.Distance(player2Cam.transform.localPosition, pointCam_End) < 0.5f && delaySignal == false)
                {
                    StartCoroutine(CameraDelay(1.2f, 1));
                }
                break;
            case 5:
                if (winnerPlayer == "1P")
                {
                    player2Cam.transform.localPosition = new Vector3(-0.57f, 1, 2.2f);
                    player2Cam_D.transform.localPosition = new Vector3(-0.17f, 0.3f, -2.4f);
                }
                if (winnerPlayer == "2P")
                {
                    player2Cam.transform.localPosition = new Vector3(-0.68f, 0.63f, 2.21f);
                    player2Cam_D.transform.localPosition = new Vector3(-0.28f, 0.93f, -2.4f);
                }
                break;
        }
        // Cameras turn toward their look-at targets only when no point camera is active; step 0
        // clears that flag.
        if (pointCamActive == false)
        {
            player1Cam.transform.LookAt(player1Cam_D.transform);
            player2Cam.transform.LookAt(player2Cam_D.transform);
        }
    }
    /// <summary>
    /// Fills the result screen: headings in English, Korean or the default language, names and
    /// flags, game and statistic totals, and rewards. A win gives 2 EXP and 200 points, 400 in
    /// Multi; a loss gives 1 EXP and 100 points, 200 in Multi; a give-up gives none. The statistic
    /// fields are zeroed after display, and isResultAni starts the counting in Update.
    /// </summary>
    void Result(){
		if(GameManager.isBGM){
			bgm_player.SendMessage("BGMOFF");
		}
        ui_Result_OK.SetActive(false);
		result_Count = 0;

        if(GameManager.language == "ENGLISH"){
			re_Result.text = "RESULT";
			re_Game.text = "GAME";
			re_Point.text = "POINT";
			re_ServiceAce.text = "SEVICE ACE";
			re_ReturnAce.text = "RETURN ACE";
		}else if(GameManager.language == "KOREAN"){
			re_Result.text = "경기 결과";
			re_Game.text = "게  임";
			re_Point.text = "포인트";
			re_ServiceAce.text = "서브 에이스";
			re_ReturnAce.text = "리턴 에이스";
		}else{
			re_Result.text = "試合結果";
			re_Game.text = "ゲーム";
			re_Point.text = "ポイント";
			re_ServiceAce.text = "サブエース";
			re_ReturnAce.text = "リターンエース";
		}

		
		ui_player1_Name.text = GameManager.p1Name;
        if(GameManager.beforeMenu != "Multi"){
        // Outside Multi mode p2Name goes through GameManager.CharacterName before display; in
        // Multi it is shown as stored.
        ui_player2_Name.text = GameManager.CharacterName(GameManager.p2Name);
        }else{
        ui_player2_Name.text = GameManager.p2Name;
        }
		
		
        ui_player1_Flag.spriteName = GameManager.CountryFlag("1P");
        ui_player2_Flag.spriteName = GameManager.CountryFlag("2P");

        
        if(winnerPlayer == GameManager.controlPlayer){
			if(!isGiveup){
				GameManager.playerEXP += 2;
				if(GameManager.beforeMenu != "Multi"){
				GameManager.playerPoint += 200;
				}else{
					GameManager.playerPoint += 400;
				}
				// result_Point only sets the counting step in ResultAni, so it stays 200 or 100
				// even when Multi adds twice as many points.
				result_Point = 200;
			}
			ui_Result_Win.SetActive(true);
			ui_Result_Lose.SetActive(false);			
		}
		else if(winnerPlayer != GameManager.controlPlayer){
			if(!isGiveup){
				GameManager.playerEXP += 1;
		        if(GameManager.beforeMenu != "Multi"){
				GameManager.playerPoint += 100;
				}else{
					GameManager.playerPoint += 200;
				}
				result_Point = 100;
	        }
			ui_Result_Lose.SetActive(true);
			ui_Result_Win.SetActive(false);
		}
		
		// A give-up jumps ResultAni straight to saving and showing the OK button.
		if(isGiveup){
			result_Count = 100;
		}
		
		ui_1P_Game.text = string.Empty + result_player1_GamePoint;
		ui_1P_Point.text = string.Empty + player1_TotalPoint;
		ui_1P_ServeAce.text = string.Empty + player1_Serve;
		ui_1P_ReturnAce.text = string.Empty + player1_ServeReturn;
		
		ui_2P_Game.text = string.Empty + result_player2_GamePoint;
		ui_2P_Point.text = string.Empty + player2_TotalPoint;
		ui_2P_ServeAce.text = string.Empty + player2_Serve;
		ui_2P_ReturnAce.text = string.Empty + player2_ServeReturn;
		
		//-- 변수 초기화 --//
		player1_TotalPoint = 0;
		player1_Serve = 0;
		player1_ServeReturn = 0;
		player2_TotalPoint = 0;
		player2_Serve = 0;
		player2_ServeReturn = 0;

        isResultAni = true;

        if (GameManager.isBGM == true)
        {
			audio_result.audio.Play();
		}
    }    
    

    /// <summary>
    /// Called each frame while isResultAni is true. Stage 0 raises the EXP bar by 0.01 per frame
    /// until it matches playerEXP / 10; if playerEXP is 10 or more, a full bar raises the level and
    /// restarts playerEXP and the bar at 0, or at max level holds playerEXP at 10 and the bar full.
    /// Stage 1 clamps points to the maximum and counts up by result_Point / 50 per frame. A later
    /// stage saves once, stops the animation and shows OK.
    /// </summary>
    void ResultAni()
    {
        bool levelUp = false;
        if (result_Count == 0)
        {
            // levelUp is recomputed every frame from the saved EXP, not carried over between
            // frames.
            if (GameManager.playerEXP - 10 >= 0)
            {
                levelUp = true;
            }
            if (playerEXPCount < GameManager.playerEXP / 10)
            {
                playerEXPCount += 0.01f;
                if (levelUp == true)
                {
                    if (playerEXPCount >= 1)
                    {
                        GameManager.playerLevel++;
                        if(GameManager.playerLevel >= GameManager.playerMAXLevel)
						{
							GameManager.playerLevel = GameManager.playerMAXLevel;
							GameManager.playerEXP = 10;
							playerEXPCount = 1;
						}
                        else
                        {
                            GameManager.playerEXP = 0;
                            playerEXPCount = 0;
                        }
                        
                        levelUp = false;
                    }
                }
                if(levelUp == false)
                if(playerEXPCount >= GameManager.playerEXP / 10)
                {                    
                    result_Count++;
                }
            }
        }
        
        else if (result_Count == 1)
        {
            if (GameManager.playerPoint > GameManager.playerMAXPoint)
            {
                GameManager.playerPoint = GameManager.playerMAXPoint;
            }
            if (playerPointCount < GameManager.playerPoint)
            {
                playerPointCount += result_Point / 50;
            }
            if (playerPointCount >= GameManager.playerPoint)
            {
                playerPointCount = GameManager.playerPoint;
                result_Count++;
            }
        }
        
        else
        {
            GameManager.SaveFiles();
            isResultAni = false;
            ui_Result_OK.SetActive(true);
        }

        ui_player_Level.text = "LEVEL   " + GameManager.playerLevel;
        ui_player_EXP.fillAmount = playerEXPCount;
        if (playerPointCount > 0)
        {
            // The #,# format groups thousands, for example 12345 as 12,345, but prints an empty
            // string for 0, so zero is written out explicitly.
            ui_player_Point.text = playerPointCount.ToString("#,#");
        }
        else
        {
            ui_player_Point.text = "0";
        }
    }

    

     /// <summary>
     /// Waits, then advances the end camera from step 1 to 2 when first is 0 or from 3 to 4 when
     /// first is 1 and runs GameSetCamera for that step; delaySignal blocks a second wait
     /// meanwhile.
     /// </summary>
     IEnumerator CameraDelay(float delay, int first)
    {
        delaySignal = true;
        yield return new WaitForSeconds(delay);
        if (first == 0)
        {
            camPlay = 2;
            GameSetCamera();
        }
        else if (first == 1)
        {
            camPlay = 4;
            GameSetCamera();
        }
        delaySignal = false;
    }

    /// <summary>
    /// Three cases. With the quit popup flag set it pauses and interrupts sounds. If time is frozen
    /// it resumes: restarts interrupted sounds, sets timeScale to 1, closes the pause panel and
    /// unpauses players and ball. Otherwise it opens the pause panel with labels for the current
    /// language and mode and pauses everything. Multi mode never freezes time, so there pausing
    /// shows the panel and sends Pause messages, and a second call with the panel open closes it.
    /// </summary>
    void Pause(){
        if (GameManager.isQuit)
        {
            isPause = true;
            if(GameManager.beforeMenu != "Multi"){
            Time.timeScale = 0;
            }
            
            if(GameManager.beforeMenu == "Tutorial"){
            	ma_Tutorial.SendMessage("SetPopup", true);
        	}
			
			AudioPause();
        }
        else if (Time.timeScale == 0)
        {
            isPause = false;
            
            if(GameManager.beforeMenu == "Tutorial"){
            	ma_Tutorial.SendMessage("SetPopup", false);
        	}
			if(GameManager.isSound && !isGameSet){
				if(audio_Active){
					audio_Active = false;
					audio.Play();
				}
				if(audio_pointCheer_Active){
					audio_pointCheer_Active = false;
					audio_pointCheer.audio.Play();
				}
				if(audio_ServeTime_Active){
					audio_ServeTime_Active = false;
					serveTime.audio.Play();
				}
				
			}
			
            Time.timeScale = 1;
            
			
			if(!isGiveup){
				ui_Pause.SetActive(true);	
			}
			
			ui_PausePanel.SetActive(false);
            player1.SendMessage("Pause", false);
            player2.SendMessage("Pause", false);

            if (ballBounceEffect)
            {
                ballBounceEffect.SendMessage("Pause", false);
            }

            if (ballPlay)
            {
                ballPlay.SendMessage("Pause", false);
            }
        }
        else
        {
			if(isGiveup){
				ui_Pause.SetActive(false);
				ui_PausePanel.SetActive(false);
			}else

            if(GameManager.beforeMenu == "Multi"  && ui_PausePanel.active){
				ui_Pause.SetActive(true);
				ui_PausePanel.SetActive(false);
			}
			else{
				if(GameManager.beforeMenu == "Tutorial"){
					if(GameManager.language == "ENGLISH"){
						giveUp.text = "TUTORIAL QUIT";
					}else if(GameManager.language == "KOREAN"){
						giveUp.text = "튜토리얼 종료";
					}else{
						giveUp.text = "チュートリアル終了";
					}
					ma_Tutorial.SendMessage("SetPopup", true);
				}else if(GameManager.language == "ENGLISH"){
					giveUp.text = "GIVE UP";
				}else if(GameManager.language == "KOREAN"){
					giveUp.text = "게임 포기";
				}else {
					giveUp.text = "ゲーム放棄";
				}
				
				if(GameManager.beforeMenu == "Tutorial"){
					if(GameManager.language == "ENGLISH"){
						resume.text = "RESUME";
					}else if(GameManager.language == "KOREAN"){
						resume.text = "튜토리얼로 돌아가기";
					}else{
						resume.text = "チュートリアルに戻る";
					}
				}else if(GameManager.language == "ENGLISH"){
					resume.text = "RESUME";
				}else if(GameManager.language == "KOREAN"){
					resume.text = "게임으로 돌아가기";
				}else {
					resume.text = "ゲームに戻る";
				}
				
				
				isPause = true;
				if(GameManager.beforeMenu != "Multi"){
				Time.timeScale = 0;
				}
				AudioPause();
				// When the opponent gave up, the pause button and panel are left as they are, so
				// the result screen stays in front.
				if(!otherPlayer_GiveUp){
					ui_Pause.SetActive(false);
					ui_PausePanel.SetActive(true);
				}
                
                player1.SendMessage("Pause", true);
				player2.SendMessage("Pause", true);
				
				if(ballBounceEffect.active == true)
				{
					ballBounceEffect.SendMessage("Pause", true);
				}
				
				if(ballPlay.active == true)
				{
					ballPlay.SendMessage("Pause", true);
				}
			}
            
        }

    }

    /// <summary>
    /// Toggles between 0.3 and normal speed; SkillSmash calls it once to slow down and
    /// SkillSmashSlowDelay once to restore.
    /// </summary>
    void SlowMotion()
    {
        if (Time.timeScale > 0.3f)
        {
            Time.timeScale = 0.3f;
        }
        else
        {
            Time.timeScale = 1f;
        }
    }
    /// <summary>
    /// Starts a skill smash: stops the ball's own movement, slows time to 0.3 and lets Update pull
    /// the ball toward skillLaket at 10 units per second; for 1P it also starts the skill camera.
    /// SkillSmashSlowDelay waits 0.3 seconds of scaled time, about one real second at 0.3 speed,
    /// then restores speed and ball movement.
    /// </summary>
    void SkillSmash(string playerNumber)
    {
        ballComeSpeed = 10;
        isSkill = true;
        if (playerNumber == "1P")
        {
            skillCounter = 0;
            isPlayerSkill = true;
        }
        
        SlowMotion();
        ballPlay.SendMessage("BallMoving", false);
        Debug.Log("(매니져) 스킬 스매시 발동 : " + playerNumber + "/" + isPlayerSkill);
        StartCoroutine(SkillSmashSlowDelay());
    }
    /// <summary>
    /// Like SkillSmash without slow motion or camera: the ball is pulled at 15 units per second for
    /// delaytime scaled seconds, then handed back to its own movement.
    /// </summary>
    void NomalSmash(float delaytime)
    {
        ballComeSpeed = 15;
        isSkill = true;
        ballPlay.SendMessage("BallMoving", false);
        StartCoroutine(SmashDelay(delaytime));
    }
    
    /// <summary>
    /// Moves at most ballComeSpeed times deltaTime per frame and stops exactly on the racket point;
    /// skillLaket must already be set by SkillLaket.
    /// </summary>
    void SkillSmashBall()
    {
        ballPlay.transform.position =  Vector3.MoveTowards(ballPlay.transform.position, skillLaket.transform.position, ballComeSpeed * Time.deltaTime);
    }
    
    /// <summary>
    /// Hides every verdict graphic and both backgrounds so the next call starts from a bare screen.
    /// </summary>
    void UIHide(){
        ui_Back_1.SetActive(false);
        ui_Back_2.SetActive(false);
        ui_ServeTimeOver.SetActive(false);
        ui_MatchPoint.SetActive(false);
        ui_Advance.SetActive(false);
        ui_Deuce.SetActive(false);
        ui_DoubleFault.SetActive(false);
        ui_Fault.SetActive(false);
        ui_Game.SetActive(false);
        ui_In.SetActive(false);
        ui_Net.SetActive(false);
        ui_Out.SetActive(false);
        ui_TieBreak.SetActive(false);
		ui_Miss.SetActive(false); 
        ui_sudden.SetActive(false);
        ui_Success.SetActive(false);
        ui_Fail.SetActive(false);
	}
    /// <summary>
    /// Finds the laket_point child through a hierarchy path built from the given object's name; if
    /// nothing matches, skillLaket becomes null.
    /// </summary>
    void SkillLaket(GameObject laket)
    {
        skillLaket = GameObject.Find(laket.name + "/laket_point");
    }
    IEnumerator SkillSmashSlowDelay()
    {
        yield return new WaitForSeconds(0.3f);
        isSkill = false;
        SlowMotion();
        ballPlay.SendMessage("BallMoving", true);
    }
    /// <summary>
    /// Ends a normal smash after delaytime scaled seconds; Reset also clears isSkill if a new point
    /// starts first.
    /// </summary>
    IEnumerator SmashDelay(float delaytime)
    {
        yield return new WaitForSeconds(delaytime);
        isSkill = false;
        ballPlay.SendMessage("BallMoving", true);
    }

	/// <summary>
	/// Called for a missed ball: marks the point animation, forwards PlayerMISS to the network from
	/// the judging Multi side, shows the MISS graphic and sets isnet so BallOUT(false) adds no IN
	/// call while giving the point to the side opposite to player.
	/// </summary>
	void PlayerMISS(){
		player1.GetComponent<PlayerControl>().pointAni = true;
		player2.GetComponent<PlayerControl>().pointAni = true;
		if(GameManager.beforeMenu == "Multi" && isverdict){
			ma_Network.SendMessage("PlayerMISS");
		}
		isnet = true;
		verdictKind = "MISS";
		ui_Miss.SetActive(true);
		ui_Back_1.SetActive(true);
		BallOUT(false);
    }

    /// <summary>
    /// Shows both point values with a leading zero below 15, so 0 becomes 00, 5 becomes 05 and 40
    /// stays 40, then stores them as the current score and picks the announcement clips.
    /// </summary>
    void SignsPlayPoint(Vector2 points)
    { 
        ui_player1_point.text = string.Empty + points.x;
        if(points.x < 15){
            ui_player1_point.text = "0" + points.x;
        }
        ui_player2_point.text = string.Empty + points.y;
        if(points.y < 15){
            ui_player2_point.text = "0" + points.y;
        }
        player1Point = (int)points.x;
        player2Point = (int)points.y;

        PointAudio(points);
    }
    /// <summary>
    /// Writes the game labels; in Tutorial these labels show missions done and required, so the
    /// game counts are left untouched.
    /// </summary>
    void SignsGamePoint(Vector2 points)
    {
        ui_player1_GamePoint.text = string.Empty + points.x;
        ui_player2_GamePoint.text = string.Empty + points.y;
		if(GameManager.beforeMenu != "Tutorial"){
			player1SetPoint = (int)points.x;
	        player2SetPoint = (int)points.y;
	    }
        
    }

    /// <summary>
    /// Switches the skill button between its ready and not-ready graphics.
    /// </summary>
    void SetSkillButton(bool alpha){
        if(alpha){
            ui_SkillButton_ON.SetActive(true);
            ui_SkillButton_OFF.SetActive(false);
        }else
        {
            ui_SkillButton_ON.SetActive(false);
            ui_SkillButton_OFF.SetActive(true);
        }
    }
    /// <summary>
    /// Moves the skill gauge toward count times 0.1 one step per call: up by 0.01 or down by 0.04,
    /// clamped at the target. Example: from 0 with count 5 it takes about 50 calls to reach 0.5;
    /// dropping to count 2 brings it from 0.5 to 0.2 in 8 calls.
    /// </summary>
    void SkillCount(int count){
        float maxSkillCount = count * 0.1f;

        if(skillCount < maxSkillCount)
        {
            skillCount += 0.01f;
            if(skillCount >= maxSkillCount){
                skillCount = maxSkillCount;
            }
        }
        else
        {
            skillCount -= 0.04f;
            if(skillCount <= maxSkillCount){
                skillCount = maxSkillCount;
            }   
        }

        ui_player1_Skill.fillAmount = skillCount;

    }
    /// <summary>
    /// isPlayer false means this player gave up: the game score is set to 0-2 against the
    /// controlled side, so GameSet names the opponent winner. In the tutorial it just returns to
    /// the menu. isPlayer true means the opponent left, and the controlled side is given the 2-0 win.
    /// </summary>
    void GiveUp(bool isPlayer){     
		// Outside the tutorial both branches mark the point and match as over and then call
		// GameSet and Pause in that order. Only the local give-up sets isGiveup, which skips
		// rewards in Result, makes ResultAni go straight to saving and keeps GameSetDelay and
		// ServeFailureDelay from going on; an opponent leaving sets otherPlayer_GiveUp instead, so
		// Pause does not open its panel over the results.
		if(!isPlayer){
			if(GameManager.beforeMenu != "Tutorial"){
				AudioPlay("OK");
				GameObject.Find("0_game_manager").audio.clip = null;
	            isEnd = true;                
	            isGameSet = true;
	            isGiveup = true;
				if(GameManager.controlPlayer == "1P"){
					player1SetPoint = 0;
					player2SetPoint = 2;
				}else{
					player1SetPoint = 2;
					player2SetPoint = 0;
				}
	            GameSet();
	            Pause();
			}else{
				Time.timeScale = 1;
				GoMain();
			}
            
		}
		else{
			AudioPlay("OK");
			isEnd = true;
			isGameSet = true;
			otherPlayer_GiveUp = true;
			audio.clip = null;
			if(GameManager.controlPlayer == "1P"){
				player1SetPoint = 2;
				player2SetPoint = 0;
			}else{
				player1SetPoint = 0;
				player2SetPoint = 2;
			}
			GameSet();
			Pause();
		}
            
    } 

    /// <summary>
    /// Animates the stamina gauge downward by 0.02 per call, each call scheduling the next through
    /// StaminaDelay, until start no longer exceeds end; the last call shows end / max. A rise is
    /// shown at once. Example: from 1.0 to 0.9 with max 1 the bar passes 0.98, 0.96, 0.94 and so on
    /// and ends showing 0.9.
    /// </summary>
    public void ChangeStamina (float start, float end, float max) {
        if(start > end){
		start -= 0.02f;
		ui_StaminaGuage.fillAmount = start / max;
		StartCoroutine(StaminaDelay(start, end, max));
        }else{
		ui_StaminaGuage.fillAmount = end / max;
        }
	}
    
    /// <summary>
    /// WaitForSeconds lasts at least one frame, so each step takes one frame or more.
    /// </summary>
    IEnumerator StaminaDelay(float start, float end, float max){
		yield return new WaitForSeconds(0.01f);
		ChangeStamina(start, end, max);
	}
    
    
    /// <summary>
    /// Plays a named sound object when sound is on; unknown names do nothing.
    /// </summary>
    void AudioPlay(string audioName)
	{
		if(GameManager.isSound){
			switch(audioName){
			case "WIN" :
				audio_win.audio.Play();
				break;
			case "LOSE" :
				audio_lose.audio.Play();
				break;
			case "PointUp" :
				audio_pointCheer.audio.Play();
				break;
			case "OK" :
				audio_OK.audio.Play();
				break;
			case "Back" :
				audio_Back.audio.Play();
				break;
			}
		}	
	}
	/// <summary>
	/// Pauses the match sounds and, for the three that resume later, records whether each was
	/// playing; the BGM is paused only when the quit popup flag is set.
	/// </summary>
	void AudioPause()
	{
		if(GameManager.isQuit){
        	bgm_player.audio.Pause();
        }
		audio_win.audio.Pause();
		audio_lose.audio.Pause();
		audio_result.audio.Pause();
		if(audio.isPlaying)
		{
			audio_Active = true;
			audio.Pause();
		}
		if(serveTime.audio.isPlaying)
		{
			audio_ServeTime_Active = true;
			serveTime.audio.Pause();
		}
		if(audio_pointCheer.audio.isPlaying)
		{
			audio_pointCheer_Active = true;
			audio_pointCheer.audio.Pause();
		}
	}
	
	/// <summary>
	/// Resumes the sounds AudioPause recorded, unless sound is off or the match is over, clearing
	/// each flag as it goes.
	/// </summary>
	void AudioReStart()
	{
		if(GameManager.isSound && !isGameSet){
			if(audio_Active){
				audio_Active = false;
				audio.Play();
			}
			if(audio_pointCheer_Active){
				audio_pointCheer_Active = false;
				audio_pointCheer.audio.Play();
			}
			if(audio_ServeTime_Active){
				audio_ServeTime_Active = false;
				serveTime.audio.Play();
			}
			
		}
	}

	/// <summary>
	/// Starts the wipe between points; ScreenChange then runs each frame from Update.
	/// </summary>
	void SetScreenChange(){
    	panPosition = 5;
		isReset = false;
    	isScreenChange = true;   
    	Debug.Log("(매니져) 스크린 체인지 실행!!");     	
    }
	/// <summary>
	/// The black panel's clip offset slides from 5 to -5 at 10 units per second, so the wipe lasts
	/// about one second, and Reset(true) runs once while the offset is between 0 and -1. At the end
	/// of the wipe the tutorial either starts the next count, when the round is finished or none is
	/// running, or waits for the next serve.
	/// </summary>
	void ScreenChange()
    {
        panPosition -= Time.deltaTime * 10;
        blackScreen.clipRange = new Vector4(panPosition, 0, 5, 0);
        if (panPosition < -5)
        {
            isScreenChange = false;
            if(GameManager.beforeMenu == "Tutorial"){ 
				if(tutoMission_Now >= tutoMission_All || tutoMission_Now == -1){
	            	ma_Tutorial.SendMessage("CountUp");
	            	ui_Tutorial.SetActive(true);
				}else{
					ma_Tutorial.SendMessage("ServeWait");
				}
            }
            
        }

        if (panPosition < 0 && panPosition > -1 && !isReset)        // 스코어 보드가 다가왔을 때
        {
            isReset = true;
            Reset(true);                    // 리셋
        }
    }
	
	/// <summary>
	/// Stops the serve warning sound and hides the timer; VerdictText and Update call it when the
	/// serve phase ends.
	/// </summary>
	void TimerStop(){
		serveTime.audio.Stop();
		timer.animation.Stop("timer");
		timer.gameObject.SetActive(false);
		
	}
	/// <summary>
	/// Turns a message name into a NetworkManager call: names with a suffix in parentheses become a
	/// method plus argument, GamePoint sends both score snapshots, and any other name is sent with
	/// no argument. For the SetPlayer2 messages the local player is always passed as SetPlayer1.
	/// </summary>
	void NetworkSendMessage(string messageName) {
        switch(messageName){
            case "Advence(1P)" :
                ma_Network.SendMessage("Advence", "1P");
                break;
            case "Advence(2P)" :
                ma_Network.SendMessage("Advence", "2P");
                break;
            case "VerdictText(Result)" :
                ma_Network.SendMessage("VerdictText", result);
                break;
            case "GamePoint" :
                ma_Network.SendMessage("GetPlayPoint", playPoint);
                ma_Network.SendMessage("GetGamePoint", gamePoint);
                break;
            case "SetGameCount" :
                ma_Network.SendMessage("SetGameCount", setCount);
                break;
            case "VerdictText(OUT)" :
                ma_Network.SendMessage("VerdictText", "OUT");
                break;
            case "VerdictText(IN)" :
                ma_Network.SendMessage("VerdictText", "IN");
                break;
            case "VerdictText(NET)" :
                ma_Network.SendMessage("VerdictText", "NET");
                break;
            case "VerdictText(FAULT)" :
                ma_Network.SendMessage("VerdictText", "FAULT");
                break;
            case "VerdictText(DOUBLE FAULT)" :
                ma_Network.SendMessage("VerdictText", "DOUBLE FAULT");
                break;
            case "SetPlayer2(1P)" :
                ma_Network.SendMessage("SetPlayer1", player2);
                ma_Network.SendMessage("SetPlayer2", player1);
                break;
            case "SetPlayer2(2P)" :
                ma_Network.SendMessage("SetPlayer1", player1);
                ma_Network.SendMessage("SetPlayer2", player2);
                break;
            default :
                ma_Network.SendMessage(messageName);
                break;
        }
	}
    /// <summary>
    /// Starts Tutorial mode in place of AllLoadingComplete: shows the tutorial panel and game UI,
    /// sets isClick to None, marks the ball and player1 as tutorial objects and gives both players
    /// to the TutorialManager.
    /// </summary>
    void TutorialShow(){
		tutorialLoadComplete = true;
        ma_Tutorial.SetActive(true);
        
        ui_Loading.SetActive(false);
        ui_Tutorial.SetActive(true);
		ui_GamePlayALL.SetActive(true);
		
		isClick = "None";
        ballControl.GetComponent<BallControl>().isTuto = true;
        player1.GetComponent<PlayerControl>().isTuto = true;
        player1.SendMessage("LoadingComplete");
        player2.SendMessage("LoadingComplete");
		
		ma_Tutorial.GetComponent<TutorialManager>().player1 = player1;
		ma_Tutorial.GetComponent<TutorialManager>().player2 = player2;
		
		
	}
	
	/// <summary>
	/// Sets which input the tutorial currently allows.
	/// </summary>
	void SetClick(string clickName)
	{
		isClick = clickName;
	}
	
	/// <summary>
	/// Starts a mission round of three successes, shown as done and required on the game labels.
	/// </summary>
	void MissionCountReset(){
		tutoMission_Now = 0;
		tutoMission_All = 3;
		ui_player1_GamePoint.text = string.Empty + tutoMission_Now;
		ui_player2_GamePoint.text = string.Empty + tutoMission_All;
	}
	/// <summary>
	/// Ends the round with -1, so the next wipe sends CountUp to the tutorial.
	/// </summary>
	void NextMission(){
		tutoMission_Now = -1;
		tutoMission_All = 0;
        ui_player1_GamePoint.text = "0";
		ui_player2_GamePoint.text = "0";
	}
	
	/// <summary>
	/// Loads the MainMenu scene by name, ending this match scene.
	/// </summary>
	void GoMain(){
    	Application.LoadLevel("MainMenu");
    }

    /// <summary>
    /// Unity calls this with true when the app goes to the background; after loading it calls Pause
    /// only while a point is in play and no wipe is running.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        Debug.LogError("어플리케이션 일시정지 : " + pause);
        if(isAllLoadComplete){
        
            if(pause){            
                if (!isEnd)
                {
                    if(!isScreenChange){
                        Pause();
                    }
                }
            }    
        }
    }
    
}
