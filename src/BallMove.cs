/*
 * Moves the play ball each frame with its own simple physics. SmashPower sets the x, y and z
 * steps; Playing then slows x and z toward zero, pulls y down with gravity, bounces off the ground
 * and checks the net and court lines. Outcomes go to the game manager as BallBounce, BallNET,
 * BallOUT, ServeFailure and SetServe messages. Reset restores the serve and one-time flags between
 * points. In multiplayer the ball reports its position on every moving frame, and StopBallMove and
 * GoBallMove halt and resume motion.
 */
using UnityEngine;

public class BallMove : MonoBehaviour
{
	/// <summary>
	/// Added to moveY scaled by deltaTime × ballSpeed, which at 60 fps is 0.005 per frame.
	/// </summary>
	private float gravity = 0.005f;

	private float decel;
	public float moveX;
	public float moveY;
	public float moveZ;
	private float posY;
	private float direction;
	/// <summary>
	/// A downward moveY of 0.1 becomes -0.07 on a bounce, which is upward because the height
	/// subtracts moveY.
	/// </summary>
	private float bounse = -0.7f;
	/// <summary>
	/// Every step is scaled by deltaTime × 60, so speed per second matches 60 fps at any frame
	/// rate.
	/// </summary>
	private float ballSpeed = 60f;
	
	private int ballBounceCount;
	
	private bool isFirstBounce;
	private bool isbounce;
	private bool isPlay;
	private bool directionX;
	private bool directionZ;
	private bool isNet;
	private bool isServe;
	private bool isEnd;
	private bool isUp;
	private bool isPause;
	private bool isEffect;
	private bool isMove;
	private bool playerSmash;
	private bool isSkill;
	/// <summary>
	/// Allows BallNET to be sent only once until the next Reset.
	/// </summary>
	private bool one_Signal;

	private float effectTime = 7f;
	private float effectCount;
	
	private float positionX;
	private float positionY;
	private float positionZ;
	
	private GameObject gameManager;
	private GameObject player;
	private GameObject balltrajectory;
	private Vector3 netPosition;
	private string debugString;
	private string effectLoadPath = "Prefab/GamePlay/Effect/";
	
	//필드에 있는 이펙트
	private GameObject effect_ball_bounce_prefab;		
	private GameObject effect_round_prefab;	
	
	public AudioClip ballBounce;
	public AudioClip ballNet;
	
	private bool isballBounce;
	private bool isballNet;
	private bool isMultiMove;
	
	private float audioVolume = 0.5f;
	
	private GameObject ma_Network;		//네트워크 매니저 받아오기
	private bool isMulti;		//멀티 여부
	private bool isBallMine;
	private Vector3 ballMovingPosition;
	
	void Awake()
	{
		isMultiMove = true;
		balltrajectory = GameObject.Find("tennis_ball_trajectory");
		effect_ball_bounce_prefab = (GameObject)Resources.Load(effectLoadPath + "effect_ball_bounce");
		effect_round_prefab = (GameObject)Resources.Load(effectLoadPath + "effect_round");
		gameManager = GameObject.Find("0_game_manager");
		isPause = false;
	}
	
	void Reset()
	{
		isballNet = false;
		isbounce = false;
		isPlay = false;
		isServe = true;
		isEnd = false;
		isMove = true;
		isBallMine = false;
		isMultiMove = true;
		one_Signal = true;
		moveX = 0;
		moveY = 0;
		moveZ = 0;
		balltrajectory.SendMessage("SetTrajectory", false);
	}

	void SetNetworkManager(GameObject manager){
		ma_Network = manager;
	}

	void Update()
	{//공이 움직일 때
		// isMultiMove is cleared by StopBallMove and set again by GoBallMove, Reset, and
		// SmashPower in multiplayer.
		if (!isPause && isPlay && isMove && isMultiMove)
		{
			Playing();
			if(isMulti){
				SendBallMove();
			}
		}
	}
	
	void SetMulti(){
		isMulti = true;
	}
	void StopBallMove(Vector3 ballPower){//멀티 일때 공 이동 멈추기
		isMultiMove = false;
		balltrajectory.SendMessage("SetTrajectory", true);
		Debug.Log("공 이동정지");
	}
	void GoBallMove(){//멀티 일때 공 이동 다시 시작
		isMultiMove = true;
	}
	void SendBallMove(){
		ma_Network.SendMessage("BallPosition", transform.position);
	}
	void SetBallPosition(Vector3 ballPosition){
		if(!isMultiMove){
			ballMovingPosition = ballPosition;
		}
	}
	
