/*
 * Runs the coin toss that decides who serves first, then counts down and tells the menu manager to
 * start the match. CoinReset prepares the UI and the coin; for the Single and Tournament menus it
 * schedules StartDelay, which calls DecisionServe. DecisionServe picks the server, records it in
 * GameManager.firstStrike, sets up the spin through SetCoinRotate, and starts CoinUp. Update spins
 * the coin until the target angle and snaps it to the chosen face, and moves the coin toward
 * coin_end_Pos, which CoinUp changes in timed steps. GameStartTimer then shows 3, 2, 1 and start,
 * checking isStop before each step, and finally sends GameStart to the object named 0_MenuManager.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;
using System.Collections.Generic;

public class ServeManager : MonoBehaviour {
	
	public GameObject coinOBJ;
	public GameObject ui_Timer_OBJ;
	public GameObject ui_Start_OBJ;
	public GameObject ui_OKButton;
	public GameObject ui_BackButton;
	public GameObject ui_Player1;
	public GameObject ui_Player2;
	public GameObject ui_WatingPlayer;
	
	public GameObject ui_Player2OBJ;
	public GameObject ui_Player2Flag;
	
	public GameObject ui_CourtButton;
	public GameObject ui_CourtLabel;
	public GameObject ui_LeftArrow;
	public GameObject ui_RightArrow;
	
	public GameObject watingPlayerLabel;
	
	public UISprite ui_Timer;
	public UILabel ui_OKLabel;
	public UILabel ui_CourtSelectLabel;

	Vector3 coin_end_Pos;
	bool coinAni;

	bool isRotX;
	bool isRotY;
	bool isStop;
	float coin_RotX;
	float coin_RotY;
	float coin_MaxRotX;
	float coin_MaxRotY;

	string servePlayer;
	string coin;

	int courtNumber;
	string beforeCourtName;
	
	GameObject mainManager;

	GameObject audio_coinSelect;
	GameObject audio_startCount_number;
	GameObject audio_startCount_start;

	bool isWaiting;
	bool isHost;
	bool isReady;

	float waitingTimer;
	string saveDirectory;

	ArrayList tournamentCourt = new ArrayList ();
	
	void Start(){
		courtNumber = 0;
	}
	
	void CoinReset(){
		
		beforeCourtName = string.Empty;
		
		mainManager = GameObject.Find("0_MenuManager");

		saveDirectory = Application.persistentDataPath + "/save/";

		// Single and Tournament play hide the OK, back, waiting and court controls and place the
		// two player panels at x = -250 and 250.
		if(GameManager.beforeMenu == "Single" || GameManager.beforeMenu == "Tournament"){
			
			isWaiting = false;
			ui_OKButton.SetActive(false);
			ui_BackButton.SetActive(false);
			ui_WatingPlayer.SetActive(false);
			ui_CourtButton.SetActive(false);
			ui_CourtLabel.SetActive(false);
			ui_Player2OBJ.SetActive(true);
			ui_Player2Flag.SetActive(true);
			ui_LeftArrow.SetActive(false);
			ui_RightArrow.SetActive(false);
			ui_Player1.transform.localPosition = new Vector3(-250,165,0);
			ui_Player2.transform.localPosition = new Vector3(250,165,0);
			
		}
		
		ui_Start_OBJ.SetActive(false);
		ui_Timer_OBJ.SetActive(false);
		
		isRotY = false;
		isRotX = false;
		coin_RotX = 0;
		
		coinOBJ.transform.position = new Vector3(0,20.95f,0);
		coin_end_Pos = coinOBJ.transform.position;
		coinOBJ.transform.eulerAngles = new Vector3(0,0,0);
		
		
		// isReady must be true for StartDelay to go on and pick the server.
		if(GameManager.beforeMenu == "Single" || GameManager.beforeMenu == "Tournament"){
			isReady = true;
			StartCoroutine(StartDelay(GameManager.beforeMenu));
		}
		
		audio_coinSelect = GameObject.Find("coin_select");
		audio_startCount_number = GameObject.Find("start_count_number");
		audio_startCount_start = GameObject.Find("start_count_start");
		
		// A "Random" court choice is replaced here by a real unlocked court name before the match.
		if(GameManager.courtName == "Random"){
			SetRandomCourt();
		}
		
		
	}
	
	void Update(){

		if(isRotX){
			// At 3700 degrees per second, the 3780-degree spin for 1P takes about 1.02 s and the
			// 3600-degree spin for 2P about 0.97 s. The angle is then set to exactly 180 or 0, so
			// the final face does not depend on the frame overshoot.
			coin_RotX += 3700*Time.deltaTime;
			if(coin_RotX>=coin_MaxRotX){
				if(coin == "front"){
					coin_RotX = 180;
				}else{
					coin_RotX = 0;
				}
				
				isRotX = false;
				
			}
			coinOBJ.transform.eulerAngles = new Vector3(coin_RotX,0,0);
			
		}
		
		
		
		if(isWaiting){
			
			// The timer counts about 60 per second and toggles the label above 50, so the waiting
			// text blinks roughly every 0.83 s.
			waitingTimer += Time.deltaTime*60;
			
			if(waitingTimer>50){
				waitingTimer = 0;
				if(watingPlayerLabel.active){
					watingPlayerLabel.SetActive(false);
				}else{
					watingPlayerLabel.SetActive(true);
				}
			}
			
			
		}
		
		
		
		// Lerp eases the coin during the rise; otherwise MoveTowards moves it at a steady 5 units
		// per second.
		if(coinAni){
			coinOBJ.transform.position = Vector3.Lerp(coinOBJ.transform.position,coin_end_Pos,Time.deltaTime*8);
		}else{
			coinOBJ.transform.position = Vector3.MoveTowards(coinOBJ.transform.position,coin_end_Pos,Time.deltaTime*5);
		}
		

		
		
	}
	
	
	//자동 서브권 결정 및 게임 시작
	IEnumerator StartDelay(string beforeMenu){
		
		yield return new WaitForSeconds(0.5f);
		if(isReady == true){
			// Only the host or an offline menu chooses the server here; FirstStriker sets it from
			// a given name instead.
			if(isHost == true || beforeMenu == "Single" || beforeMenu == "Tournament"){
				DecisionServe();
			}
			ui_OKButton.SetActive(false);
			ui_BackButton.SetActive(false);
			
		}
		
	}
	
	//서브권 결정(코인 리셋)
	void DecisionServe(){
		// A float range from 0 to 3, split at 1.5, gives each player the serve half the time.
		float ran = UnityEngine.Random.Range(0f,3f);
		if(ran <=1.5f){
			servePlayer = "1P";
		}else{
			servePlayer = "2P";
		}
		
		Debug.Log("서브 플레이어 함수 호출 : DecisionServe");
		SetCoinRotate();
		
		
		GameManager.firstStrike = servePlayer;
	
		
		StartCoroutine(CoinUp());
		
		
	}
	
	//서브권 결정(네트웍 찍힌애가 객체 좇)
	void FirstStriker(string name){
		
		servePlayer = name;
		Debug.Log("서브 플레이어 함수 호출 : FirstStriker");
		SetCoinRotate();
		
	}
	
	//선택된 동전 각도 세팅
	void SetCoinRotate(){
		
		Debug.Log("서브 플레이어 : "+servePlayer);
		
		if(servePlayer == "1P"){
			coin = "front";
			// Ten full turns plus 180 for 1P and exactly ten turns for 2P, so the coin ends
			// flipped for 1P and flat for 2P.
			coin_MaxRotX = (360*10)+180;
			coin_MaxRotY = (360*1)+180;
		}else{
			coin = "back";
			coin_MaxRotX = (360*10);
			coin_MaxRotY = (360*1)-360;
		}
		
		if(GameManager.isSound){
			audio_coinSelect.audio.Play();
		}
		
		coin_RotX = 0;
		// Restarting the angle at 0 and setting isRotX starts the spin on the next Update.
		isRotX = true;
	}
	
	IEnumerator CoinUp(){
		
		if(ui_LeftArrow)
			ui_LeftArrow.SetActive(false);
		if(ui_RightArrow)
			ui_RightArrow.SetActive(false);
		
		isStop = false;
		// The coin rises to 22.3 over 0.4 s, bobs up to 22.5 and back, and drops to 20.95. After
		// 0.8 s it slides 2.1 units toward the server's side (+x for 1P, -x for 2P).
		coinAni = true;
		coin_end_Pos = new Vector3(0,22.3f,0);
		
		yield return new WaitForSeconds(0.4f);
		coinAni = false;
		coin_end_Pos = new Vector3(0,22.5f,0);
		yield return new WaitForSeconds(0.2f);
		coin_end_Pos = new Vector3(0,22.3f,0);
		yield return new WaitForSeconds(0.2f);
		coin_end_Pos = new Vector3(0,20.95f,0);
		
		yield return new WaitForSeconds(0.8f);
		
		isRotY = true;
		if(servePlayer == "1P"){
			coin_end_Pos = new Vector3(2.1f,20.95f,0);
		}else{
			coin_end_Pos = new Vector3(-2.1f,20.95f,0);
		}
		
		// isStop is checked before every countdown step, so setting it halts the sequence at the
		// next check.
		if(!isStop)
			StartCoroutine(GameStartTimer());
		
	}
	
	
	/// <summary>
	/// The whole countdown takes about 4.5 s: 1 s delay, three 1 s numbers, then 0.5 s of the start
	/// graphic.
	/// </summary>
	IEnumerator GameStartTimer(){
		
		if(!isStop){
			yield return new WaitForSeconds(1);
		}
		if(!isStop){
			if(GameManager.isSound){
				audio_startCount_number.audio.Play();
			}
			ui_Timer_OBJ.SetActive(true);
			ui_Timer.spriteName = "N_3";
			yield return new WaitForSeconds(1);
		}
		
		
		
		if(!isStop){
			
			if(GameManager.isSound){
				audio_startCount_number.audio.Play();
			}
			
			ui_Timer.spriteName = "N_2";
			yield return new WaitForSeconds(1);
		}
		
		
		
		if(!isStop){
			
			if(GameManager.isSound){
				audio_startCount_number.audio.Play();
			}
			
			ui_Timer.spriteName = "N_1";
			yield return new WaitForSeconds(1);
		}
		
		
		
		if(!isStop){
			
			if(GameManager.isSound){
				audio_startCount_start.audio.Play();
			}
			
			ui_Timer_OBJ.SetActive(false);
			ui_Start_OBJ.SetActive(true);
			yield return new WaitForSeconds(0.5f);
		}
		
		if(!isStop){
			// mainManager is looked up in CoinReset, so CoinReset must have run before the
			// countdown ends.
			mainManager.SendMessage("GameStart");
			
		}
		
		
		
	}
	
	void SetRandomCourt(){
		ArrayList unlocked = new ArrayList();
		foreach (string court in GameManager.courtLock) {
			
			string[] ck = court.Split('/');
			if(!bool.Parse(ck[1]) && ck[0] != "Random"){
				unlocked.Add(ck[0]);
			}
			
		}
		// Picks one of the unlocked courts; "Random" itself is not one of them.
		int ran = UnityEngine.Random.Range(0,unlocked.Count);
		// Random.Range with ints excludes the upper bound, so the index is 0..Count-1; at least
		// one unlocked court other than "Random" must exist.
		GameManager.courtName = unlocked[ran].ToString();
		
	}

	void GetTournamentCourt(){
		tournamentCourt.Clear ();
		// saveDirectory is set in CoinReset, so that must run first; Peek returns -1 at end of
		// file, which ends the loop.
		TextReader tr = File.OpenText(saveDirectory + "TournamentCourts.txt");
		while(tr.Peek() > 0)
		{
			tournamentCourt.Add(tr.ReadLine());
		}
		tr.Close();
	}

}
