/*
 * Runs one tennis player character each frame. Update first checks loading, ownership, pause and
 * game-set state. It then takes movement intent from the keyboard (KeyControl), the AI (AIControl)
 * or the auto-approach (PlayerMoveControl) into the shared dir1/dir2 values, which PlayerMove
 * turns into bounded motion and direction animations. A swing goes through PlayerActionKey to
 * PlayerServe or PlayerSmash, which test the ball against a hit box, pick an animation and message
 * the ball, the game manager, the opponent and, in multiplayer, a network object. Other objects
 * drive it through SendMessage entry points; isEnd starts true and only PlayerReset clears it, so
 * nothing moves sideways until a point has been set up.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class PlayerControl : MonoBehaviour
{
	/// <summary>
	/// Resources folder prefix for every clip named in SettingText/GamePlayAni; Awake joins each
	/// line of that list onto it.
	/// </summary>
	private string aniFolder = "Prefab/GamePlay/Animation/";
	
	/// <summary>
	/// Serve swing window: ServeSmashTime sets this 0.3 s after the toss and clears it 1.5 s after.
	/// While it is true, a second serve press performs the swing.
	/// </summary>
	private bool isTimeOver;
	/// <summary>
	/// True from PlayerReset until FullMove runs on the first swing. While it is true, PlayerSmash
	/// turns a human's hit made too close to the net into PlayerMISS.
	/// </summary>
	private bool serveTime;
	/// <summary>
	/// Set by other objects before PlayerReset. PlayerMove clears it once the serve_smash animation
	/// has finished.
	/// </summary>
	public bool isServe;
	private bool isPlay;
	/// <summary>
	/// True from a swing until its animation stops (cleared in PlayerMove). While true, movement,
	/// sideways input and direction animations are suspended.
	/// </summary>
	private bool isAction;
	/// <summary>
	/// AIControl runs only when ballDelay exceeds this. With 3, ballDelay counts 1..4 and resets,
	/// so the AI decides once every 4 Update frames.
	/// </summary>
	private int ballDelayMax = 3;
	
	public bool isLeft;
	/// <summary>
	/// Chooses the court half: true means positive z, facing 180° and moveDirection -1. Every z
	/// test in the hit box, net and miss checks is mirrored on it.
	/// </summary>
	public bool isUp;

	/// <summary>
	/// Set when the serve swing plays. PlayerMove waits for serve_smash to stop, then ends serving
	/// and recalculates speed.
	/// </summary>
	private bool isServeSmash;
	/// <summary>
	/// Blocks a second rally swing until PlayerMove sees the animation stop.
	/// </summary>
	private bool isPlaySmash;
	private bool ballAction;
	/// <summary>
	/// False means the next serve press tosses the ball; true means the next press, inside the
	/// window, swings.
	/// </summary>
	private bool isBallUp;
	/// <summary>
	/// True only between 1.0 s and 1.4 s after the toss, and only if playerSmash holds. A swing in
	/// that span is a good serve.
	/// </summary>
	private bool serveSucess;
	private bool isMoving;
	/// <summary>
	/// Permission to hit. A failed serve swing sets it false until the next PlayerReset.
	/// </summary>
	private bool playerSmash;
	public bool isAI;
	public bool useKeybord;
	private bool ballBounce;
	/// <summary>
	/// Starts true and is set again by EndPlay. Update then zeroes movement input every frame, and
	/// PlayerMove skips sideways motion.
	/// </summary>
	private bool isEnd;
	private bool isGameset;

	/// <summary>
	/// Random order of the strings "1" to "8", built by SetAI. AIControl indexes it to choose a
	/// ball_point_N to wander to between shots.
	/// </summary>
	private System.Collections.ArrayList randomPos = new System.Collections.ArrayList();

	public string playerName;
	private string laketName;
	/// <summary>
	/// 1 or 2 as passed to Winner/Loser. While it is 1, Update plays the second result animation
	/// once the first ends, and that call sets it to 2 so the chain stops.
	/// </summary>
	private int gameSetAni;
	private string playerResult;
	private int ballDelay;
	/// <summary>
	/// AI serve stage flag. The first AIControl call of a serve starts a random wait instead of
	/// pressing.
	/// </summary>
	private bool serveDelay;
	/// <summary>
	/// Toggled by every PlayGame call and cleared by EndPlay and a successful hit. When true,
	/// AIControl tracks the ball during a rally.
	/// </summary>
	private bool isAISmash;
	/// <summary>
	/// True while a TimeDelayer coroutine waits. AIControl makes no new wander decision and sends
	/// no serve press while it holds.
	/// </summary>
	private bool timeBreak;
	/// <summary>
	/// While true, together with angleFallow, the AI and auto-move steer toward playerSmashArea.x
	/// instead of the ball's x.
	/// </summary>
	private bool ballFallowX;
	/// <summary>
	/// Set by SetPlayerSmashAngle, with a level-based chance, when the opponent hits. It lets the
	/// AI head to the ball_point matching the opponent's angle.
	/// </summary>
	private bool angleFallow;
	/// <summary>
	/// Wander target, copied from a ball_point position in AIControl.
	/// </summary>
	private float AImoveX;
	private float AImoveZ;

	/// <summary>
	/// AI roll from Random.Range(1, 10), i.e. 1..9. Between shots a value below 7 starts a wander
	/// and 7..9 makes a short pause.
	/// </summary>
	private float AImove;
	/// <summary>
	/// Per-axis AI intent of -1, 0 or 1 (scaled to 0.8 on a lob). AIMoveControl ramps dir1/dir2
	/// toward it.
	/// </summary>
	private float AImoveDirectionX;
	private float AImoveDirectionZ;
	private float AITimer;
	
	/// <summary>
	/// Minimum x gap between player and ball before a low Nomal swing in a diagonal direction
	/// becomes a sliding swing.
	/// </summary>
	float smashSliding = 2f;
	/// <summary>
	/// Extrapolation factor in BallMovePointCaculate: the predicted x adds moveX times 2, the
	/// predicted z adds moveZ times 10.
	/// </summary>
	float ballSpeed = 2f;
	/// <summary>
	/// Slide target offset: PlayerSmash puts playerSlidingpositionX 6 units along moveDirection *
	/// slidingDirection.
	/// </summary>
	float slidingMove = 6f;
	/// <summary>
	/// Hit box reach on the side the player is moving toward. SetPlayerNumber shrinks it by stat:
	/// with playerSliding 1, 5 - (2 - 0.2) = 3.2.
	/// </summary>
	float slidingArea = 5f;
	/// <summary>
	/// Hit box in front of the player (toward the net) along z. smashBack is the reach behind and
	/// smashHorizon the default reach each way along x.
	/// </summary>
	float smashFront = 3.5f;
	float smashBack = 2f;
	float smashHorizon = 2.5f;
	
	/// <summary>
	/// World position of the ball_point chosen in SetPlayerSmashAngle, the AI's early steering
	/// target.
	/// </summary>
	private Vector3 playerSmashArea;
	
	private int ballDirection;
	private int playerDirection;
	/// <summary>
	/// Predicted ball point from BallMovePointCaculate. BallFallArea rewrites ballPowerZ, and
	/// AIControl uses ballPowerX and ballPowerZ.
	/// </summary>
	private float ballPowerX;
	private float ballPowerY;
	private float ballPowerZ;

	private float ballFallAreaZ;
	
	private float ballPositionZ;
	private float ballPositionX;
	
	/// <summary>
	/// BallMove component on 3_ball_play. Its moveX/moveZ feed the ball prediction.
	/// </summary>
	private BallMove ballMoving;

	/// <summary>
	/// Units per second for a full input of 1. ChangePlayerSpeed sets it: 2 while serving, stat-
	/// and stamina-based in a rally.
	/// </summary>
	public float moveSpeed;
	/// <summary>
	/// Sideways (dir1) and depth (dir2) input, roughly -1..1. Keyboard, StickMove, network messages
	/// or AIMoveControl write them; PlayerMove and MoveAngle read them.
	/// </summary>
	private float dir1;
	private float dir2;
	/// <summary>
	/// Sign for the slide target and slide motion. PlayerMove sets it per direction case, flipped
	/// for the top half.
	/// </summary>
	private float slidingDirection;

	/// <summary>
	/// Shot being made: "Nomal", "Lob", "Bally", "Skill", or "Skill Take"/"Skill Fail" after an
	/// incoming skill shot. Cleared to null after a hit or by PlayerReset.
	/// </summary>
	public string smashName;
	
	/// <summary>
	/// Ball must be below this y to be hit. PlayerActionKey sets 4.8 for Nomal and Skill and 3 for
	/// Lob and Bally.
	/// </summary>
	float smashHight;
	
	/// <summary>
	/// Set from outside after a point. PlayerMove then plays one reaction, chosen by comparing
	/// pointPlayer to playerName.
	/// </summary>
	public bool pointAni;
	
	public string pointPlayer;
	
	private bool slidingLeft;

	/// <summary>
	/// Hit box reach toward +x (Max) and -x (Min). PlayerMove widens one side to slidingArea when
	/// moving sideways or diagonally.
	/// </summary>
	private float smashAreaMax;
	private float smashAreaMin;
	/// <summary>
	/// Movement bounds, clamped 0.1 inside by PlayerMove. PlayerReset sets them per side and serve
	/// role; FullMove and PlayerServe widen them.
	/// </summary>
	private float movehorizontalMin;
	private float moveHorizontalMax;
	private float moveVerticalMin;
	private float moveVerticalMax;
	private Vector3 playerAngle;
	/// <summary>
	/// Direction code from MoveAngle: 0 none, then 1 up, 2 up-right, 3 right, 4 right-down, 5 down,
	/// 6 down-left, 7 left, 8 left-up. It also goes to the ball and opponent as the shot direction.
	/// </summary>
	private int angleNumber;

	private float playerNowpositionX;
	private float playerSlidingpositionX;
	private float slidingSpeed;

	private float playerNowPositionZ;
	private float playerMovingpositionZ;

	/// <summary>
	/// +1 for the bottom half, -1 for the top. Sign of "forward" in the slide and skill-take
	/// motion.
	/// </summary>
	private float moveDirection;
	
	/// <summary>
	/// Stat defaults of 1, replaced by GameManager values in SetStatus.
	/// </summary>
	float playerPower = 1f;
	float playerServePower = 1f;
	float playerSliding = 1f;
	float playerSpeed = 1f;
	float playerLevel = 1f;
	float playerStamina = 1f;
	
	float slidingMax = 2f;
	float moveSpeedMax = 2f;
	/// <summary>
	/// Lowest stamina speed factor. ChangePlayerSpeed scales rally speed from 1.0 down to about 0.7
	/// as playerSmashCount approaches playerStamina.
	/// </summary>
	float moveSpeedLow = 0.7f;

	/// <summary>
	/// Dead zone around the ball's x, drawn from 0.5..1 in each PlayGame. Inside it the AI or
	/// auto-move stops moving sideways.
	/// </summary>
	private float AIMoveAreaX;
	
	/// <summary>
	/// Skill charged. SkillGuage sets it when skillCount reaches skillCountMax; using the skill or
	/// a game result clears it.
	/// </summary>
	bool skillSmash;
	private int skillCount;
	/// <summary>
	/// Hits needed to charge the skill. For an AI, SetAI makes it 16 - level, e.g. 13 at level 3.
	/// </summary>
	int skillCountMax = 10;

	/// <summary>
	/// ball receives the serve and smash messages, while ballPlay's position is what every hit, AI
	/// and prediction test reads.
	/// </summary>
	private GameObject ball;
	private GameObject ballPoint;
	private GameObject ballPlay;

	public GameObject otherPlayer;
	private GameObject gameManager;
	private GameObject playerSelect;
	private GameObject laket;
	
	private bool isPause;

	/// <summary>
	/// Timer in units of 50 per second. A move dust effect spawns each time it restarts from 0,
	/// every 12/50 = 0.24 s of walking.
	/// </summary>
	private float effectCount;
	private GameObject move_effect_prefab;
	private GameObject sliding_effect_prefab;
	/// <summary>
	/// Sliding effect stage: 0 idle, 1 short wait after the slide starts, 2 emitting, 3 done.
	/// EffectDelayer advances it.
	/// </summary>
	private int effectStart;
	string effectLoadPath = "Prefab/GamePlay/Effect/";
	
	/// <summary>
	/// Hits made this game, raised while it is at most playerStamina, so it can reach playerStamina
	/// + 1. It lowers rally speed and picks skill take or fail.
	/// </summary>
	float playerSmashCount;
	
	AudioClip audio_footstep;
	AudioClip audio_sliding;
	AudioClip audio_skillSmash;
	/// <summary>
	/// Slide stage: 0 none, 1 start animation playing, 2 drift wait in SlidingDelay, 3 end
	/// animation. It returns to 0 when the end animation stops.
	/// </summary>
	int isSliding;
	int footstepCount;
	/// <summary>
	/// Frames between footstep sounds. Starting at the maximum makes the first walking frame play a
	/// step at once.
	/// </summary>
	int maxFootStepCount = 30;
	
	bool isLoadingComplete;

	GameObject ma_Network;
	/// <summary>
	/// In multiplayer only the copy with isControl runs movement logic and broadcasts its state;
	/// the other copy is placed by SetPlayerPosition and SetPlayerRotation.
	/// </summary>
	public bool isMulti;
	public bool isControl;
	Vector3 nextPosition;
	
	bool setSliding;
	
	public bool isTuto;
	GameObject debugText;
	
	/// <summary>
	/// Beginner mode flag set in LoadingComplete. A shot press within autoRange of the ball then
	/// sets isAutoMove, and PlayerMoveControl walks in and swings by itself.
	/// </summary>
	private bool isAuto;
	private float autoRange = 15;
	private bool isAutoMove;

	void Awake()
	{
		footstepCount = maxFootStepCount;
		isControl = false;
		isMulti = false;
		isTuto = false;
		isControl = false;
		useKeybord = false;
		pointAni = false;
		// Keeps the player still until PlayerReset starts a point.
		isEnd = true;
		isGameset = false;
		isPause = false;
		
		gameManager = GameObject.Find("0_game_manager");
		ball = GameObject.Find("1_tennis_ball");
		ballPlay = GameObject.Find("3_ball_play");
		
		debugText = GameObject.Find ("DebugText");
		
		// 3_ball_play must exist with a BallMove component; the ball prediction reads it.
		ballMoving = ballPlay.GetComponent<BallMove>();
		
		serveTime = true;
		
		// Reads one clip name per line until Peek reports no more characters. It registers each
		// clip under that same name, so every later Play/CrossFade call can use it.
		TextAsset ta = (TextAsset)Resources.Load("SettingText/GamePlayAni");
		StringReader sr = new StringReader(ta.text);
		
		
		while (sr.Peek() > 0)
		{
			string clipName = sr.ReadLine();
			
			AnimationClip clip = (AnimationClip)Resources.Load(aniFolder + clipName, typeof(AnimationClip));
			animation.AddClip(clip, clipName);
		}
		
		move_effect_prefab = (GameObject)Resources.Load(effectLoadPath + "effect_move");
		sliding_effect_prefab = (GameObject)Resources.Load(effectLoadPath + "effect_sliding");

		//이름 정함
		int laketNum = Random.Range(1, 5);
		laketName = "Laket_" + laketNum;
		
		GameObject laketObject = (GameObject)Resources.Load("Prefab/GamePlay/Laket/" + laketName);
		// The instance stays unparented until SetPlayerNumber renames it and attaches it to the
		// hand bone.
		laket = Instantiate(laketObject) as GameObject;
		
		ballPoint = GameObject.Find("ball_point_0");
		
		isPause = false;
		
		isGameset = false;
		
		skillSmash = false;
		
		// Footsteps are played later through PlayClipAtPoint; this source only holds the footstep
		// clip by default.
		gameObject.AddComponent("AudioSource");
		gameObject.audio.playOnAwake = false;
		
		audio_footstep = (AudioClip)Resources.Load("Sound/GamePlay/footstep");
		audio_skillSmash = (AudioClip)Resources.Load("Sound/GamePlay/smash_skill");
		audio_sliding = (AudioClip)Resources.Load("Sound/GamePlay/sliding");
		
		gameObject.audio.clip = audio_footstep;
	}
	
	void SetMulti()
	{
		isMulti = true;
	}
	
	/// <summary>
	/// Marks the skill as charged directly; skillCount becomes 10 whatever skillCountMax is.
	/// </summary>
	void SetFullSkill()
	{
		skillCount = 10;
		skillSmash = true;
	}
	
	void SetNetworkManager(GameObject manager)
	{
		ma_Network = manager;
	}

	void Update()
	{
		// While the server still holds the ball, the ball gets ServeBounce every frame with the
		// current moving flag.
		if(isServe && !isBallUp && !isGameset)
		ball.SendMessage("ServeBounce", isMoving);

		if(isLoadingComplete)
		{
			// Local games and the owning network copy run the logic. A remote copy only gets
			// positions from the network.
			if(!isMulti || isControl)
			{
				// Zeroes dir1/dir2 first, so while ended or swinging only freshly read keyboard
				// input can move the player.
				if (isEnd || isAction)	PlayerMoveEnd();

				if(!isPause && !isGameset)
				{
					
					// A human not auto-moving reads the keyboard. An AI thinks every
					// ballDelayMax+1 frames once a point is live. An auto-moving human is steered
					// by PlayerMoveControl.
					if(!isAI && !isAutoMove)	PlayerAction();
					else if(isAI && !isEnd)
					{
						ballDelay++;
						if(ballDelay > ballDelayMax)
						{
							ballDelay = 0;
							AIControl();
						}
					}
					
					else if(isAutoMove && !isEnd)	PlayerMoveControl ();
					
					// Slide and skill-take displacement run first, then PlayerMove applies
					// dir1/dir2 and picks animations. MoveAngle comes last, so PlayerMove uses the
					// angleNumber from the previous frame unless KeyControl refreshed it.
					SlidingSmash();
					SkillTakeMove();
					PlayerMove();
	                MoveAngle();
				}
			}
		}

		// Before LoadingComplete the character only idles.
		if(!isLoadingComplete && !animation.isPlaying)
		SetAnimation("stand", "Update");


		
		// The owning copy sends its position, rotation and moving flag every frame for the remote
		// copy to mirror.
		if(isMulti && isControl && !isGameset)
		{
            ma_Network.SendMessage("SetPlayerPosition", transform.position);
            ma_Network.SendMessage("SetPlayerRotation", transform.eulerAngles);
            ma_Network.SendMessage("SetIsMoving", isMoving);
        }

		if(!isPause && !isGameset)	PlayerEffect();

		if(!isGameset && GameManager.isSound)
		{
			// Footsteps play every maxFootStepCount frames while a walk animation runs. Leaving
			// the walk resets the counter to the maximum, so the next walk starts with a step.
			if(animation.IsPlaying("move_front") || animation.IsPlaying("move_back") || animation.IsPlaying("move_left") || animation.IsPlaying("move_right"))
			{
				footstepCount ++;
				
				if(footstepCount >= maxFootStepCount)
				{
					footstepCount = 0;
					
					Debug.Log ("(Sound) FootStep!!");
					
					if(animation.IsPlaying("move_front"))	Debug.Log ("(" + name + " / Animation.Play) move_front!!");
					if(animation.IsPlaying("move_back"))	Debug.Log ("(" + name + " / Animation.Play) move_back!!");
					if(animation.IsPlaying("move_left"))	Debug.Log ("(" + name + " / Animation.Play) move_left!!");
					if(animation.IsPlaying("move_right"))	Debug.Log ("(" + name + " / Animation.Play) move_right!!");
					AudioSource.PlayClipAtPoint(audio_footstep, new Vector3(0, 0, 0), .2f);
				}
				
			}
			else footstepCount = maxFootStepCount;
		}
		
		// Plays the second result animation once the first finishes; Winner/Loser with 2 then
		// moves gameSetAni off 1.
		if(gameSetAni == 1 && !animation.isPlaying)
		{
			switch (playerResult)
			{
				case "Winner" :
					Winner(2);
					break;
					
				case "Loser" :
					Loser(2);
					break;
			}
		}
		
		// Keeps the game manager's skill gauge and skill button in step with this player every
		// frame.
		if(isControl)
		{
            gameManager.SendMessage("SkillCount", skillCount);
            gameManager.SendMessage("SetSkillButton", skillSmash);
        }
	}
	
	/// <summary>
	/// Must run after Awake has made the laket: it names the laket after the player number and
	/// attaches it to the LaketPoint bone found under this object's name. SetStatus then loads the
	/// stats for that number.
	/// </summary>
	void SetPlayerNumber(string PN)
	{
		playerName = PN;
		laketName = "Laket_" + playerName;
		
		laket.name = laketName;
		laket.transform.parent = GameObject.Find(name + "/player_D/player/player Pelvis/player Spine/player Spine1/player Neck/player R Clavicle/player R UpperArm/player R Forearm/player R Hand/LaketPoint").transform;
		laket.transform.localPosition = new Vector3(-2f, 0f, -7f);
		laket.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		
		// Uses playerSliding as it stands before SetStatus below; with the default 1 this gives 5
		// - (2 - 2/10*1) = 3.2.
		slidingArea = slidingArea - (slidingMax - slidingMax / 10 * playerSliding);

		Debug.Log ("(" + name + ") 라켓 이름" + laket.name);
		
		SetStatus();
	}
	
	/// <summary>
	/// Builds a random permutation of "1".."8" by drawing and removing from a candidate list. Each
	/// draw index stays within the shrinking list, so randomPos always ends with 8 distinct
	/// entries.
	/// </summary>
	void SetAI(bool AI)
	{
		isAI = AI;
		
		System.Collections.ArrayList addAIPos = new System.Collections.ArrayList();
		for(int i = 1; i < 9; i++)
		{
			addAIPos.Add(i.ToString());
		}
		
		randomPos.Clear();
		
		for(int i = 1; i < 9; i++)
		{
			int j = Random.Range(0, addAIPos.Count);
			randomPos.Add(addAIPos[j].ToString());
			addAIPos.RemoveAt(j);
		}
		
		foreach(string i in randomPos)
		{
			Debug.Log ("AI 이동 성향 : " + i);
		}
		
		// Uses playerLevel as last set by SetStatus; e.g. level 3 gives 16 - 3 = 13 hits to
		// charge.
		if(isAI)	skillCountMax = 16 - (int)playerLevel;
		Debug.LogError ("(" + playerName + ") 스킬 카운트 맥스 : " + skillCountMax + " / " + isAI);
	}
	
	void SetPlayerUp(bool up)
	{
		isUp = up;
		Debug.Log ("(" + name + ") Position : " + playerName);
	}
	
	void SetPlayerLeft(bool left)
	{
		isLeft = left;
	}
	
	void BallBounce()
	{
		ballBounce = true;
	}
	
	/// <summary>
	/// Called on this player whenever the other side serves or hits, and by PlayerServe on itself.
	/// PlayerReset sets isAISmash = isServe, so a serve flips the server off and the receiver on.
	/// After each hit the hitter clears its own flag and toggles the opponent's, so the player due
	/// to return is the one tracking.
	/// </summary>
	void PlayGame()
	{
		if(isMulti)	ma_Network.SendMessage("SetisPlay");
		
		isPlay = true;
		
		if(isAISmash)
			isAISmash = false;
		else isAISmash = true;
			
		// New sideways dead zone for each incoming shot, 0.5..1 units.
		AIMoveAreaX = Random.Range(0.5f, 1f);
	}
	
	/// <summary>
	/// Ends the point for this player: no swing turn, no tracking, and Update zeroes input while
	/// isEnd holds.
	/// </summary>
	void EndPlay()
	{
		isAISmash = false;
		isPlay = false;
		isEnd = true;
	}
	
	/// <summary>
	/// Sets up a point. It restores the LaketPoint bone's local pose, reshows the laket hidden by
	/// Winner/Loser and clears every swing, serve, AI and effect flag. It also places the player by
	/// isUp/isLeft with the matching bounds and starts the serve or stand animation. isServe, isUp,
	/// isLeft and isAI must already be set.
	/// </summary>
	void PlayerReset()
	{
		GameObject.Find(name + "/player_D/player/player Pelvis/player Spine/player Spine1/player Neck/player R Clavicle/player R UpperArm/player R Forearm/player R Hand/LaketPoint").transform.localPosition = new Vector3(-10.99924f, 3.146774f, -3.687077f);
		GameObject.Find(name + "/player_D/player/player Pelvis/player Spine/player Spine1/player Neck/player R Clavicle/player R UpperArm/player R Forearm/player R Hand/LaketPoint").transform.localEulerAngles = new Vector3(-5.183044f, 173.282f, -0.3984375f);
		laket.gameObject.SetActive(true);

		Debug.Log ("(" + name + ") 캐릭터 리셋!!");
		
		smashName = null;
		
		// Lets the point reaction in PlayerMove play once more.
		one_Sig = true;
		
		isAutoMove = false;
		
		isAction = false;
		pointAni = false;
		serveSucess = false;
		playerSmash = true;
		isServeSmash = false;
		isPlaySmash = false;
		isAISmash = isServe;
		timeBreak = false;
		isMoving = false;
		serveDelay = false;
		isEnd = false;
		isGameset = false;
		
		serveTime = true;
		
		ballFallowX = true;
		
		ballBounce = false;
		
		// Only the server may swing at first; the receiver gets its turn from PlayGame.
		isPlay = isServe;
		
		BallPoint();
		
		angleNumber = 0;
		
		dir1 = 0;
		dir2 = 0;
		
		effectStart = 0;
		
		playerSmashCount = 0;
		
		// Start bounds: ±10 sideways; top 10.2..18 (2..18 in multiplayer), bottom -16..-1. The
		// server, and an AI on top, is kept to its own side: left x -10..-2, right 2..10.
		movehorizontalMin = -10f;
		moveHorizontalMax = 10f;
		if (isUp)
		{
			playerAngle = new Vector3(0f, 180f, 0f);
		
			moveVerticalMin = 10.2f;
			moveVerticalMax = 18f;
			
			if(isMulti)
			{
				moveVerticalMin = 2f;
				moveVerticalMax = 18f;
			}
			
			moveDirection = -1f;
			
			if (isLeft)
			{
				transform.position = new Vector3(-3f, 0f, 16f);
				
				if (isServe || isAI)
				{
					movehorizontalMin = -10f;
					moveHorizontalMax = -2f;
				}
			}
			else
			{
				transform.position = new Vector3(3f, 0f, 16f);
				
				if (isServe || isAI)
				{
					movehorizontalMin = 2f;
					moveHorizontalMax = 10f;
				}
			}
		}
		else
		{
			playerAngle = new Vector3(0, 0, 0);
		
			moveVerticalMin = -16f;
			moveVerticalMax = -1f;
			
			moveDirection = 1f;
			
			if (isLeft)
			{
				transform.position = new Vector3(-3f, 0f, -14f);
				
				if (isServe)
				{
					movehorizontalMin = -10f;
					moveHorizontalMax = -2f;
				}
			}
			else
			{
				transform.position = new Vector3(3f, 0f, -14f);
				
				if (isServe)
				{
					movehorizontalMin = 2f;
					moveHorizontalMax = 10f;
				}
			}
		}
		
		// Keeps the network target equal to the reset position.
		nextPosition = transform.position;
		
		transform.eulerAngles = new Vector3(playerAngle.x, playerAngle.y, playerAngle.z);
		
		//서브일 경우, 서브 준비 Ani로 지정
		if (isServe)
		{
			isBallUp = false;
			SendMultiAnimation("serve_stand");
			animation.Play("serve_stand");
			
			ball.SendMessage("SetServePlayer", playerName);
			ball.SendMessage("LaketName", laket.name);
			gameManager.SendMessage("SetServePlayer", playerName);
			ball.SendMessage("ServeStart");
			Debug.Log ("(" + playerName + ") 서브 셋팅 신호 전달!!");
		}
		else
		{
			SendMultiAnimation("stand");
			SetAnimation("stand", "PlayerReset");
		}
			
		Debug.Log ("(" + playerName + ") isUp : " + isUp);
		Debug.Log ("이동 구역 전체 : (" + playerName + ") " + moveVerticalMin + " , " + moveVerticalMax + " / " + movehorizontalMin + " , " + moveHorizontalMax);
		
		//플레이어 이동속도 조절
		ChangePlayerSpeed();
	}
	
	void PlayerAction()
	{
		if (useKeybord)
		{
			KeyControl();
		}
	}
	
	/// <summary>
	/// Called by the opponent after its swing with the opponent's angleNumber. Random.Range(1,100)
	/// gives 1..99; at level 3 the threshold is 100 - 36 = 64, so rolls 65..99 make the AI follow
	/// that ball_point. Returning a serve always follows, since the server is still flagged isServe
	/// when it sends this.
	/// </summary>
	void SetPlayerSmashAngle(int angle)
	{
		int ran = Random.Range(1,100);
		if(ran > 100 - playerLevel * 12 || otherPlayer.GetComponent<PlayerControl>().isServe)
		{
			playerSmashArea = GameObject.Find("ball_point_" + angle).transform.position;
			
			Debug.Log ("포지션 위치 : " + angle + "/" + playerSmashArea);
			angleFallow = true;
		}
		else
		{
			angleFallow = false;
		}
	}
	
	/// <summary>
	/// AI brain, called every few frames. While serving it waits, tosses and times the second
	/// press. Between shots it wanders to random ball_points with short pauses. In a rally it
	/// swings when the ball enters its hit box, picks shot type and aim by level rolls, and, while
	/// isAISmash holds, steers toward the predicted ball.
	/// </summary>
	void AIControl()
	{
		if(isServe)
		{
		    AImove = Random.Range(1, 10);
		    
		    // The first call of a serve only starts a 1.5..3 s wait; TimeDelayer holds timeBreak
		    // meanwhile.
		    if(!serveDelay)
		    {
		    	serveDelay = true;
		    	
		    	AITimer = Random.Range(1.5f, 3f);
		    	StartCoroutine(TimeDelayer(AITimer));
		    }
		    else
		    {
		    	// After the wait, a press tosses the ball. Later presses before the window do
		    	// nothing inside PlayerServe.
		    	if(!timeBreak && !isTimeOver)
		    	{
		    		ButtonClick("Nomal");
		    	}
		    	else
		    	{
			    	// Inside the window the AI presses only while serveSucess is true, the
			    	// 1.0..1.4 s span after the toss, so its serves land inside that span.
			    	if(serveSucess)
			    	{
				    	ButtonClick("Nomal");
				    	angleNumber = Random.Range(0, 8);
			    	}
		    	}
		    }
		}
		
		// Wander between shots. A roll of 1..6 (6 of 9) picks one of the 8 shuffled ball_points;
		// 7..9 stands still for 0.1..0.3 s.
		if(!isPlay && !isServe)
		{
			if(!timeBreak && !isMoving)
			{
				angleNumber = 0;
				AImove = Random.Range(1, 10);
				
				Debug.Log ("AI 이동 결정 : " + AImove + "/" + otherPlayer.GetComponent<PlayerControl>().isServe);
				
				if(AImove < 7)
				{
					int random = Random.Range(0, 8);
					
					int posNumber = int.Parse(randomPos[random].ToString());
					
					GameObject target = GameObject.Find ("ball_point_" + posNumber);
					AImoveX = target.transform.position.x;
					AImoveZ = target.transform.position.z;
					
					isMoving = true;
				}
				else
				{
					AImoveDirectionX = 0;
					AImoveDirectionZ = 0;
					dir1 = 0;
					dir2 = 0;
					isMoving = false;
					timeBreak = true;
					AITimer = Random.Range(0.1f, 0.3f);
		    		StartCoroutine(TimeDelayer(AITimer));
				}
			}
			
			// Steps toward the target per axis with a 1-unit tolerance; e.g. at x 5 with target 2,
			// 5 > 3 gives -1.
			if(!timeBreak && isMoving)
			{
				if(transform.position.x > AImoveX + 1)
				{
					AImoveDirectionX = -1;
				}
				else if(transform.position.x < AImoveX - 1)
				{
					AImoveDirectionX = 1;
				}
				else
				{
					AImoveDirectionX = 0;
					dir1 = 0;
				}
				
				if(transform.position.z > AImoveZ + 1)
				{
					AImoveDirectionZ = -1;
				}
				else if(transform.position.z < AImoveZ - 1)
				{
					AImoveDirectionZ = 1;
				}
				else
				{
					AImoveDirectionZ = 0;
					dir2 = 0;
				}
				
				// Both axes inside tolerance count as arrived, followed by a 0.1..0.3 s pause.
				if (AImoveDirectionX == 0 && AImoveDirectionZ == 0)
				{
					isMoving = false;
					timeBreak = true;
					
					AITimer = Random.Range(0.1f, 0.3f);
		    		StartCoroutine(TimeDelayer(AITimer));
				}
					
				AIMoveControl(AImoveDirectionX, AImoveDirectionZ);

			}

		}

		if (!isServe && isPlay)
		{
			timeBreak = false;
			
			// Same box PlayerSmash tests for a top-half player: x within ±smashHorizon, z from
			// smashFront in front to smashBack behind.
			if (ballPlay.transform.position.x < transform.position.x + smashHorizon && ballPlay.transform.position.x > transform.position.x - smashHorizon
			 && ballPlay.transform.position.z < transform.position.z + smashBack && ballPlay.transform.position.z > transform.position.z - smashFront)
			{
				Debug.LogError ("스킬 사용 가능");
				if(skillSmash)
				{
					// The skill is tried only on a ball no higher than 4.8.
					if(ballPlay.transform.position.y <= 4.8f)
					AISkillPercent();
					
					else AINomalPercent();
				}
				
				else AINomalPercent();

				// Aim roll against 100 - (level - 1) * 7. Level 1 gives 100, which a 1..99 roll
				// never beats, so only Skill shots aim; level 3 gives 86, so 87..99 aims.
				int ran = Random.Range(1,100);
					
				if(ran > 100 - (playerLevel - 1) * 7 || smashName == "Skill")
				{
					// Aims away from the opponent: opponent x > 2 gives angle 7, x < -2 gives 3.
					// Otherwise integer Random.Range(0,3) gives 0..2, and only 2 passes 1.5, so
					// angle 7 has a one-in-three chance.
					if(otherPlayer.transform.position.x > 2)		angleNumber = 7;
					else if(otherPlayer.transform.position.x < -2)	angleNumber = 3;
					else
					{
						float ran2 = Random.Range(0, 3);
						if(ran2 > 1.5f)
						{
							angleNumber = 7;
						}
						else
						{
							angleNumber = 3;
						}
					}
				}
				else if(transform.position.x > 2)
				{
					angleNumber = 3;
				}
				else if(transform.position.x < -2)
				{
					angleNumber = 7;
				}
				else 
				{
					angleNumber = 0;
				}
				
				PlayerActionKey();
				
			}
			
			else if (ballPlay.transform.position.z > transform.position.z - 1 && ballPlay.transform.position.z < transform.position.z + 0.5f && System.Math.Abs(ballPlay.transform.position.x - transform.position.x) < 7f)
			{
				smashName = "Nomal";
				PlayerActionKey();
				angleNumber = 0;
			}

			if (isAISmash)
			{
				// Heads for the opponent's aimed ball_point until within 3.5 units of it in x, or
				// more than slidingArea from the predicted ballPowerX.
				if (ballFallowX && angleFallow)
				{
					if(System.Math.Abs(transform.position.x - playerSmashArea.x) < 3.5f)
					{
						ballFallowX = false;
						angleFallow = false;
					}
					
					if(angleFallow)
					{
						if(transform.position.x < playerSmashArea.x)
						{
							playerDirection = 1;
							AImoveDirectionX = 1;
						}
						else if(transform.position.x > playerSmashArea.x)
						{
							playerDirection = -1;
							AImoveDirectionX = -1;
						}
					}
					
					if(System.Math.Abs(transform.position.x - ballPowerX) > slidingArea)
					{
						ballFallowX = false;
						angleFallow = false;
					}
				}
				else if(!ballFallowX || !angleFallow)
				{
					//미세조정안에서는 멈춤
					if(transform.position.x + AIMoveAreaX > ballPlay.transform.position.x && transform.position.x - AIMoveAreaX < ballPlay.transform.position.x)
					{
						dir1 = 0;
						AImoveDirectionX = 0;
					}
					else
					{
						if(transform.position.x + AIMoveAreaX < ballPlay.transform.position.x)
						{
							playerDirection = 1;
							AImoveDirectionX = 1;
						}
						else if(transform.position.x - AIMoveAreaX > ballPlay.transform.position.x)
						{
							playerDirection = -1;
							AImoveDirectionX = -1;
						}
					}
				}
				
				// Keeps the predicted ballPowerZ between 4 units in front and 1 behind. E.g. at z
				// 14 with ballPowerZ 9, 14 - 4 = 10 > 9 gives -1. On an exact boundary the
				// previous direction stays.
				if (transform.position.z - 4 > ballPowerZ)
				{
					AImoveDirectionZ = -1;
				}
				else if (transform.position.z + 1 < ballPowerZ)
				{
					AImoveDirectionZ = 1;
				}
				
				if (transform.position.z - 4 < ballPowerZ && transform.position.z + 1 > ballPowerZ)
				{
					AImoveDirectionZ = 0;
					dir2 = 0;
				}
				
				if(BallControl.smashName == "Lob")
				{
					AImoveDirectionX = AImoveDirectionX * 0.8f;
					AImoveDirectionZ = AImoveDirectionZ * 0.8f;
				}
				// A ball already 1.5 units past the AI in z ends the chase.
				if(ballPlay.transform.position.z > transform.position.z + 1.5f)
				{
					AImoveDirectionX = 0;
					AImoveDirectionZ = 0;
					dir1 = 0;
					dir2 = 0;
				}
				
				AIMoveControl(AImoveDirectionX, AImoveDirectionZ);
			}
		}

	}
	
	/// <summary>
	/// Ramps dir1/dir2 toward the targets by 0.2 per call. E.g. from 0 toward 1: 0.2, 0.4 … 1.0
	/// after five calls, about 20 frames at the AI's rate. A zero target leaves a positive value as
	/// it is and lifts a negative one to 0, so callers zero dir1/dir2 themselves where they need a
	/// stop.
	/// </summary>
	void AIMoveControl(float AIdirection1, float AIdirection2)
	{
		dir1 = dir1 + 0.2f * AIdirection1;
		dir2 = dir2 + 0.2f * AIdirection2;
		
		if(AIdirection1 > 0)
		{
			if (dir1 > AIdirection1) dir1 = AIdirection1;
		}
		else
		{
			if (dir1 < AIdirection1) dir1 = AIdirection1;
		}

		if(AIdirection2 > 0)
		{
			if (dir2 > AIdirection2) dir2 = AIdirection2;
		}
		else
		{
			if (dir2 < AIdirection2) dir2 = AIdirection2;
		}
	}
	
	/// <summary>
	/// Skill roll of 1..79, tripled when the incoming shot was a Sliding hit, against 100 - (level
	/// - 1) * 10. At level 3 (80) only a tripled roll can pass; at level 4 (70) plain rolls 71..79
	/// pass. A failed roll falls back to AINomalPercent.
	/// </summary>
	void AISkillPercent()
	{
		int platerAddPower = 1;
		if(BallControl.smashName == "Sliding") platerAddPower = 3;
		
		int ran = Random.Range(1,80) * platerAddPower;
		
		if(ran > 100 - (playerLevel - 1) * 10)
		{
			smashName = "Skill";
			skillSmash = false;
		}
		else
		{
			AINomalPercent();
		}
	}
	
	/// <summary>
	/// Only a ball at or below y 3 can become a special shot. If the opponent stands beyond z -7.5
	/// it may lob; otherwise, if the AI is below z 12, it may volley ("Bally").
	/// </summary>
	void AINomalPercent()
	{
		if(ballPlay.transform.position.y <= 3)
		{
			int ranp = Random.Range(1,100);
			
			if(otherPlayer.transform.position.z > -7.5f)
			{
				// Chance from Random.Range(3,5), i.e. 3 or 4, times level against a 1..99 roll; at
				// level 3 that is 9 or 12, so about 8 or 11 percent.
				int ran = Random.Range(3,5) * (int)playerLevel;
				Debug.LogWarning ("로브확률 : " + ran);
				if(ran > ranp)
				{
					smashName = "Lob";
				}
				else
				{
					smashName = "Nomal";
				}
			}
			else if(transform.position.z < 12f)
			{
				int ran = Random.Range(3,5) * (int)playerLevel;
				Debug.LogWarning ("발리확률 : " + ran);
				if(ran > ranp)
				{
					smashName = "Bally";
				}
				else smashName = "Nomal";
			}
			else smashName = "Nomal";
		}
		else
		{
			smashName = "Nomal";
		}
	}
	
	/// <summary>
	/// Auto-move for a Beginner human after a shot press. It swings when the ball enters the hit
	/// box (or the same z-line fallback as the AI), steers x like the AI's tracking, and holds z so
	/// that -8 sits between 4 units in front and 1 behind, i.e. z between -9 and -4.
	/// </summary>
	void PlayerMoveControl()
	{
		if(isAuto)
		{
			if (ballPlay.transform.position.x < transform.position.x + smashHorizon && ballPlay.transform.position.x > transform.position.x - smashHorizon
			 && ballPlay.transform.position.z < transform.position.z + smashBack && ballPlay.transform.position.z > transform.position.z - smashFront)
			{
				PlayerActionKey();
			}
			
			else if (ballPlay.transform.position.z > transform.position.z - 1 && ballPlay.transform.position.z < transform.position.z + 0.5f && System.Math.Abs(ballPlay.transform.position.x - transform.position.x) < 7f)
			{
				smashName = "Nomal";
				PlayerActionKey();
				angleNumber = 0;
			}
		}

			if (ballFallowX)
			{
				// Compares absolute x values, so mirrored positions count as close: x 3 against a
				// target at -2 gives |3 - 2| = 1 < 3.5 and ends the follow.
				if(System.Math.Abs(System.Math.Abs(transform.position.x) - System.Math.Abs(playerSmashArea.x)) < 3.5f)
				{
					ballFallowX = false;
					angleFallow = false;
				}
				if(angleFallow)
				{
					if(transform.position.x < playerSmashArea.x)
					{
						playerDirection = 1;
						AImoveDirectionX = 1;
					}
					else if(transform.position.x > playerSmashArea.x)
					{
						playerDirection = -1;
						AImoveDirectionX = -1;
					}
				}
				
			}
			else
			{
				//미세조정안에서는 멈춤
				if(transform.position.x + AIMoveAreaX > ballPlay.transform.position.x && transform.position.x - AIMoveAreaX < ballPlay.transform.position.x)
				{
					dir1 = 0;
					AImoveDirectionX = 0;
				}
				else
				{
					if(transform.position.x + AIMoveAreaX < ballPlay.transform.position.x)
					{
						playerDirection = 1;
						AImoveDirectionX = 1;
					}
					else if(transform.position.x - AIMoveAreaX > ballPlay.transform.position.x)
					{
						playerDirection = -1;
						AImoveDirectionX = -1;
					}
				}
			}
				
				
			float playerZpoint = -8f; 
				
			if (transform.position.z - 4 > playerZpoint)
			{
				AImoveDirectionZ = -1;
			}
			else if (transform.position.z + 1 < playerZpoint)
			{
				AImoveDirectionZ = 1;
			}
				
			if (transform.position.z - 4 < playerZpoint && transform.position.z + 1 > playerZpoint)
			{
				AImoveDirectionZ = 0;
				dir2 = 0;
			}
				
				
		AIMoveControl(AImoveDirectionX, AImoveDirectionZ);

	}
	
	/// <summary>
	/// Leaves dir1/dir2 at zero so PlayerMove adds no motion this frame.
	/// </summary>
	void PlayerMoveEnd()
	{
		AIMoveControl(0, 0);
		dir1 = 0;
		dir2 = 0;
		
	}
	
	/// <summary>
	/// Keyboard control, acting on key release. Z/LeftShift is a normal shot and the only serve
	/// key; X/LeftControl is a lob, Space/C a volley, and V the charged skill. In multiplayer the
	/// shot name is broadcast before acting. In auto mode, a press within autoRange of the ball
	/// starts the auto-approach instead of swinging at once.
	/// </summary>
	void KeyControl()
	{
	    if(!isEnd)
	    {
			if (Input.GetKeyUp(KeyCode.LeftShift) || Input.GetKeyUp(KeyCode.Z))
	    	{
	    		smashName = "Nomal";
	    		if(isMulti)	ma_Network.SendMessage ("PlayerSmash", smashName);
	    		
	    		// Serving or waiting for the other side always swings immediately, auto mode or
	    		// not.
	    		if(!isAuto || isServe || !isPlay)
				{
					PlayerActionKey();
				}
				else
				{
					Debug.Log ("자동 이동 확인");
					if (Vector3.Distance(ballPlay.transform.position, transform.position) <= autoRange)
					{
						isAutoMove = true;
					}
					else
					{
						PlayerActionKey();
					}
					Debug.Log ("자동 이동 : " + isAutoMove);
				}
		    		
			}
			
   			else if (Input.GetKeyUp(KeyCode.LeftControl) || Input.GetKeyUp(KeyCode.X))
	    	{
	    		if(!isServe)
	    		{
		    		smashName = "Lob";
		    		if(isMulti)	ma_Network.SendMessage ("PlayerSmash", smashName);
		    		
		    		if(!isAuto || !isPlay)
					{
						PlayerActionKey();
					}
					else
					{
						if (Vector3.Distance(ballPlay.transform.position, transform.position) <= autoRange)
						{
							isAutoMove = true;
						}
						else
						{
							PlayerActionKey();
						}
					}
		    		
	    		}
	    			
			}
			
        	else if (Input.GetKeyUp(KeyCode.Space) || Input.GetKeyUp(KeyCode.C))
        	{
	    		if(!isServe)
	    		{
		    		smashName = "Bally";
		    		if(isMulti)	ma_Network.SendMessage ("PlayerSmash", smashName);
		    		
		    		if(!isAuto || !isPlay)
					{
						PlayerActionKey();
					}
					else
					{
						if (Vector3.Distance(ballPlay.transform.position, transform.position) <= autoRange)
						{
							isAutoMove = true;
						}
						else
						{
							PlayerActionKey();
						}
					}
	        	}
	        		
			}
			
        	else if (Input.GetKeyUp(KeyCode.V))
        	{
        		// The charge is spent on the press, even when the press only starts the
        		// auto-approach.
        		if (!isServe && skillSmash)
        		{
		    		skillSmash = false;
		    		smashName = "Skill";
		    		if(isMulti)	ma_Network.SendMessage ("PlayerSmash", smashName);

		    		
		    		if(!isAuto || !isPlay)
					{
						PlayerActionKey();
					}
					else
					{
						if (Vector3.Distance(ballPlay.transform.position, transform.position) <= autoRange)
						{
							isAutoMove = true;
						}
						else
						{
							PlayerActionKey();
						}
					}
        		}
			}
		}
		
		// Axes are read every frame after the shot keys. 2P negates both, so the same key
		// direction moves it along the opposite world axes.
		dir1 = Input.GetAxis ("Horizontal");
		if(playerName == "2P")	dir1 = dir1 * -1;
		
		dir2 = Input.GetAxis ("Vertical");
		if(playerName == "2P")	dir2 = dir2 * -1;

		MoveAngle();
	}
	
	/// <summary>
	/// Any press cancels auto-move and marks an action. A server swings only for "Nomal"; a rally
	/// player swings once per animation (isPlaySmash), after setting the hit height for the shot
	/// type. Other names keep the previous smashHight.
	/// </summary>
	void PlayerActionKey()
	{
		isAutoMove = false;
		isAction = true;
		if (isServe)
		{
			if (smashName == "Nomal")
			{
				if(isMulti && isControl)	ma_Network.SendMessage("PlayerServe");
				
				PlayerServe();
			}
		}
		else
		{
			if(!isPlaySmash)
			{
				switch (smashName)
				{
					case "Nomal":
						smashHight = 4.8f;
						break;
					case "Lob":
						smashHight = 3f;
						break;
					case "Bally":
						smashHight = 3f;
						break;
					case "Skill":
						smashHight = 4.8f;
						break;
				}
				
				isMoving = false;
				isPlaySmash = true;
				timeBreak = false;
				AImoveDirectionZ = 0f;
				PlayerSmash();
			}
		}
	}
	
	/// <summary>
	/// Applies dir1/dir2 as motion within the bounds, finishes the serve and swing states when
	/// their animations end, plays the one-time point reaction, and picks facing, walk animation,
	/// slide sign and hit box sides from angleNumber.
	/// </summary>
	void PlayerMove()
	{
		if (!isAction && !isEnd)
		{
			// Sideways motion needs no action and a live point; y is always forced to 0.
			transform.position = new Vector3(transform.position.x + dir1 * moveSpeed * Time.deltaTime, 0, transform.position.z);
			if (transform.position.x >= moveHorizontalMax)
			{
				if(isAI)
				{
					AImoveDirectionX = 0f;
					dir1 = 0;
				}
				// Clamps 0.1 inside the bound. An AI also drops its sideways intent, so it does
				// not keep pushing into the edge.
				transform.position = new Vector3(moveHorizontalMax - 0.1f, 0, transform.position.z);
			}
			else if (transform.position.x <= movehorizontalMin)
			{
				if(isAI)
				{
					AImoveDirectionX = 0f;
					dir1 = 0;
				}
				transform.position = new Vector3(movehorizontalMin + 0.1f, 0, transform.position.z);
			}
		}
		// Depth motion is locked while serving.
		if (!isServe && !isAction)
		{
			transform.position = new Vector3(transform.position.x, 0, transform.position.z + dir2 * moveSpeed * Time.deltaTime);
			if (transform.position.z >= moveVerticalMax)
			{
				if(isAI)
				{
					AImoveDirectionZ = 0f;
					dir2 = 0;
				}
				transform.position = new Vector3(transform.position.x, 0, moveVerticalMax - 0.1f);
			}
			else if (transform.position.z <= moveVerticalMin)
			{
				if(isAI)
				{
					AImoveDirectionZ = 0f;
					dir2 = 0;
				}
				transform.position = new Vector3(transform.position.x, 0, moveVerticalMin + 0.1f);
			}
		}
		
		if(isAI)
		{
			if(dir1 == 0 && dir2 == 0) isMoving = false;
		}
		
		// After serve_smash ends, the player stops being the server, ballPoint is told, and speed
		// switches to the rally formula.
		if (isServeSmash && !animation.IsPlaying("serve_smash"))
		{
			isServe = false;
			isAction = false;
			isServeSmash = false;
			
			ballPoint.SendMessage("Serve", isServe);
			
			ChangePlayerSpeed();
		}
		
	
		// Nothing playing and no slide in progress ends the swing and releases the player to move;
		// a still player's angle resets to 0.
		if(!animation.isPlaying && isSliding == 0)
		{
			isAction = false;
			isBallUp = false;
			isPlaySmash = false;
			
			if(!isMoving)	angleNumber = 0;
		}
		
		// Point reaction, once per point through one_Sig. The player who did not win the point
		// plays a NoSmash animation by verdict; the scorer plays a Ceremony one. It is skipped
		// while a skill-take failure animation still plays.
		if(pointAni && one_Sig)
		{
			isAction = true;
			bool aniSet = false;
			if(pointPlayer != playerName)
			{
				if(!animation.IsPlaying("smash_skill_take_failure_forhand") && !animation.IsPlaying("smash_skill_take_failure_backhand"))
				{
					if(gameManager.GetComponent<PlayManager>().verdictKind == "FAULT" || gameManager.GetComponent<PlayManager>().verdictKind == "DOUBLE FAULT")
					{
						aniSet = true;
						SetAnimation("NoSmash_02", "PlayerMove");
					}
					else if(gameManager.GetComponent<PlayManager>().verdictKind == "MISS" && !animation.isPlaying)
					{
						aniSet = true;
						SetAnimation("NoSmash_02", "PlayerMove");
					}
					else if(gameManager.GetComponent<PlayManager>().verdictKind == "OUT" || gameManager.GetComponent<PlayManager>().verdictKind == "NET")
					{
						aniSet = true;
						SetAnimation("NoSmash_03", "PlayerMove");
					}
					else if(gameManager.GetComponent<PlayManager>().verdictKind == "IN" && isSliding == 0)
					{
						aniSet = true;
						// Three strings "<value>-k" are sorted as text, and the suffix of the last
						// one picks NoSmash_k. E.g. "3.7-1", "8-2" and "4-3" sort to end on "8-2",
						// giving NoSmash_02. The first value is a float from playerSmashCount up
						// to playerSmashCount + 3.
						System.Collections.ArrayList noSmasAni = new System.Collections.ArrayList();
						
						noSmasAni.Add(Random.Range(playerSmashCount, playerSmashCount + 3) + "-1");
						noSmasAni.Add(Random.Range(1, 10) + "-2");
						noSmasAni.Add(Random.Range(1, 10) + "-3");
						
						noSmasAni.Sort();
		
						string[] parts = noSmasAni[2].ToString().Split('-');
						int ani = int.Parse(parts[1]);
		
		
						switch(ani)
						{
							case 1:
								SetAnimation("NoSmash_01", "PlayerMove");
								break;
							case 2:
								SetAnimation("NoSmash_02", "PlayerMove");
								break;
							case 3:
								SetAnimation("NoSmash_03", "PlayerMove");
								break;
						}
					}
					
					if(aniSet)
					{
						one_Sig = false;
						if (!isUp) transform.eulerAngles = Vector3.zero;
						else transform.eulerAngles = new Vector3(0, 180f, 0);
					}
				}
			}
			else
			{
				
				if(gameManager.GetComponent<PlayManager>().verdictKind == "FAULT" || gameManager.GetComponent<PlayManager>().verdictKind == "DOUBLE FAULT")
				{
					aniSet = true;
					SetAnimation("Ceremony_01", "PlayerMove");
				}
				else if(gameManager.GetComponent<PlayManager>().verdictKind == "MISS" && !animation.isPlaying)
				{
					aniSet = true;
					SetAnimation("Ceremony_01", "PlayerMove");
				}
				else if(gameManager.GetComponent<PlayManager>().verdictKind == "OUT" || gameManager.GetComponent<PlayManager>().verdictKind == "NET")
				{
					aniSet = true;
					SetAnimation("Ceremony_02", "PlayerMove");
				}
				else if(gameManager.GetComponent<PlayManager>().verdictKind == "IN" && isSliding == 0)
				{
					aniSet = true;
					SetAnimation("Ceremony_02", "PlayerMove");
				}
				
				if(aniSet)
				{
					one_Sig = false;
					if (!isUp) transform.eulerAngles = Vector3.zero;
					else transform.eulerAngles = new Vector3(0, 180f, 0);
				}
			}
			
			if(!pointAni && isSliding == 0)
			{
				if (!isUp) transform.eulerAngles = Vector3.zero;
				else transform.eulerAngles = new Vector3(0, 180f, 0);
				SetAnimation("stand", "PlayerMove");
			}
		}

		
		if (!isAction)
		{
			// While free, the direction chooses facing and walk animation. Sideways and diagonal
			// cases widen the hit box toward the movement side to slidingArea and set the slide
			// sign, flipped for the top half. While serving, only sideways cases move, with serve
			// walk animations.
			switch (angleNumber)
			{
				//중앙
				case 0:
					smashAreaMax = smashHorizon;
					smashAreaMin = smashHorizon;
					if(!isBallUp)
					{
						if (!isUp) transform.eulerAngles = new Vector3(0, 0, 0);
						else transform.eulerAngles = new Vector3(0, 180f, 0);
					
						if (isServe)
						{
							SendMultiAnimation("serve_stand");
							SetAnimation("serve_stand", "PlayerMove");
						}
						else if(!isServe)
						{
							SendMultiAnimation("stand");
							SetAnimation("stand", "PlayerMove");
						}
					}
						
					break;
					
				//상
				case 1:
					if(!isServe)
					{
						smashAreaMax = smashHorizon;
						smashAreaMin = smashHorizon;
					
						transform.eulerAngles = new Vector3(0, 0, 0);
					
						if (!isUp)
						{
							SendMultiAnimation("move_front");
							SetAnimation("move_front", "PlayerMove");
						}
						else
						{
							SendMultiAnimation("move_back");
							SetAnimation("move_back", "PlayerMove");
						}
					}
					break;
				
				//상 우측
				case 2:
					if(isServe)
					{
						SendMultiAnimation("serve_move_right");
						SetAnimation("serve_move_right", "PlayerMove");
					}
					else
					{
						smashAreaMax = slidingArea;
						smashAreaMin = smashHorizon;
						
						transform.eulerAngles = new Vector3(0, 45f, 0);
						
						if (!isUp)
						{
							slidingDirection = 1;
							SendMultiAnimation("move_front");
							SetAnimation("move_front", "PlayerMove");
						}
						else
						{
							slidingDirection = -1;
							SendMultiAnimation("move_back");
							SetAnimation("move_back", "PlayerMove");
						}
					}
					break;
					
				//우측
				case 3:
					if(isServe)
					{
						smashAreaMax = slidingArea;
						smashAreaMin = smashHorizon;
					
						if (!isUp)
						{
							slidingDirection = 1;
							SendMultiAnimation("serve_move_right");
							SetAnimation("serve_move_right", "PlayerMove");
						}
						else
						{
							slidingDirection = -1;
							SendMultiAnimation("serve_move_left");
							SetAnimation("serve_move_left", "PlayerMove");
						}
					}
					else
					{
						smashAreaMax = slidingArea;
						smashAreaMin = smashHorizon;

						transform.eulerAngles = new Vector3(0, 90f, 0);

						if (!isUp)
						{
							slidingDirection = 1;
							SendMultiAnimation("move_right");
							SetAnimation("move_right", "PlayerMove");
						}
						else
						{
							slidingDirection = -1;
							SendMultiAnimation("move_left");
							SetAnimation("move_left", "PlayerMove");
						}
					}
					break;
					
				//우측 하
				case 4:
					if(isServe)
					{
						SendMultiAnimation("serve_move_right");
						SetAnimation("serve_move_right", "PlayerMove");
					}
					else
					{
						smashAreaMax = slidingArea;
						smashAreaMin = smashHorizon;

						transform.eulerAngles = new Vector3(0, 135f, 0);

						if (!isUp)
						{
							slidingDirection = 1;
							SendMultiAnimation("move_back");
							SetAnimation("move_back", "PlayerMove");
						}
						else
						{
							slidingDirection = -1;
							SendMultiAnimation("move_front");
							SetAnimation("move_front", "PlayerMove");
						}
					}

					break;
					
				//하
				case 5:
					if(!isServe)
					{
						
						smashAreaMax = smashHorizon;
						smashAreaMin = smashHorizon;

						transform.eulerAngles = new Vector3(0, 180f, 0);

						if (!isUp)
						{
							SendMultiAnimation("move_back");
							SetAnimation("move_back", "PlayerMove");
						}
						else
						{
							SendMultiAnimation("move_front");
							SetAnimation("move_front", "PlayerMove");
						}
					}
					
					break;
				
				//하 좌측	
				case 6:
					if(isServe)
					{
						SendMultiAnimation("serve_move_left");
						SetAnimation("serve_move_left", "PlayerMove");
					}
					else
					{
						smashAreaMax = smashHorizon;
						smashAreaMin = slidingArea;

						transform.eulerAngles = new Vector3(0, -135f, 0);

						if (!isUp)
						{
							slidingDirection = -1;
							SendMultiAnimation("move_back");
							SetAnimation("move_back", "PlayerMove");
						}
						else
						{
							slidingDirection = 1;
							SendMultiAnimation("move_front");
							SetAnimation("move_front", "PlayerMove");
						}
					}
	
					break;
					
				//좌측
				case 7:
					if(isServe)
					{
						if (!isUp)
						{
							SendMultiAnimation("serve_move_left");
							SetAnimation("serve_move_left", "PlayerMove");
						}
						else
						{
							SendMultiAnimation("serve_move_right");
							SetAnimation("serve_move_right", "PlayerMove");
						}
					}
					else
					{
						smashAreaMax = smashHorizon;
						smashAreaMin = slidingArea;

						transform.eulerAngles = new Vector3(0, -90f, 0);

						if (!isUp)
						{
							slidingDirection = -1;
							SendMultiAnimation("move_left");
							SetAnimation("move_left", "PlayerMove");
						}
						else
						{
							slidingDirection = 1;
							SendMultiAnimation("move_right");
							SetAnimation("move_right", "PlayerMove");
						}
					}

					break;
					
				//좌측 상
				case 8:
					if(isServe)
					{
						SendMultiAnimation("serve_move_left");
						SetAnimation("serve_move_left", "PlayerMove");
					}
					else
					{
						smashAreaMax = smashHorizon;
						smashAreaMin = slidingArea;

						transform.eulerAngles = new Vector3(0, -45f, 0);

						if (!isUp)
						{
							slidingDirection = -1;
							SendMultiAnimation("move_front");
							SetAnimation("move_front", "PlayerMove");
						}
						else
						{
							slidingDirection = 1;
							SendMultiAnimation("move_back");
							SetAnimation("move_back", "PlayerMove");
						}
					}
	
					break;
			}
			
		}
		else if(!animation.isPlaying && isSliding == 0)
		{
			if (!isUp) transform.eulerAngles = Vector3.zero;
			else transform.eulerAngles = new Vector3(0, 180f, 0);
			SetAnimation("stand", "PlayerMove");
		}
	}
	
	/// <summary>
	/// Two-press serve. The first press plays serve_ready, starts the ServeSmashTime timeline and
	/// tosses. A later press counts only while isTimeOver holds, 0.3..1.5 s after the toss. A press
	/// at 1.2 s lands inside the serveSucess span and serves; one at 0.5 s or 1.45 s swings but
	/// calls ServeSmashFailure.
	/// </summary>
	void PlayerServe()
	{
		if (!isBallUp)
		{
			Debug.Log ("서브 준비");
			
			SendMultiAnimation("serve_ready");
			SetAnimation("serve_ready", "PlayerServe");
			
			StartCoroutine(ServeSmashTime());
			
			isBallUp = true;
			ball.SendMessage("ServeUp");
		}
		else if(isTimeOver)
		{
			StopCoroutine("ServeSmashTime");
			
			Debug.Log ("서브!!!");
			
			SendMultiAnimation("serve_smash");
			SetAnimation("serve_smash", "PlayerServe");
			
			// Both players get PlayGame, which with the reset values turns the server's tracking
			// off and the receiver's on.
			otherPlayer.SendMessage("PlayGame");
			PlayGame();
			
			isServeSmash = true;

			// The server may use the full width once it has swung.
			movehorizontalMin = -12;
			moveHorizontalMax = 12;
			
			if(serveSucess)
			{
				isTimeOver = false;
				ballAction = true;
				playerSmash = true;
				ball.SendMessage("PlayerDirection", angleNumber);
				ball.SendMessage("LaketName", laket.name);
				BallControl.smashName = "Serve";
				ball.SendMessage("PlayerSmash", playerServePower);
				BallControl.smashPlayerName = playerName;
				
				gameManager.SendMessage("ServeSmashSucess");
				LaketSoundCommand("nomal");
				
				// The receiver may head for the ball_point this serve aims at.
				otherPlayer.SendMessage("SetPlayerSmashAngle", angleNumber);
				
				if(GameManager.beforeMenu != "Tutorial")	SkillGuage();
				
				Debug.Log ("서브 성공 메세지");
			}
			else
			{
				ball.SendMessage("ServeSmashFailure");
				playerSmash = false;
			}
		}
	}
	
	/// <summary>
	/// Serving speed is a fixed 2. Rally speed is 8 - (2 - 0.2 * playerSpeed), times a stamina
	/// factor outside the tutorial. E.g. speed 5 gives 7; with stamina 5 and 2 hits the factor is
	/// 0.7 + 0.3 * 3/5 = 0.88, so 6.16.
	/// </summary>
	void ChangePlayerSpeed()
	{
		if(isServe)
		{
			moveSpeed = 2f;
			
			gameManager.GetComponent<PlayManager>().ChangeStamina(playerStamina - playerSmashCount, playerStamina - playerSmashCount, playerStamina);

		}
		else
		{
			moveSpeed = 8f - (moveSpeedMax - moveSpeedMax / 10 * playerSpeed);
			if(GameManager.beforeMenu != "Tutorial")	
			{
				moveSpeed = moveSpeed * (moveSpeedLow + (1 - moveSpeedLow) * ((playerStamina - playerSmashCount) / playerStamina));
				
				Debug.Log (name + " 플레이어 스피드 : " + (moveSpeedLow + (1 - moveSpeedLow) * ((playerStamina - playerSmashCount) / playerStamina)));
				
				// Only 1P reports stamina to the game manager here, and only while hits have not
				// passed stamina.
				if (playerName == "1P" && playerStamina >= playerSmashCount)
				{
					gameManager.GetComponent<PlayManager>().ChangeStamina(playerStamina - (playerSmashCount - 1), playerStamina - playerSmashCount, playerStamina);
				}
			}
		}
	}
	
	/// <summary>
	/// A rally swing. It tests the ball against the hit box and applies the serve-return distance
	/// rule. It opens the full court for both players, flags net shots, and chooses sliding,
	/// forehand or backhand animations by the ball's side. On a hit it updates stamina and skill,
	/// tells the ball and network what shot was played from the running animation, and hands the
	/// turn to the opponent.
	/// </summary>
	void PlayerSmash()
	{
		// Whether this swing hits the ball; the field isPlaySmash only blocks repeat swings.
		bool isBallHit = false;
		
		// Only a normal shot keeps the wider slidingArea side; other shots use ±smashHorizon.
		if(smashName != "Nomal")
		{
			smashAreaMax = smashHorizon;
			smashAreaMin = smashHorizon;
		}
		
		if(isPlay && playerSmash) 
		{
			// Top half: the ball must be within smashFront in front (lower z) and smashBack
			// behind. The bottom half mirrors this, e.g. a player at z -10 reaches ball z between
			// -12 and -6.5. In both cases x must be within the hit box and y below smashHight.
			if(isUp)
			{
				if(ballPlay.transform.position.x < transform.position.x + smashAreaMax && ballPlay.transform.position.x > transform.position.x - smashAreaMin)
				{
					
					if(ballPlay.transform.position.z < transform.position.z + smashBack)
					{
						if(ballPlay.transform.position.z > transform.position.z - smashFront)
						{
							if(ballPlay.transform.position.y < smashHight)
							{
								isBallHit = true;
							}
						}
					}
				}
			}
			else
			{
				if(ballPlay.transform.position.x < transform.position.x + smashAreaMax && ballPlay.transform.position.x > transform.position.x - smashAreaMin)
				{
					if(ballPlay.transform.position.z > transform.position.z - smashBack)
					{
						if(ballPlay.transform.position.z < transform.position.z + smashFront)
						{
							if(ballPlay.transform.position.y < smashHight)
							{
								isBallHit = true;
							}
						}
					}
				}
			}
		}
		
		
		// Outside the tutorial, while serveTime holds, a human hitting from beyond -8.3 (bottom)
		// or 8.3 (top) in z gets PlayerMISS and the hit is dropped.
		if(!isTuto)
		{
			if(!isUp)
			{
				if(!isAI && serveTime && isBallHit)
				{
					if(transform.position.z > -8.3f)
					{
						gameManager.SendMessage("PlayerMISS");
						isBallHit = false;
					}
				}
			}
			else
			{
				if(!isAI && serveTime && isBallHit)
				{
					if(transform.position.z < 8.3f)
					{
						gameManager.SendMessage("PlayerMISS");
						isBallHit = false;
					}
				}
			}
		}
		
		
		// Every swing, hit or not, ends the serve phase and widens both players' bounds; in
		// multiplayer the network object relays this.
		if(isMulti)	ma_Network.SendMessage("SetFullMove");
		else otherPlayer.SendMessage("FullMove");
		
		FullMove();

		
		//중앙에서 때리면 NET
		if(isBallHit)
		{
			if(isUp)
			{
				if(transform.position.z < 9)	ball.SendMessage("NETSMash", true);
				else ball.SendMessage("NETSMash", false);
			}
			else
			{
				if(transform.position.z > -7)	ball.SendMessage("NETSMash", true);
				else ball.SendMessage("NETSMash", false);
			}
		}
		
		playerNowpositionX = transform.position.x;
		// Slide target. E.g. a bottom player (moveDirection 1) at x 2 moving right
		// (slidingDirection 1) aims for 2 + 6 = 8.
		playerSlidingpositionX = playerNowpositionX + slidingMove * moveDirection * slidingDirection;
		Debug.Log (name + "스매시 / 슬라이딩 포지션 / slidingDirection : (" + playerNowpositionX + " / " + playerSlidingpositionX + " / " + slidingDirection + ")");
		// New slide speed depends on what is left of the old one: from 0 it is 0.16, from 0.1 it
		// is 0.15.
		slidingSpeed = 0.16f - (slidingSpeed * 0.1f);
		
		// When the incoming shot was a Skill and this swing hits, the player takes it: "Skill
		// Take" while stamina remains, else "Skill Fail". It sets a 6-unit z push and a speed of
		// 0.15 - power * 0.007, e.g. 0.115 at power 5.
		if(BallControl.smashName == "Skill" && isBallHit)
		{
			if(smashName != "Skill")
			{
				if(playerStamina - playerSmashCount > 0) smashName = "Skill Take";
				else smashName = "Skill Fail";
			}
			
			playerNowPositionZ = transform.position.z;
			playerMovingpositionZ = playerNowPositionZ + 6f * moveDirection;
			slidingSpeed = 0.15f - playerPower * 0.007f;
		}
		
		if(smashName == "Skill")
		{
			skillCount = 0;
			skillSmash = false;
		}
		
		// The ball's side picks the stroke, mirrored for the top half. A low ball (y < 3) more
		// than smashSliding away, with a matching diagonal angle (2-4 on one side, 6-8 on the
		// other) and a Nomal shot, starts a slide. A ball level with the player's x picks no
		// stroke.
		if(isUp)
		{
			if(transform.position.x < ballPlay.transform.position.x)
			{
				if(transform.position.x + smashSliding < ballPlay.transform.position.x)
				{
					if(angleNumber >= 2 &&angleNumber <= 4 && smashName == "Nomal")
					{
						
						if(ballPlay.transform.position.y < 3)
						{
							SendMultiAnimation("sliding_stand_left_start");
							SetAnimation ("sliding_stand_left_start", "PlayerSmash");
						}
						else SetSmashBackhandAni();
					}
					else SetSmashBackhandAni();
				}
				else SetSmashBackhandAni();
			}
			else if(transform.position.x > ballPlay.transform.position.x)
			{
				if(transform.position.x - smashSliding > ballPlay.transform.position.x)
				{
					if(angleNumber >= 6 && angleNumber <= 8 && smashName == "Nomal")
					{
						
						if(ballPlay.transform.position.y < 3)
						{
							SendMultiAnimation("sliding_stand_right_start");
							SetAnimation ("sliding_stand_right_start", "PlayerSmash");
						}
						else SetSmashForhandAni();
					}
					else SetSmashForhandAni();
				}
				else SetSmashForhandAni();
			}
		}
		else
		{
			if(transform.position.x < ballPlay.transform.position.x)
			{
				if(transform.position.x + smashSliding < ballPlay.transform.position.x)
				{
					if(angleNumber >= 2 &&angleNumber <= 4 && smashName == "Nomal")
					{
						
						if(ballPlay.transform.position.y < 3)
						{
							SendMultiAnimation("sliding_stand_right_start");
							SetAnimation ("sliding_stand_right_start", "PlayerSmash");
						}
						else SetSmashForhandAni();
					}
					else SetSmashForhandAni();
				}
				else SetSmashForhandAni();
			}
			else if(transform.position.x > ballPlay.transform.position.x)
			{
				if(transform.position.x - smashSliding > ballPlay.transform.position.x)
				{
					if(angleNumber >= 6 && angleNumber <= 8 && smashName == "Nomal")
					{
						
						if(ballPlay.transform.position.y < 3)
						{
							SendMultiAnimation("sliding_stand_left_start");
							SetAnimation ("sliding_stand_left_start", "PlayerSmash");
						}
						else SetSmashBackhandAni();
					}
					else SetSmashBackhandAni();
				}
				else SetSmashBackhandAni();
			}
		}
		
		// The opponent may head for this angle whether or not the ball was hit.
		otherPlayer.SendMessage("SetPlayerSmashAngle", angleNumber);
		
		if(isBallHit)
		{
			// Hits stop counting once they pass playerStamina, which holds the stamina factor at
			// its floor.
			if(playerSmashCount <= playerStamina)	playerSmashCount ++;
			
			ChangePlayerSpeed();
			
			ballBounce = false;
			ballFallowX = true;
			
			if(smashName != "Skill" && !isTuto)	SkillGuage();
			
			if(isMulti && isControl)
			{
				ma_Network.SendMessage("SetSmash", smashName);
				ma_Network.SendMessage("SetLaketName", laket.name);
				BallControl.smashPlayerName = playerName;
				ma_Network.SendMessage("SetPlayerDirection", angleNumber);
			}
			
			
			ballPlay.SendMessage("Smash");
			ball.SendMessage("LaketName", laket.name);
			BallControl.smashPlayerName = playerName;
			ball.SendMessage("PlayerDirection", angleNumber);
			
			// Animations start at once through Play, so the stroke just chosen is already playing.
			// The ball's shot name is read back from it, e.g. a jump stroke becomes "Jump" and a
			// lob stroke "Lob/Nomal".
			if(animation.IsPlaying("smash_forhand") || animation.IsPlaying("smash_backhand"))
			{
				BallControl.smashName = "Nomal";
			}
			else if(animation.IsPlaying("smash_jump_forhand") || animation.IsPlaying("smash_jump_backhand"))
			{
				BallControl.smashName = "Jump";
			}
			else if(animation.IsPlaying("smash_lob_forhand") || animation.IsPlaying("smash_lob_backhand"))
			{
				BallControl.smashName = "Lob/Nomal";
			}
			else if(animation.IsPlaying("smash_bally_forhand") || animation.IsPlaying("smash_bally_backhand"))
			{
				BallControl.smashName = "Bally";
			}
			else if(animation.IsPlaying("sliding_stand_left_start") || animation.IsPlaying("sliding_stand_right_start"))
			{
				BallControl.smashName = "Sliding";
			}
			else if(animation.IsPlaying("smash_skill_forhand") || animation.IsPlaying("smash_skill_backhand"))
			{
				if(GameManager.isSound)
				{
					AudioSource.PlayClipAtPoint(audio_skillSmash, new Vector3(0, 0, 0), 0.35f);
				}
				BallControl.smashName = "Skill";
				gameManager.SendMessage("SkillSmash", playerName);
				gameManager.SendMessage("SkillLaket", laket);
			}
			else if(animation.IsPlaying("smash_skill_take_forhand") || animation.IsPlaying("smash_skill_take_backhand"))
			{
				BallControl.smashName = "Lob/Take";
			}
			else if(animation.IsPlaying("smash_skill_take_failure_forhand") || animation.IsPlaying("smash_skill_take_failure_backhand"))
			{
				BallControl.smashName = "SmashFail";
			}
			
			Debug.Log ("스매시 성공!!!");
			ball.SendMessage("PlayerSmash", playerPower);
			isAISmash = false;
			// Turn passes: this player may not swing again until the opponent's PlayGame comes
			// back.
			isPlay = false;
			otherPlayer.SendMessage("PlayGame");
			
			smashName = null;
		}
		else if((animation.IsPlaying("smash_skill_forhand") || animation.IsPlaying("smash_skill_backhand")))
		{
			LaketSoundCommand("lob");
		}
		
        ballPowerX = 0f;
        
        
	    if (!isUp)
		{
			transform.eulerAngles = new Vector3(0, 0, 0);
		}
		else
		{
			transform.eulerAngles = new Vector3(0, 180, 0);
		}
	}
	
	/// <summary>
	/// Drives the slide. During either start animation it moves x toward playerSlidingpositionX at
	/// slidingSpeed per 1/60 s, decaying by 0.003 per 1/60 s. From 0.16 that stops after about 53
	/// steps and about 4.3 units. Then it drifts at half speed while waiting and finally returns to
	/// no slide once the end animation stops.
	/// </summary>
	void SlidingSmash()
	{
		if(animation.IsPlaying("sliding_stand_right_start"))
		{
			slidingLeft = false;
			// Slide sound and laket sound play once, when the stage moves from 0 to 1.
			if(isSliding == 0)
			{
				isSliding = 1;
				LaketSoundCommand("nomal");
				if(GameManager.isSound)	AudioSource.PlayClipAtPoint(audio_sliding, new Vector3(0, 0, 0), 0.3f);
			}
				
			if (isUp)
			{
				if (transform.position.x >= playerSlidingpositionX)
				{
					slidingSpeed -= 0.003f * Time.deltaTime * 60;
					
					if(slidingSpeed < 0)	slidingSpeed = 0;
				
					transform.position = new Vector3(transform.position.x + slidingSpeed * moveDirection * Time.deltaTime * 60, transform.position.y, transform.position.z);
				}
			}
			else
			{
				if (transform.position.x <= playerSlidingpositionX)
				{
					slidingSpeed -= 0.003f * Time.deltaTime * 60;
					
					if(slidingSpeed < 0)	slidingSpeed = 0;

					transform.position = new Vector3(transform.position.x + slidingSpeed * moveDirection * Time.deltaTime * 60, transform.position.y, transform.position.z);
				}
			}
		}

		if(animation.IsPlaying("sliding_stand_left_start"))
		{
			slidingLeft = true;
			if(isSliding == 0)
			{
				isSliding = 1;
				LaketSoundCommand("nomal");
				if(GameManager.isSound)	AudioSource.PlayClipAtPoint(audio_sliding, new Vector3(0, 0, 0), 0.3f);
			}
			
			if(isUp)
			{
				if (transform.position.x <= playerSlidingpositionX)
				{
					slidingSpeed -= 0.003f * Time.deltaTime * 60;
					
					if(slidingSpeed < 0)	slidingSpeed = 0;
					
					transform.position = new Vector3(transform.position.x + slidingSpeed * moveDirection * -1 * Time.deltaTime * 60, transform.position.y, transform.position.z);
				}
			}
			else
			{
				if (transform.position.x >= playerSlidingpositionX)
				{
					slidingSpeed -= 0.003f * Time.deltaTime * 60;
					
					if(slidingSpeed < 0)	slidingSpeed = 0;
					
					transform.position = new Vector3(transform.position.x + slidingSpeed * moveDirection * -1 * Time.deltaTime * 60, transform.position.y, transform.position.z);
				}
			}
		}
	
		if(isSliding == 2)
		{
			if(slidingLeft)	transform.position = new Vector3(transform.position.x + slidingSpeed * 0.5f * moveDirection * -1 * Time.deltaTime * 60, transform.position.y, transform.position.z);
			else transform.position = new Vector3(transform.position.x + slidingSpeed * 0.5f * moveDirection * Time.deltaTime * 60, transform.position.y, transform.position.z);
		}
		
		// SlidingDelay sets stage 2 before its first wait, so this starts only one coroutine per
		// slide.
		if(!animation.IsPlaying("sliding_stand_right_start") && !animation.IsPlaying("sliding_stand_left_start") && isSliding == 1)
		{
			StartCoroutine(SlidingDelay());
		}
		
		if(!animation.IsPlaying("sliding_stand_right_end") && !animation.IsPlaying("sliding_stand_left_end") && isSliding == 3)
		{
			isSliding = 0;
		}
	}
	
	/// <summary>
	/// Stage 2 lasts 0.7 - playerSliding * 0.07 seconds, e.g. 0.35 s at sliding 5, then the
	/// matching end animation plays.
	/// </summary>
	private IEnumerator SlidingDelay()
	{
		isSliding = 2;
		float delayTime = 0.7f - playerSliding * 0.07f;
		
		yield return new WaitForSeconds (delayTime);
		
		isSliding = 3;

		
		if(slidingLeft)	SetAnimation("sliding_stand_left_end", "SlidingDelay");
		else			SetAnimation("sliding_stand_right_end", "SlidingDelay");
	}
	
	/// <summary>
	/// During a skill-take stroke, pushes the player along z, +z for the top half and -z for the
	/// bottom, with the same decaying speed as a slide. The push ends when slidingSpeed reaches 0
	/// or the player passes playerMovingpositionZ.
	/// </summary>
	void SkillTakeMove()
	{
		if(animation.IsPlaying("smash_skill_take_forhand") || animation.IsPlaying("smash_skill_take_backhand"))
		{
			if(isUp)
			{
				if (transform.position.z >= playerMovingpositionZ)
				{
					slidingSpeed -= 0.003f * Time.deltaTime * 60;
					
					if(slidingSpeed < 0)	slidingSpeed = 0;
				
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + slidingSpeed * Time.deltaTime * 60);
				}
			}
			else
			{
				if (transform.position.z <= playerMovingpositionZ)
				{
					slidingSpeed -= 0.003f * Time.deltaTime * 60;
					
					if(slidingSpeed < 0)	slidingSpeed = 0;

					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + slidingSpeed * Time.deltaTime * 60 * -1);
				}
			}
		}
	}
	
	/// <summary>
	/// Plays the forehand stroke for smashName with its laket sound. Nomal splits by ball height, a
	/// flat stroke below y 2 and a jump stroke above. A null or unknown name plays nothing, and
	/// PlayerSmash then finds no stroke animation running.
	/// </summary>
	void SetSmashForhandAni()
	{
		switch(smashName)
			{
				case "Nomal":
					
					if(ballPlay.transform.position.y < 2)
					{
						LaketSoundCommand("nomal");
						
						SendMultiAnimation("smash_forhand");
						SetAnimation("smash_forhand", "SetSmashForhandAni");
					}
					else
					{
						LaketSoundCommand("lob");
						
						SendMultiAnimation("smash_jump_forhand");
						SetAnimation("smash_jump_forhand", "SetSmashForhandAni");
					}
					break;
					
				case "Lob":
					LaketSoundCommand("lob");
					
					SendMultiAnimation("smash_lob_forhand");
					SetAnimation("smash_lob_forhand", "SetSmashForhandAni");
					break;
					
				case "Bally":
					SendMultiAnimation("smash_bally_forhand");
					SetAnimation("smash_bally_forhand", "SetSmashForhandAni");
					break;
					
				case "Skill":

					SendMultiAnimation("smash_skill_forhand");
					SetAnimation("smash_skill_forhand", "SetSmashForhandAni");
					
					break;
					
				case "Skill Take":
					LaketSoundCommand("take");
					if(GameManager.isSound)
					{
						AudioSource.PlayClipAtPoint(audio_sliding, new Vector3(0, 0, 0), 0.7f);
					}
					
					SendMultiAnimation("smash_skill_take_forhand");
					SetAnimation("smash_skill_take_forhand", "SetSmashForhandAni");
					break;
				
				case "Skill Fail":
					LaketSoundCommand("take");
					if(GameManager.isSound)
					{
						AudioSource.PlayClipAtPoint(audio_sliding, new Vector3(0, 0, 0), 0.7f);
					}

					SendMultiAnimation("smash_skill_take_failure_forhand");
					SetAnimation("smash_skill_take_failure_forhand", "SetSmashForhandAni");
					break;
					
			}
	}
	
	/// <summary>
	/// Backhand counterpart of SetSmashForhandAni with the same shot names and height split.
	/// </summary>
	void SetSmashBackhandAni()
	{
		switch(smashName)
			{
				case "Nomal":
					
					if(ballPlay.transform.position.y < 2)
					{
						LaketSoundCommand("nomal");
						
						SendMultiAnimation("smash_backhand");
						SetAnimation("smash_backhand", "SetSmashBackhandAni");
					}
					else
					{
						LaketSoundCommand("lob");
						SendMultiAnimation("smash_jump_backhand");
						SetAnimation("smash_jump_backhand", "SetSmashBackhandAni");
					}
					break;
					
				case "Lob":
					LaketSoundCommand("lob");
					SendMultiAnimation("smash_lob_backhand");
					SetAnimation("smash_lob_backhand", "SetSmashBackhandAni");
					break;
				
				case "Bally":
					SendMultiAnimation("smash_bally_backhand");
					SetAnimation("smash_bally_backhand", "SetSmashBackhandAni");
					break;
					
				case "Skill":

					SendMultiAnimation("smash_skill_backhand");
					SetAnimation("smash_skill_backhand", "SetSmashBackhandAni");
					
					break;
					
				case "Skill Take":
					LaketSoundCommand("take");
					if(GameManager.isSound)
					{
						AudioSource.PlayClipAtPoint(audio_sliding, new Vector3(0, 0, 0), 0.7f);
					}

					SendMultiAnimation("smash_skill_take_backhand");
					SetAnimation("smash_skill_take_backhand", "SetSmashBackhandAni");
					break;
				
				case "Skill Fail":
					LaketSoundCommand("take");
					if(GameManager.isSound)
					{
						AudioSource.PlayClipAtPoint(audio_sliding, new Vector3(0, 0, 0), 0.7f);
					}

					SendMultiAnimation("smash_skill_take_failure_backhand");
					SetAnimation("smash_skill_take_failure_backhand", "SetSmashBackhandAni");
					break;
					
			}
	}
	
	/// <summary>
	/// Only the owning network copy broadcasts animations, so the remote copy can replay them.
	/// </summary>
	void SendMultiAnimation(string playName)
	{
		if(isMulti && isControl)	ma_Network.SendMessage("SetPlayerAnimation", playName);
	}
	
	/// <summary>
	/// Serve stand and serve walk animations cross-fade; all others start at once through Play.
	/// PlayerSmash relies on that to read the stroke back in the same frame.
	/// </summary>
	void SetAnimation(string playName, string sender)
	{
		switch(playName)
		{
			case "serve_stand" :
				AnimationPlay(playName, true);
				break;
				
			case "serve_move_right" :
				AnimationPlay(playName, true);
				break;
				
			case "serve_move_left" :
				AnimationPlay(playName, true);
				break;
				
			default :
				AnimationPlay(playName, false);
				break;
		}
	
	}
	
	void AnimationPlay(string playName, bool cross)
	{
		if(cross)	animation.CrossFade(playName);
		else		animation.Play(playName);
	}
	
	/// <summary>
	/// Only the server tells ballPoint its serve role and side.
	/// </summary>
	void BallPoint()
	{
		if(isServe)
		{
			ballPoint.SendMessage("Serve", isServe);
			ballPoint.SendMessage("PositionZ", isUp);
			ballPoint.SendMessage("PositionX", isLeft);
		}
	}
	
	/// <summary>
	/// Holds timeBreak for the given time. Overlapping calls each clear it when they finish.
	/// </summary>
	IEnumerator TimeDelayer(float delaytime)
	{
		timeBreak = true;
		
		yield return new WaitForSeconds (delaytime);
		
		timeBreak = false;
	}
	
	/// <summary>
	/// Serve timeline from the toss: 0.3 s opens the swing window; 1.0 s marks success (if
	/// playerSmash) and recolors the ball; 1.4 s ends success; 1.5 s closes the window.
	/// </summary>
	IEnumerator ServeSmashTime()
	{
		yield return new WaitForSeconds (0.3f);
		
		isTimeOver = true;
		
		Debug.Log ("Serve True");
		
		yield return new WaitForSeconds (0.7f);
		
		if(playerSmash)
		{
			serveSucess = true;
		}
		ball.SendMessage("BallColorChange", serveSucess);
		
		Debug.Log ("ServeSucess");
		
		yield return new WaitForSeconds (0.4f);
		
		serveSucess = false; 
		ball.SendMessage("BallColorChange", serveSucess);
		
		Debug.Log ("ServeFaild");
		
		yield return new WaitForSeconds (0.1f);
		
		isTimeOver = false;	
		
		Debug.Log ("Serve false");
	}
	
	/// <summary>
	/// ballDirection is 1 when the ball is moving further toward the side of x it is already on
	/// (both negative or both positive), else -1.
	/// </summary>
	void BallMoving()
	{
		if (ballPlay.transform.position.x < 0 && ballMoving.moveX < 0)
		{
			ballDirection = 1;
		}
		else if (ballPlay.transform.position.x > 0 && ballMoving.moveX > 0)
		{
			ballDirection = 1;
		}
		else
		{
			ballDirection = -1;
		}
	}
	
	/// <summary>
	/// Linear guess of the ball ahead. E.g. z 3 with moveZ 0.5 gives 3 + 0.5 * 2 * 5 = 8.
	/// </summary>
	void BallMovePointCaculate()
	{
		ballPowerX = ballPlay.transform.position.x + ballMoving.moveX * ballSpeed;
		ballPowerY = ballPlay.transform.position.y;
		ballPowerZ = ballPlay.transform.position.z + ballMoving.moveZ * ballSpeed * 5;
	}
	
	/// <summary>
	/// Prediction for the AI, called by message. It adds an integer depth offset: 5..9 after a
	/// skill or jump stroke by the opponent, -2..-1 after a volley, 3..9 otherwise. The absolute
	/// value puts the result on positive z, e.g. -4 + 6 = 10. A lob also starts LobFallowDelay.
	/// </summary>
	void BallFallArea()
	{
		float range;
		
		if(BallControl.smashName == "Skill" || otherPlayer.animation.IsPlaying("smash_jump_backhand") || otherPlayer.animation.IsPlaying("smash_jump_forhand"))
			range = Random.Range(5, 10);
		else if(BallControl.smashName == "Bally")
			range = Random.Range(-2, 0);	
		else
			range = Random.Range(3, 10);
		
		BallMoving();
		BallMovePointCaculate();
		
		ballPositionX = ballPowerX * ballDirection * ballPowerY;
		
		ballPowerZ = System.Math.Abs(ballPowerZ) + range;
		
		if(BallControl.smashName == "Lob") StartCoroutine(LobFallowDelay());
		
		Debug.Log ("(" + name + ") 볼 낙하 예측 포지션 = (" + ballPowerX + ", " + ballPowerY + ", " + ballPowerZ + ")");
	}
	
	void Pause(bool stop)
	{
		isPause = stop;
	}
	
	/// <summary>
	/// On a lob, holds the target at the player's own depth, then after 0.3 s up to 1 - level * 0.1
	/// (at least 0.1; 0.7 at level 3) sends it back to z 16 or 17.
	/// </summary>
	IEnumerator LobFallowDelay()
	{
		ballPowerZ = transform.position.z;
		
		float timeCountMax = 1f - playerLevel * 0.1f;
		if(timeCountMax < 0.1f)	timeCountMax = 0.1f;
		
		float timeCount = Random.Range(0.3f, timeCountMax);
		
		yield return new WaitForSeconds (timeCount);
		ballPowerZ = Random.Range(16,18);
	}
	
	/// <summary>
	/// Result animation with the laket hidden and the skill emptied. Passing 1 makes Update chain
	/// into animation 2 when the first ends.
	/// </summary>
	void Winner(int count)
	{
		gameSetAni = count;
		playerResult = "Winner";
		laket.gameObject.SetActive(false);
		switch(gameSetAni)
		{
			case 1 :
				SetAnimation("win_ani_01", "Winner");
				break;
			
			case 2 :
				SetAnimation("win_ani_02", "Winner");
				break;
		}
		
		if (!isUp) transform.eulerAngles = new Vector3(0, 0, 0);
		else transform.eulerAngles = new Vector3(0, 180f, 0);
		
		Debug.Log ("(" + name + ") Winner Ani");
		
		skillSmash = false;
		skillCount = 0;
	}
	
	/// <summary>
	/// Loser counterpart of Winner with the same chaining through gameSetAni.
	/// </summary>
	void Loser(int count)
	{
		gameSetAni = count;
		playerResult = "Loser";
		laket.gameObject.SetActive(false);
		switch(gameSetAni)
		{
			case 1 :
				SetAnimation("lose_ani_01", "Loser");
				break;
			
			case 2 :
				SetAnimation("lose_ani_02", "Loser");
				break;
		}
		
		if (!isUp) transform.eulerAngles = new Vector3(0, 0, 0);
		else transform.eulerAngles = new Vector3(0, 180f, 0);
		
		Debug.Log ("(" + name + ") Loser Ani");
		skillSmash = false;
		skillCount = 0;
	}
	
	void GameSet()
	{
		isGameset = true;
	}
	
	/// <summary>
	/// Spawns walk dust every 0.24 s, turned by the walk direction and removed after 0.55 s. During
	/// a slide, after a 0.1 s wait, it spawns a slide mark about every 3/50 s for about 0.3 s.
	/// Standing resets both timers.
	/// </summary>
	void PlayerEffect()
	{
		if(animation.IsPlaying("move_left") || animation.IsPlaying("move_right") || animation.IsPlaying("move_back") || animation.IsPlaying("move_front"))
		{
			if(effectCount == 0)
			{
				GameObject move_effect_obj = Instantiate(move_effect_prefab) as GameObject;
				
				move_effect_obj.transform.position = new Vector3(transform.position.x, 0.1f, transform.position.z);
				if(animation.IsPlaying("move_left"))	move_effect_obj.transform.eulerAngles = new Vector3(0, 90, 90);
				if(animation.IsPlaying("move_right"))	move_effect_obj.transform.eulerAngles = new Vector3(0, -90, 90);
				if(animation.IsPlaying("move_back"))	move_effect_obj.transform.eulerAngles = new Vector3(0, -90, 90);
				if(animation.IsPlaying("move_front"))	move_effect_obj.transform.eulerAngles = new Vector3(0, 90, 90);
				
				Destroy(move_effect_obj, 0.55f);
			}
			
			effectStart = 0;
			
			effectCount = effectCount + Time.deltaTime * 50;
			
			if(effectCount > 12)	effectCount = 0;
		}
		
		if(animation.IsPlaying("sliding_stand_left_start") || animation.IsPlaying("sliding_stand_right_start"))
		{
			if(effectStart == 0)
			{
				effectCount = 0;
				StartCoroutine(EffectDelayer(0.1f, true));
			}
			
			if(effectStart == 2)
			{
				if(effectCount == 0)
				{
					StartCoroutine(EffectDelayer(0.3f, false));
					GameObject sliding_effect_obj = Instantiate(sliding_effect_prefab) as GameObject;

					if(animation.IsPlaying("sliding_stand_left_start"))
					{
						if(!isUp)
						{
							sliding_effect_obj.transform.position = new Vector3(transform.position.x - 1.5f, 0.1f, transform.position.z - 0.5f);
							sliding_effect_obj.transform.eulerAngles = new Vector3(0, 90, 90);
						}
						else
						{
							sliding_effect_obj.transform.position = new Vector3(transform.position.x + 1.5f, 0.1f, transform.position.z - 0.5f);
							sliding_effect_obj.transform.eulerAngles = new Vector3(0, -90, 90);
						}
					}
					if(animation.IsPlaying("sliding_stand_right_start"))
					{
						if(!isUp)
						{
							sliding_effect_obj.transform.position = new Vector3(transform.position.x + 1.5f, 0.1f, transform.position.z - 0.5f);
							sliding_effect_obj.transform.eulerAngles = new Vector3(0, -90, 90);
						}
						else
						{
							sliding_effect_obj.transform.position = new Vector3(transform.position.x - 1.5f, 0.1f, transform.position.z - 0.5f);
							sliding_effect_obj.transform.eulerAngles = new Vector3(0, 90, 90);
						}
					}
					
					Destroy(sliding_effect_obj, 0.55f);
				}
				
				effectCount = effectCount + Time.deltaTime * 50;
				
				if(effectCount > 3)	effectCount = 0;
			}
		}
		
		if(animation.IsPlaying("stand"))
		{
			effectCount = 0;
			effectStart = 0;
		}
	}
	
	/// <summary>
	/// Effect stage steps: contine=true goes 1 → 2 after the wait; false sets 2 and then 3, which
	/// ends the slide marks.
	/// </summary>
	IEnumerator EffectDelayer(float delaytime, bool contine)
	{
		if(contine) effectStart = 1;
		else		effectStart = 2;
		
		yield return new WaitForSeconds (delaytime);
		
		if(contine)	effectStart = 2;
		else		effectStart = 3;
	}
	
	/// <summary>
	/// One hit adds one charge while uncharged. E.g. with a max of 10 the 10th hit charges it, caps
	/// the count and tells the game manager.
	/// </summary>
	void SkillGuage()
	{
		if(!skillSmash) skillCount ++;
		if(skillCount >= skillCountMax && !skillSmash)
		{
			skillCount = skillCountMax;
			skillSmash = true;
			if(isAI)	Debug.LogError ("AI 스킬 충전 완료!");
			gameManager.SendMessage("SkillON", playerName);
		}
	}
	
	/// <summary>
	/// Full half-court bounds for this player, x ±12, and an end to the serve-return rule.
	/// </summary>
	void FullMove()
	{
		serveTime = false;
		
		if (isUp)
		{
			moveVerticalMin = 2f;
			moveVerticalMax = 18f;
		}
		else
		{
			moveVerticalMin = -16f;
			moveVerticalMax = -1f;
		}
		
		movehorizontalMin = -12f;
		moveHorizontalMax = 12f;
		
		Debug.Log ("(" + playerName + ") isUp : " + isUp);
		Debug.Log ("이동 구역 전체 : (" + playerName + ") " + moveVerticalMin + " / " + moveVerticalMax);
	}
	
	/// <summary>
	/// Button entry used by the AI serve and other callers. It works like the keyboard shot keys
	/// but broadcasts nothing, and spends a skill charge on "Skill".
	/// </summary>
	void ButtonClick(string btName)
	{
		smashName = btName;
		
		if(smashName == "Skill")	skillSmash = false;
    		
		if(!isAuto || isServe || !isPlay)
		{
			PlayerActionKey();
		}
		else
		{
			Debug.Log ("자동 이동 확인");
			if (Vector3.Distance(ballPlay.transform.position, transform.position) <= autoRange)
			{
				isAutoMove = true;
			}
			else
			{
				PlayerActionKey();
			}
			Debug.Log ("자동 이동 : " + isAutoMove);
		}
	}
	
	/// <summary>
	/// Stick entry: w and h go straight into dir1/dir2, negated for 2P like the keyboard axes.
	/// </summary>
	public void StickMove(float w, float h)
	{
		dir1 = w;
		if(playerName == "2P") dir1 = dir1 * -1;
		dir2 = h;
		if(playerName == "2P") dir2 = dir2 * -1;
	}
	
	/// <summary>
	/// Allows one point reaction per point: PlayerReset sets it and PlayerMove clears it when a
	/// reaction plays.
	/// </summary>
	private bool one_Sig;
	/// <summary>
	/// Quantizes dir1/dir2 into angleNumber with a 0.25 dead zone per axis. E.g. dir1 0.6 and dir2
	/// -0.1 give 3 (right), and 0.6 with 0.6 gives 2. isMoving is true for every nonzero code.
	/// </summary>
	void MoveAngle()
	{
		float deadRange = 0.25f;
		//중앙
		if(dir1 <= deadRange && dir1 >= -deadRange && dir2 <= deadRange && dir2 >= -deadRange)
		{
			angleNumber = 0;
		}
		//상
		else if(dir1 <= deadRange && dir1 >= -deadRange && dir2 > deadRange)
		{
			angleNumber = 1;
		}
		//우, 상
		else if(dir1 > deadRange && dir2 > deadRange)
		{
			angleNumber = 2;
		}
		//우
		else if(dir1 > deadRange && dir2 <= deadRange && dir2 >= -deadRange)
		{
			angleNumber = 3;
		}
		//우, 하
		else if(dir1 > deadRange && dir2 < -deadRange)
		{
			angleNumber = 4;
		}
		//하
		else if(dir1 <= deadRange && dir1 >= -deadRange && dir2 < -deadRange)
		{
			angleNumber = 5;
		}
		//좌, 하
		else if(dir1 < -deadRange && dir2 < -deadRange)
		{
			angleNumber = 6;
		}
		//좌
		else if(dir1 < -deadRange && dir2 <= deadRange && dir2 >= -deadRange)
		{
			angleNumber = 7;
		}
		//좌, 상
		else if(dir1 < -deadRange && dir2 > deadRange)
		{
			angleNumber = 8;
		}

        if (angleNumber != 0)
        {
            isMoving = true;
		}
        else
        {
            isMoving = false;
        }
	}
	
	/// <summary>
	/// Laket sounds honor the game's sound setting.
	/// </summary>
	void LaketSoundCommand(string soundName)
	{
		if(GameManager.isSound)
		{
			laket.SendMessage("AudioPlay", soundName);
		}
	}
	
	/// <summary>
	/// Copies the stats for 1P from the p1 values; any other playerName gets the p2 values.
	/// </summary>
	void SetStatus()
	{
		
		if(playerName == "1P")
		{
			playerServePower = GameManager.p1_Serve;
			playerPower = GameManager.p1_Power;
			playerSliding = GameManager.p1_Sliding;
			playerSpeed = GameManager.p1_Speed;
			playerLevel = GameManager.p1_Level;
			playerStamina = GameManager.p1_Stamina;
		}
		else
		{
			playerServePower = GameManager.p2_Serve;
			playerPower = GameManager.p2_Power;
			playerSliding = GameManager.p2_Sliding;
			playerSpeed = GameManager.p2_Speed;
			playerLevel = GameManager.p2_Level;
			playerStamina = GameManager.p2_Stamina;
		}
	}
	
	void SetSpeed(int speed)
	{
		playerSpeed = speed;
	}
	
	/// <summary>
	/// Takes effect on the next ChangePlayerSpeed call, e.g. after the next hit or serve.
	/// </summary>
	void SpeedUp()
	{
		playerSpeed = playerSpeed * 1.5f;
		Debug.LogError ("AI 이동 속도 증가!!!");
	}
	
	/// <summary>
	/// Enables Update's control logic. Beginner smash range also turns on the auto-approach.
	/// </summary>
	void LoadingComplete()
	{
		Debug.LogError ("로딩 완료!! - " + name);
		
		if(GameManager.smashRange == "Beginner")
			isAuto = true;
		
		isLoadingComplete = true;
	}
	
	/// <summary>
	/// Network inputs for the remote copy.
	/// </summary>
	void MovingDir1(float moveDir1)
	{
		dir1 = moveDir1;
	}
	
	void MovingDir2(float moveDir2)
	{
		dir2 = moveDir2;
	}
	
	/// <summary>
	/// Remote copy placement from the owner's broadcast.
	/// </summary>
	void SetPlayerPosition(Vector3 otherPosition)
	{
		nextPosition = otherPosition;
		transform.position = nextPosition;
	}
	
	void SetPlayerRotation(Vector3 ohterRotation)
	{
		transform.eulerAngles = ohterRotation;
	}
	
	void SetIsMoving(bool moving)
	{
		isMoving = moving;
	}
	
	void SetisPlay()
	{
		isPlay = true;
	}
	
	void SetAngle(int number)
	{
		angleNumber = number;
	}
}
