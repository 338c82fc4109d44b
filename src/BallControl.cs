/*
 * Drives each racket hit of the tennis ball. Other objects send it messages to pick the serving
 * player, show the serve animation ball, choose a target point and a racket point, and then call
 * PlayerSmash with the shot type held in the static smashName. PlayerSmash sets power offsets for
 * that type and starts Delayer, which calls SmashBall after a short wait. SmashBall moves the play
 * ball onto the racket and works out an x, y, z step toward the target. It then bends that step by
 * shot type, plays the matching effect and sound, and sends the step to the play ball as
 * SmashPower. The target (ballPoint) and racket point (laketPoint) must be set by the earlier
 * messages before SmashBall runs.
 */
using UnityEngine;
using System.Collections;

public class BallControl : MonoBehaviour
{
	public GameObject Player1;
	public GameObject Player2;
	public GameObject smashPlayer;
	private GameObject serveHand;
	private GameObject laketPoint;
	private GameObject ball_serve;
	private GameObject ball_play;
	private GameObject ball_ani;
	private GameObject ballPoint;
	private GameObject ballPointCenter;
	private GameObject gameManager;
	/// <summary>
	/// Divisor that turns a distance in world units into a per-frame step; an x gap of 5 gives 5 /
	/// 50 = 0.1 before randomness.
	/// </summary>
	private float moveSpeedDecel = 50f;

	private float moveX;
	private float moveY;
	private float moveZ;
	private float powerX;
	private float powerZ;
	private float moveDirectionX;
	private float moveDirectionZ;
	private float ballPos;
	private float ballPoi;
	/// <summary>
	/// Extra z push and y lift, set by NETSMash to between 0.2 and 0.3; SmashBall applies it once
	/// and then sets it back to zero.
	/// </summary>
	private float netPower;
	
	private bool isServe;
	/// <summary>
	/// While true, Update pins the play ball to the racket point every frame; Delayer sets and
	/// clears it.
	/// </summary>
	private bool isTake;
	private bool isMiss;

	public static string smashName;//스매시 종류
	public static string smashPlayerName;//스매시 타입
	public static string playerName;
	private string effectLoadPath = "Prefab/GamePlay/Effect/";
	
	private GameObject effect_smash_low_prefab;		//스매시 이펙트_패치본
	private GameObject effect_smash_jump_prefab;		//스매시 이펙트_패치본
	private GameObject effectSmash;					//스매시 이펙트
	private GameObject effect_crash_prefab;			//스매시 이펙트_패치본
	
	private float nomalPower;							//꺽기 스매시 힘
	private float servePower;
	/// <summary>
	/// With these maxima a gauge value p gives nomalPower = 0.1 - 0.01 × p and servePower = 0.05 -
	/// 0.005 × p, so p = 10 removes the z reduction entirely and p = 0 takes off the full 0.1 or
	/// 0.05.
	/// </summary>
	private float playerPowerMax = 0.1f;			//파워게이지 최대 값
	private float servePowerMax = 0.05f;
	
	private AudioClip audio_ballSmash_Middle; 			//스매시 종류별 사운드
	private AudioClip audio_ballSmash_High;
	private AudioClip audio_ballSmash_Lob;
	private AudioClip audio_ballSmash_Bally;
	
	private bool isMulti;		//멀티플레이 모드 여부
	private GameObject ma_Network;		//네트워크 매니저 받아오기
	
	public bool isTuto;		//튜토리얼 여부

	/// <summary>
	/// Waits timeCount seconds, then a further 0.133 seconds if isTake is still true, before it
	/// clears isTake and calls SmashBall; for Lob/Take the hit lands 0.133 + 0.133 = 0.266 seconds
	/// after PlayerSmash, with the ball held on the racket throughout.
	/// </summary>
	IEnumerator Delayer(float timeCount, bool hold)
	{
		isTake = hold;
		yield return new WaitForSeconds(timeCount);
		if(isTake)
		{
			yield return new WaitForSeconds(0.133f);
		}
		isTake = false;
		
		SmashBall();
	}
	