	void SetPlayer(GameObject PL)
	{
		player = PL;
		Debug.Log("공을 칠 플레이어 : " + player.name);
	}

	void GamePlay(bool play)
	{//게임 플레이 여부
		isPlay = play;
	}
	void EndPlay()
	{//게임 종료 체크
		isEnd = true;
	}
	
	void BallMoving(bool move)
	{//넷를 맞았을 때 isMove 설정
		isMove = move;
	}
	void SmashPower(Vector3 power)
	{//셋팅된 힘을 받아서
		// Records which way x and z start, so Playing slows each toward zero from the correct
		// side; a zero component counts as negative.
		if (power.x > 0)
		{
			directionX = true;
		}
		else
		{
			directionX = false;
		}
		if (power.z > 0)
		{
			directionZ = true;
		}
		else
		{
			directionZ = false;
		}

		moveX = power.x;
		moveY = power.y;
		moveZ = power.z;
		
		isNet = false;
		isEffect = false;
		playerSmash = false;
		isBallMine = true;
		ballBounceCount = 0;
		isFirstBounce = true;
		balltrajectory.SendMessage("SetTrajectory", true);
		if(isMulti){
			GoBallMove();
		}
		Debug.Log("공 Y축 입력 값 : " + moveY);
		Debug.Log("deltaTime 값 : " + Time.deltaTime);
	}
	void Smash()
	{//라켓에 공이 맞았을 때 파워 감소
		moveX = moveX * 0.3f;
		moveY = moveY * 0.3f;
		moveZ = moveZ * 0.3f;
		// Blocks ground bounces until the next SmashPower clears it.
		playerSmash = true;
	}