	/// <summary>
	/// Finds scene objects by fixed names and loads effect prefabs and sound clips from Resources;
	/// the fields filled here are used later without another lookup.
	/// </summary>
	void Awake()
	{
		isTuto = false;
		ball_serve = GameObject.Find("4_ball_serve");
		ball_ani = GameObject.Find("4_ball_serve/ball_D");
		ball_play = GameObject.Find("3_ball_play");
		ballPointCenter = GameObject.Find("ball_point_0");
		gameManager = GameObject.Find("0_game_manager");
		//이펙트 대체
		effect_smash_low_prefab = (GameObject)Resources.Load(effectLoadPath + "effect_smash_low");
		effect_smash_jump_prefab = (GameObject)Resources.Load(effectLoadPath + "effect_smash_jump");
		effect_crash_prefab = (GameObject)Resources.Load(effectLoadPath + "effect_skill");
		
		//사운드 로딩
		audio_ballSmash_High = (AudioClip)Resources.Load("Sound/GamePlay/ball_smash_high");
		audio_ballSmash_Middle = (AudioClip)Resources.Load("Sound/GamePlay/ball_smash_middle");
		audio_ballSmash_Lob = (AudioClip)Resources.Load("Sound/GamePlay/ball_smash_lob");
		audio_ballSmash_Bally = (AudioClip)Resources.Load("Sound/GamePlay/ball_smash_bally");
	}

	/// <summary>
	/// Once set, SmashBall also forwards the racket position to ma_Network, so SetNetworkManager
	/// has to have supplied it by then.
	/// </summary>
	void SetMulti(){
		isMulti = true;
		Debug.Log("BallControl 멀티플레이 셋팅 : " + isMulti);
	}
	void SetNetworkManager(GameObject manager){
		ma_Network = manager;
	}

	/// <summary>
	/// Any string other than "1P" or "2P" leaves smashPlayer as it was; the serve hand is then
	/// found along a fixed bone path under that player's name.
	/// </summary>
	void SetServePlayer(string player)
	{
		switch (player)
		{
		case "1P": smashPlayer = Player1;
			break;
		case "2P": smashPlayer = Player2;
			break;
		}

		Debug.Log("(BallControl) 서브할 플레이어 : " + smashPlayer);

		serveHand = GameObject.Find(smashPlayer.name + "/player_D/player/player Pelvis/player Spine/player Spine1/player Neck/player L Clavicle/player L UpperArm/player L Forearm/player L Hand/player L Finger1");
	}

	void ServeStart()
	{//서브시 서브 여부, 서브 미스 여부, 서브 목표 포인터 찾기, 공을 멈춘 상태로 만들어 준다
		// isServe stays true until the end of SmashBall, where it selects the serve upward-speed
		// band, the 0.2 lift above the racket and the 0.8 trim on x.
		isServe = true;
		isMiss = false;
		ballPoint = GameObject.Find("4_ball_point_0");

		GameObject.Find("3_ball_play").SendMessage("Reset");
	}

	void ServeBounce(bool isMove)
	{//서브를 넣고, 서브 인지 여부를 활성화
		// With false, the animated serve ball is shown in white and started from the player's
		// position and facing, while the play ball is hidden; with true, the two swap and the play
		// ball appears 0.1 below the serve hand.
		if(!isMove)
		{
			ball_serve.SetActive(true);
			ball_play.renderer.enabled = false;
			GameObject.Find("4_ball_serve/ball_D/Tennis_ball").renderer.material.color = Color.white;
			ball_ani.animation.Play("ball_serve_ready");
			ball_serve.transform.position = smashPlayer.transform.position;
			ball_serve.transform.eulerAngles = smashPlayer.transform.eulerAngles;
		}
		else
		{//위치 이동 힘 공작용
			ball_serve.gameObject.SetActive(false);		//공 안보이기
			ball_play.renderer.enabled = true;
			ball_play.transform.position = new Vector3(serveHand.transform.position.x, serveHand.transform.position.y - 0.1f, serveHand.transform.position.z);
		}
	}

	void ServeUp()
	{
		ball_serve.SetActive(true);
		ball_play.renderer.enabled = false;
		ball_serve.transform.position = smashPlayer.transform.position;
		ball_serve.transform.eulerAngles = smashPlayer.transform.eulerAngles;
		ball_ani.animation.CrossFade("ball_serve_up");
	}

	void PlayerSmash(float playerPower)
	{//플레이어 스매시 파워 + 스매시 종류에 따라 파워를 변경한다
		// Each case sets the amounts SmashBall will add to or subtract from the z step, plus the
		// delay before the hit; only Lob/Take and SmashFail hold the ball on the racket. Nomal,
		// Jump, Sliding and Serve leave netPower as it is, so a value from NETSMash still applies
		// to them. An unlisted name starts no coroutine, so no hit follows.
		switch (smashName)
		{
		case "Nomal":
			// Example: a gauge of 4 gives 0.1 - 0.01 × 4 = 0.06 taken off the z step.
			nomalPower = playerPowerMax - playerPowerMax / 10 * playerPower;
			servePower = 0f;
			StartCoroutine(Delayer(0.133f, false));
			break;
		case "Jump":
			servePower = 0f;
			nomalPower = playerPowerMax - playerPowerMax / 10 * playerPower;
			StartCoroutine(Delayer(0.266f, false));
			break;
		case "Lob/Nomal":
			netPower = 0f;
			servePower = 0f;
			nomalPower = 0.03f;
			StartCoroutine(Delayer(0.266f, false));
			break;
		case "Lob/Take":
			netPower = 0f;
			servePower = 0f;
			nomalPower = 0.03f;
			StartCoroutine(Delayer(0.133f, true));
			break;
		case "Bally":
			netPower = 0f;
			servePower = 0f;
			nomalPower = 0f;
			StartCoroutine(Delayer(0.133f, false));
			break;
		case "Sliding":
			nomalPower = 0.07f;
			servePower = 0f;
			StartCoroutine(Delayer(0.133f, false));
			break;
		case "Skill":
			netPower = 0f;
			nomalPower = playerPowerMax - playerPowerMax / 10 * playerPower;
			servePower = 0f;
			StartCoroutine(Delayer(0.3f, false));
			break;
		case "Serve":
			nomalPower = 0f;
			servePower = servePowerMax - servePowerMax / 10 * playerPower;
			StartCoroutine(Delayer(0.166f, false));
			break;
			
		case "SmashFail":
			netPower = 0f;
			nomalPower = 0f;
			servePower = 0f;
			StartCoroutine(Delayer(0.133f, true));
			break;
		}
		
		
		// The rename comes after the delay has been chosen, so the shot switch in SmashBall and
		// the effect switch only need one "Lob" case.
		if(smashName == "Lob/Nomal" || smashName == "Lob/Take")
		{
			smashName = "Lob";
		}
	}

	void NETSMash(bool net)
	{
		if(net)
		{
			netPower = Random.Range(0.2f,0.3f);
		}
	}


	void ServeSmashFailure()
	{//서브 미스 체크 후 서브 미스 + 다시 서브로 복구 + 포인트 상황 보기
		ball_play.renderer.enabled = true;
		// The play ball takes over where the animated ball is, and EndPlay makes the next ground
		// contact report ServeFailure.
		ball_play.transform.position = GameObject.Find("4_ball_serve/ball_D/Tennis_ball").transform.position;
		ball_serve.SetActive(false);
		ball_play.SendMessage("GamePlay", true);
		ball_play.SendMessage("EndPlay");
	}

	void BallColorChange(bool red)
	{//서브 종류에 따른 공 색 + 스매시 버튼을 누르기 전 공은 흰색으로
		if (red)
		{
			if (GameObject.Find("4_ball_serve/ball_D/Tennis_ball"))
			{
				GameObject.Find("4_ball_serve/ball_D/Tennis_ball").renderer.material.color = Color.red;
			}
		}
		else
		{
			if (GameObject.Find("4_ball_serve/ball_D/Tennis_ball"))
			{
				GameObject.Find("4_ball_serve/ball_D/Tennis_ball").renderer.material.color = Color.white;
			}
		}
	}

	/// <summary>
	/// Maps the nine direction codes to three targets: 0, 1 and 5 to ball_point_0; 2, 3 and 4 to
	/// ball_point_3; 6, 7 and 8 to ball_point_7. Any other code keeps the previous target.
	/// </summary>
	void PlayerDirection(int direction)
	{
		switch (direction)
		{
		case 0: 
			ballPoint = GameObject.Find("ball_point_0");
			break;
		case 1: 
			ballPoint = GameObject.Find("ball_point_0");
			break;
		case 2: 
			ballPoint = GameObject.Find("ball_point_3");
			break;
		case 3: 
			ballPoint = GameObject.Find("ball_point_3");
			break;
		case 4: 
			ballPoint = GameObject.Find("ball_point_3");
			break;
		case 5: 
			ballPoint = GameObject.Find("ball_point_0");
			break;
		case 6: 
			ballPoint = GameObject.Find("ball_point_7");
			break;
		case 7: 
			ballPoint = GameObject.Find("ball_point_7");
			break;
		case 8: 
			ballPoint = GameObject.Find("ball_point_7");
			break;
		}
	}