	/// <summary>
	/// The order is: slow x and z, clear the serve flag past z = -1.5, stop at the net, apply
	/// gravity in the air, handle a ground contact, then move. decel is 0.002 in the air and 0.01
	/// after a bounce.
	/// </summary>
	void Playing()
	{
		//z축 감속처리
		if (directionZ)
		{
			moveZ -= Time.deltaTime * decel;
			
			if (moveZ <= 0)
			{
				moveZ = 0;
			}
		}
		else
		{
			moveZ += Time.deltaTime * decel;
			
			if (moveZ >= 0)
			{
				moveZ = 0;
			}
		}
		
		//x축 감속처리
		if (directionX)
		{
			moveX -= Time.deltaTime * decel;
			
			if (moveX <= 0)
			{
				moveX = 0;
			}
		}
		else
		{
			moveX += Time.deltaTime * decel;
			
			if (moveX >= 0)
			{
				moveX = 0;
			}
		}
		
		//서브 체크
		if (isUp)
		{
			if (transform.position.z > -1.5f)
			{
				isServe = false;
			}
		}
		else
		{
			if (transform.position.z < -1.5f)
			{
				isServe = false;
			}
		}

		//넷 체크 + 방향 조절
		if (transform.position.x > -7.5f)
		{
			// The net is the box with x from -7.5 to 7.5, height under 0.8 and z from 0.8 to 1.15;
			// inside it horizontal speed is zeroed, so the ball drops.
			if (transform.position.x < 7.5f)
			{
				if (transform.position.y < 0.8f)
				{
					if (transform.position.z < 1.15f)
					{
						if (transform.position.z > 0.8f)
						{
							if (!isballNet && GameManager.isSound)
							{
								isballNet = true;
								AudioSource.PlayClipAtPoint(ballNet, new Vector3(0, 0, 0), audioVolume);//ball_net.wav
							}
							
							moveX = 0;
							moveZ = 0;
							
							isNet = true;
							debugString = "Net!!!";
				
							if (one_Signal)
							{
								one_Signal = false;
								gameManager.SendMessage("BallNET");
							}
						}
					}
				}
			}
		}

		if (transform.position.y > 0.05f)
		{
			isEffect = false;
			decel = 0.002f;
			moveY += gravity * Time.deltaTime*ballSpeed;
			
			// Passing z ±25 in the air sends BallOUT(false); only an out on the first landing
			// sends true.
			if (transform.position.z < -25f || transform.position.z > 25f)
			{
				debugString = "OUT";
				gameManager.SendMessage("BallOUT", false);
			}
		}

		//지면에 닿았을 때 바운스 효과
		if (transform.position.y <= 0.05f && !playerSmash && moveY != 0)
		{
			// Bally shots also lose half their z speed and 30% of their x speed on every bounce.
			moveY = moveY * bounse;
			if(BallControl.smashName == "Bally")
			{
				moveZ = moveZ * 0.5f;
				moveX = moveX * 0.7f;
			}
			if (!isEnd)
			{
				// The court spans z -13.5 to 15.5 and x -6.5 to 6.5; the bounce count caps at 2,
				// and reaching 2 reports BallOUT(false).
				if (transform.position.z < -13.5f || transform.position.z > 15.5 || transform.position.x < -6.5 || transform.position.x > 6.5)
				{
					if (ballBounceCount == 0)
					{
						debugString = "OUT";
						gameManager.SendMessage("BallOUT", true);
					}
					else
					{
						ballBounceCount++;
						if (ballBounceCount >= 2)
						{
							ballBounceCount = 2;
						}
						if (ballBounceCount == 2)
						{
							gameManager.SendMessage("BallOUT", false);
						}
					}
				}
				else
				{
					gameManager.SendMessage("BallBounce");
					ballBounceCount++;
					if (ballBounceCount >= 2)
					{
						ballBounceCount = 2;
						gameManager.SendMessage("BallOUT", false);
					}
					
					debugString = "IN";
				}
			}
			else
			{
				// After EndPlay, each landing reports ServeFailure instead of being scored.
				gameManager.SendMessage("ServeFailure");
			}
				
			decel = 0.01f;
			
			//땅에 착지하면 두두두웅 하면서 전진속도 약간의 감속을 주기
			if (moveY < 0.05f && moveY > -0.05f)
			{
				// Rebounds under 0.05 in either direction end vertical motion, so the ball then
				// rolls at height 0.07.
				moveY = 0;
			}
				
			if (isFirstBounce)
			{//공 이펙트 + 공 사운드
				// The first landing adds 0.02 upward, so -0.07 becomes -0.09.
				moveY -= 0.02f;
				isFirstBounce = false;
				GameObject effectClone;
				effectClone = (GameObject) Instantiate(effect_round_prefab);
				effectClone.transform.position = new Vector3(transform.position.x, 0.1f, transform.position.z);
				Destroy(effectClone, 0.6f);
				if (!isballBounce && GameManager.isSound)
				{
					isballBounce = true;
					AudioSource.PlayClipAtPoint(ballBounce, new Vector3(0,0,0), audioVolume);
				}
			}

			if (moveY != 0)
			{
				isbounce = true;
			}
			gameManager.SendMessage("SetServe", isServe);
		}
		else
		{
			isballBounce = false;
		}

		positionX = transform.position.x + moveX * Time.deltaTime*ballSpeed;
		positionY = transform.position.y - moveY * Time.deltaTime*ballSpeed;
		// Forcing the height to 0.06, above the 0.05 test, stops the same contact from being
		// handled again next frame.
		if (isbounce)
		{
			positionY = 0.06f;
			isbounce = false;
		}
		positionZ = transform.position.z + moveZ * Time.deltaTime*ballSpeed;

		if (moveY == 0 || transform.position.y < 0)
		{
			positionY = 0.07f;
		}

		transform.position = new Vector3(positionX, positionY, positionZ);
	}
	
	void Pause(bool stop)
	{
		isPause = stop;
	}
	void UseSkill(bool use)
	{
		isSkill = use;
	}
	void OnCollisionEnter(Collision col)
	{
		Debug.Log("공 충돌!!! " + col.gameObject.name + "/" + col.gameObject.tag);
		// Touching anything tagged Bounce ends the rally as BallOUT(false) and stops horizontal
		// motion; OnTriggerExit does the same when the ball leaves such a trigger.
		if (col.gameObject.tag == "Bounce")
		{
			gameManager.SendMessage("BallOUT", false);
			moveX = 0;
			moveZ = 0;
		}
	}
	void OnTriggerExit(Collider col)
	{//코트 바깥으로 나가면 체크
		Debug.Log("공 나감!!! " + col.gameObject.name + "/" + col.gameObject.tag);
		if (col.gameObject.tag == "Bounce")
		{
			gameManager.SendMessage("BallOUT", false);
			moveX = 0;
			moveZ = 0;
		}
	}
}