	void LaketName(string laketName)
	{
		laketPoint = GameObject.Find(laketName + "/laket_point");
		Debug.Log("라켓 포인트 : " + laketName + "/" + laketPoint.name);
	}
	/// <summary>
	/// Ground strokes start exactly at the racket point, while serves and Skill shots start 0.2
	/// higher.
	/// </summary>
	void SetBallLaketPosition(Vector3 laketPosition){
		if(!isServe && smashName != "Skill"){
			ball_play.transform.position = laketPosition;
		}
		else if(isServe){
			ball_play.transform.position = new Vector3(laketPosition.x, laketPosition.y+0.2f, laketPosition.z);
		}
		else if(isServe || smashName == "Skill"){
			ball_play.transform.position = new Vector3(laketPosition.x, laketPosition.y+0.2f, laketPosition.z);
		}
	}

	void SmashBall()
	{//라켓과 공이 붙어 있을때
		
		if (GameObject.Find("4_ball_serve/ball_D/Tennis_ball"))
		{
			GameObject.Find("4_ball_serve/ball_D/Tennis_ball").renderer.material.color = Color.white;
		}
		
		ball_serve.gameObject.SetActive(false);
		ball_play.renderer.enabled = true;

		Vector3 laketPosition = laketPoint.transform.position;
		SetBallLaketPosition(laketPosition);
		if(isMulti){
			ma_Network.SendMessage("SetBallLaketPosition", laketPosition);
		}

		// Jump and Skill shots snap the target to the middle point of its three-point group, the
		// same grouping PlayerDirection uses.
		if(smashName == "Jump" || smashName == "Skill")
		{
			if(ballPoint.name == "ball_point_0" || ballPoint.name == "ball_point_1" || ballPoint.name == "ball_point_5")
			{
				ballPoint = GameObject.Find("ball_point_0");
			}
			if(ballPoint.name == "ball_point_2" || ballPoint.name == "ball_point_3" || ballPoint.name == "ball_point_4")
			{
				ballPoint = GameObject.Find("ball_point_3");
			}
			if(ballPoint.name == "ball_point_6" || ballPoint.name == "ball_point_7" || ballPoint.name == "ball_point_8")
			{
				ballPoint = GameObject.Find("ball_point_7");
			}
		}
		
		//목표 지점 방향설정(1 or -1)
		if (ball_play.transform.position.x >= ballPoint.transform.position.x)
		{
			// An equal x still counts as -1, so the sign is always set; a zero gap then yields no
			// x speed apart from the random term.
			moveDirectionX = -1;
		}
		else if (ball_play.transform.position.x < ballPoint.transform.position.x)
		{
			moveDirectionX = 1;
		}
		
		if (ball_play.transform.position.z >= ballPoint.transform.position.z)
		{
			moveDirectionZ = -1;
		}
		else if (ball_play.transform.position.z < ballPoint.transform.position.z)
		{
			moveDirectionZ = 1;
		}
		
		//플레이어 파워, 스매시 종류 체크
		ballPos = ball_play.transform.position.x;
		ballPoi = ballPoint.transform.position.x;
		
		// Taken together, the three branches give the plain distance |ball x - target x|: ball x
		// -2 and target 3 fall in the mixed-sign branch as 2 + 3 = 5, and -4 and -1 give 4 - 1 =
		// 3.
		if (ballPos < 0 && ballPoi < 0)
		{
			Debug.Log("공 X축 방향 1번");
			ballPos = System.Math.Abs(ballPos);
			ballPoi = System.Math.Abs(ballPoi);
			
			if (ballPos > ballPoi)
			{
				powerX = ballPos - ballPoi;
			}
			else
			{
				powerX = ballPoi - ballPos;
			}
		}
		else if (ballPos > 0 && ballPoi > 0)
		{
			Debug.Log("공 X축 방향 2번");
			if (ballPos > ballPoi)
			{
				powerX = ballPos - ballPoi;
			}
			else
			{
				powerX = ballPoi - ballPos;
			}
		}
		else
		{
			Debug.Log("공 X축 방향 3번");

			ballPos = System.Math.Abs(ballPos);
			ballPoi = System.Math.Abs(ballPoi);

			powerX = ballPos + ballPoi;
		}
		
		if (!isTuto)
		{
			// Outside the tutorial each shot gets up to ±0.03 of random x; the tutorial takes a
			// fixed 0.015 off instead, so a gap of 5 gives 0.1 ± 0.03 or 0.085, times the sign.
			moveX = (powerX / moveSpeedDecel + Random.Range(-0.03f, 0.03f)) * moveDirectionX;
		}
		else
		{
			moveX = (powerX/moveSpeedDecel - 0.015f) * moveDirectionX;
		}
		
		ballPos = ball_play.transform.position.z;
		if (ballPos < 0)	ballPos = System.Math.Abs(ballPos);
		ballPoi = ballPoint.transform.position.z;
		if (ballPoi < 0)	ballPoi = System.Math.Abs(ballPoi);
		
		// Here z is |ball z| + |target z|, the full distance when the two lie on opposite sides of
		// z = 0; for z -12 and 10 this gives 22 / 50 = 0.44.
		powerZ = (ballPos + ballPoi) / moveSpeedDecel;
		
		// Example: 0.44 with no net power, a gauge of 4 (0.06 off) and no serve gives 0.38 times
		// the z sign.
		moveZ = (powerZ + netPower - nomalPower - servePower)*moveDirectionZ;
		// moveY is negative because BallMove subtracts it from the height, so these bands launch
		// the ball upward; adding netPower / 6, about 0.033 to 0.05, flattens the arc.
		if(isServe)
		{
			moveY = Random.Range(-0.06f, -0.08f);
		}
		else
		{
			moveY = Random.Range(-0.095f, -0.11f);
		}
		moveY += netPower/6;
		
		Debug.LogError("스매시 종류 : " + smashName);
		
		// Jump, Lob and Skill rebuild z from powerZ alone, which drops the gauge and net terms.
		// SmashFail sends the ball back at twice the z step, and the default case covers Nomal,
		// Sliding and Serve.
		switch(smashName)
		{
		case "Jump":
			moveZ = powerZ * 1.6f * moveDirectionZ;
			moveY = 0f;
			break;
		case "Lob":
			moveX /= 1.7f;
			moveY *= 2.6f;
			moveZ = powerZ * 0.55f * moveDirectionZ;
			break;
		case "Bally":
			moveZ *= 0.7f;
			moveY *= 1.2f;
			break;
		case "Skill":
			moveX *= 1.5f;
			moveZ = powerZ * 2f * moveDirectionZ;
			moveY *= 0.35f;
			break;
		case "SmashFail":
			moveZ = powerZ * 2f * -moveDirectionZ;
			break;
		default : moveZ *= 0.88f;
				  moveY *= 1.2f;
				  break;
		}
		SmashEffectNSound(smashName);
		// isServe is cleared only after the 2P check and the Serve message below have read it.
		if (isServe)
		{
			moveX *= 0.8f;
		}
		// Outside multiplayer, returns by 2P get a further 0.8 on x, so 0.1 becomes 0.08.
		if(GameManager.beforeMenu != "Multi"){
			if(smashPlayerName == "2P" && !isServe){
				Debug.LogError("꺽기 제한");
				moveX *= 0.8f;
			}
		}
		Debug.Log("isMulti = " + isMulti);

		ball_play.SendMessage("Pause", false);
		ball_play.SendMessage("GamePlay", true);
		Vector3 ballPower = new Vector3(moveX, moveY, moveZ);
		//공에 파워 전달
		Debug.Log("일반 게임 스매시");
		ball_play.SendMessage("SmashPower", ballPower);
		netPower = 0f;
		
		// A failed smash still moves the ball, but skips the hitter handover and the turn change.
		if (smashName != "SmashFail")
		{
			ball_play.SendMessage("SetPlayer", smashPlayer);
			Player2.SendMessage("BallFallArea");
			ballPointCenter.SendMessage("PlayerChange");
			gameManager.SendMessage("PlayerChange");
			ballPointCenter.SendMessage("Serve", isServe);
		}
		isServe = false;
	}
	
	void SmashEffectNSound(string smashKind)
	{//플레이어 행동에 따른 파티클 생성 + 사운드 재생
		// The emission colour is set on the shared material, so every renderer using it turns red
		// for Skill and blue for other shots.
		if(smashName == "Skill")
		{
			GameObject.Find("tennis_ball_trajectory").renderer.sharedMaterial.SetColor("_Emission", new Color(1, 0, 0));
		}
		else{
			GameObject.Find("tennis_ball_trajectory").renderer.sharedMaterial.SetColor("_Emission", new Color(0, 162/255f, 1));
		}
		// Only Skill flags the play ball as a skill shot; effects spawn at the ball and are
		// destroyed after 0.5 to 0.6 seconds, and sounds play only while GameManager.isSound is
		// on.
		switch (smashKind)
		{			
		case "Serve":
			ball_play.SendMessage("UseSkill", false);
			effectSmash = (GameObject) Instantiate(effect_smash_low_prefab);
			effectSmash.transform.position = ball_play.transform.position;
			Destroy(effectSmash, 0.5f);
			if(GameManager.isSound){
				AudioSource.PlayClipAtPoint(audio_ballSmash_Middle, new Vector3(0,0,0));
			}
			break;
			
		case "Nomal":
			ball_play.SendMessage("UseSkill", false);
			effectSmash = (GameObject) Instantiate(effect_smash_low_prefab);
			effectSmash.transform.position = ball_play.transform.position;
			Destroy(effectSmash, 0.5f);
			if(GameManager.isSound){
				AudioSource.PlayClipAtPoint(audio_ballSmash_Middle, new Vector3(0,0,0));
			}
			break;
			
		case "Sliding":
			ball_play.SendMessage("UseSkill", false);
			effectSmash = (GameObject) Instantiate(effect_smash_low_prefab);
			effectSmash.transform.position = ball_play.transform.position;
			Destroy(effectSmash, 0.5f);
			if(GameManager.isSound){
				AudioSource.PlayClipAtPoint(audio_ballSmash_Middle, new Vector3(0,0,0));
			}
			break;
			
		case "Jump":
			effectSmash = (GameObject) Instantiate(effect_smash_jump_prefab);
			effectSmash.transform.position = ball_play.transform.position;
			Destroy(effectSmash, 0.6f);
			ball_play.SendMessage("UseSkill", false);
			if(GameManager.isSound){
				AudioSource.PlayClipAtPoint(audio_ballSmash_High, new Vector3(0,0,0));//ball_smash_high.wav
			}
			break;
			
		case "Lob":
			ball_play.SendMessage("UseSkill", false);
			if(GameManager.isSound){
				AudioSource.PlayClipAtPoint(audio_ballSmash_Lob, new Vector3(0,0,0));//ball_smash_lob.wav
			}
			break;
			
		case "Bally":
			ball_play.SendMessage("UseSkill", false);
			if(GameManager.isSound){
				AudioSource.PlayClipAtPoint(audio_ballSmash_Bally, new Vector3(0,0,0));//ball_smash_bally.wav
			}
			break;
			
		case "Skill":
			GameObject effectClone;
			effectClone = (GameObject) Instantiate(effect_crash_prefab);
			effectClone.transform.position = ball_play.transform.position;
			Destroy(effectClone, 0.55f);
			ball_play.SendMessage("UseSkill", true);
			if(GameManager.isSound){
				AudioSource.PlayClipAtPoint(audio_ballSmash_High, new Vector3(0,0,0));//ball_smash_high.wav
			}
			break;
		
		case "SmashFail":
			effectSmash = (GameObject) Instantiate(effect_smash_jump_prefab);
			effectSmash.transform.position = ball_play.transform.position;
			Destroy(effectSmash, 0.6f);
			ball_play.SendMessage("UseSkill", false);
			if(GameManager.isSound){
				AudioSource.PlayClipAtPoint(audio_ballSmash_Lob, new Vector3(0,0,0));//ball_smash_lob.wav
			}
			break;
		}
	}
	/// <summary>
	/// Acts only during a take, keeping the ball on the racket until Delayer clears isTake.
	/// </summary>
	void Update()
	{
		if(isTake)
		{
			ball_play.transform.position = laketPoint.transform.position;
		}
			
	}
	
	void GameSet()
	{
		ball_play.SendMessage("Reset");
		ball_play.SetActive(false);
	}
}
