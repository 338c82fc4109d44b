/*
 * Runs the character selection screen. A camera slides along a row of 3D characters 5 units apart;
 * the shown character plays "stand" and can be turned by dragging, and five fill gauges animate
 * toward its stats. Each GameManager.characters entry is a slash-separated string read by index:
 * field 0 names the scene object and p1Model, fields 2, 3, 5, 6 and 7 feed the gauges, and field 9
 * is the country. Reset counts the selectable characters and sets up the current one. LeftMove and
 * RightMove remember the old index, step, and set the camera target. Update moves the camera and
 * calls ABILITYAni and ArrowCheck every frame.
 */
using UnityEngine;
using System;

public class SelectPlayerManager : MonoBehaviour {
	
	//UI 좌측,우측 버튼 연결.
	public GameObject characterCam;
	public GameObject leftButton;
	public GameObject rightButton;
	public GameObject characterShadow;
	public UILabel characterSelectName;

	public UILabel character_Serve;
	public UILabel character_Power;
	public UILabel character_Sliding;
	public UILabel character_Speed;
	public UISprite characterFlag;

	/// <summary>
	/// Index of the character on screen; also the index written into GameManager.p1Model and
	/// p1Country.
	/// </summary>
	int now_characterNumber;
	/// <summary>
	/// Index shown before the last move; ABILITYAni sizes each gauge step from the stat difference
	/// between it and now_characterNumber.
	/// </summary>
	int before_characterNumber;
	/// <summary>
	/// Number of selectable characters, set by Reset from the leading unlocked entries of
	/// characterLock.
	/// </summary>
	int max_character;

	bool camMove;
	bool isBuyWindow;
	
	Vector3 end_Pos;

	float cha_rot_Y;

	GameObject beforeCha;
	GameObject nowcha;
	
	GameObject menuManager;

	int playerLevel;
	int playerPoint;

	public UIFilledSprite ui_serve;
	public UIFilledSprite ui_power;
	public UIFilledSprite ui_jump;
	public UIFilledSprite ui_sliding;
	public UIFilledSprite ui_speed;

	/// <summary>
	/// Divisor for gauge steps per frame, so gauge speed depends on frame rate, not time.
	/// </summary>
	int gaugeChangeSpeed = 150;
	
	/// <summary>
	/// Current fill amounts in 0..1 for each gauge; stats are divided by 10 (jump by 20) to reach
	/// that range.
	/// </summary>
	float servePointCount;
	float powerPointCount;
	float LevelPointCount;
	float slidingPointCount;
	float speedPointCount;

	void Awake(){
		now_characterNumber = 0;
		before_characterNumber =0;
		servePointCount = 0;
		powerPointCount =0;
		LevelPointCount =0;
		slidingPointCount =0;
		speedPointCount =0;
		menuManager = GameObject.Find("0_MenuManager");
		// Camera x of 0 matches character 0, because targets are index * -5.
		characterCam.transform.position = new Vector3(0,1.5f,3);
		characterCam.transform.eulerAngles = new Vector3(3,180,0);
	}
	
	//선택중인 캐릭터 애니메이션 재생.
	protected void CharacterAni(){
		string[] cha = GameManager.characters[now_characterNumber].ToString().Split('/');
		string[] beforeCharac = GameManager.characters[before_characterNumber].ToString().Split('/');
		// GameObject.Find returns null when no active object has that name, so each character
		// object must be active in the scene.
		beforeCha = GameObject.Find(beforeCharac[0]);
		nowcha = GameObject.Find(cha[0]);
		
		Debug.Log("기존 : "+beforeCha.name+" / 현재 : "+nowcha.name);
		
		beforeCha.animation.Stop();
		nowcha.animation.Play("stand");
		
		// The drag angle restarts at 0 for the new character, and the previous one is turned back
		// to face forward.
		cha_rot_Y = 0;
		beforeCha.transform.eulerAngles = new Vector3(0,0,0);


		
	}

	
	
	// Update is called once per frame
	void Update () 
	{
		if(camMove){
			characterCam.transform.position = Vector3.Lerp(characterCam.transform.position,end_Pos,Time.deltaTime*10);
			
			// Unity's Vector3 == compares within a small tolerance, so the easing does end here
			// and snaps exactly onto the target.
			if(characterCam.transform.position == end_Pos){
				characterCam.transform.position = end_Pos;
				camMove = false;
			}
			
			
			// The shadow reappears once the camera is within 0.01 of the target, which can be
			// before camMove is cleared.
			if(Vector3.Distance(characterCam.transform.position,end_Pos)<0.01f){
				
				characterShadow.SetActive(true);
				
			}
		}

		ABILITYAni(); // UI애니메이션
		ArrowCheck(); // 화살표,UI 체크
		
	}
	
	//UI 좌측,우측 버튼.
	protected void LeftMove(){
		string[] cha = GameManager.characters[now_characterNumber].ToString().Split('/');
		
		// Serve, power, sliding and speed gauges jump to the current character's exact values
		// first, so the next animation starts from the old character's bars.
		servePointCount = float.Parse(cha[2]) / 10;
		powerPointCount = float.Parse(cha[3]) / 10;
		slidingPointCount = float.Parse(cha[5]) / 10;
		speedPointCount = float.Parse(cha[6]) / 10;
		// before_characterNumber is updated even when the move is blocked at index 0, making both
		// indices equal for ABILITYAni.
		before_characterNumber = now_characterNumber;
		if(now_characterNumber>0){
			now_characterNumber--;
			Debug.Log("캐릭터 이동 번호 : "+now_characterNumber);
			CharacterAni();
			// Camera target x is index * -5; index 2 gives x = -10.
			end_Pos = new Vector3(now_characterNumber*-5,1.5f,3);
			camMove = true;
			characterShadow.SetActive(false);
		}
		
		// Read again after the step so the published model and country match the new index, or
		// stay the same when blocked.
		cha = GameManager.characters[now_characterNumber].ToString().Split('/');
		GameManager.p1Country = cha[9];
		// CountryFlag("1P") is called after p1Country is assigned, so it sees the new country.
		characterFlag.spriteName = GameManager.CountryFlag("1P");
		GameManager.p1Model = cha[0];
		Debug.Log("캐릭터 좌측 이동");
		
		
	}
	
	//UI 좌측,우측 버튼.
	protected void RightMove(){
		string[] cha = GameManager.characters[now_characterNumber].ToString().Split('/');
		
		servePointCount = float.Parse(cha[2]) / 10;
		powerPointCount = float.Parse(cha[3]) / 10;
		slidingPointCount = float.Parse(cha[5]) / 10;
		speedPointCount = float.Parse(cha[6]) / 10;
		before_characterNumber = now_characterNumber;
		if(now_characterNumber<max_character-1){
			now_characterNumber++;
			Debug.Log("캐릭터 이동 번호 : "+now_characterNumber);
			CharacterAni();
			end_Pos = new Vector3(now_characterNumber*-5,1.5f,3);
			camMove = true;
			
			characterShadow.SetActive(false);
			
		}
		
		cha = GameManager.characters[now_characterNumber].ToString().Split('/');
		GameManager.p1Country = cha[9];
		characterFlag.spriteName = GameManager.CountryFlag("1P");
		GameManager.p1Model = cha[0];
		Debug.Log("캐릭터 우측 이동");
		
	}
	
	
	//캐릭터 UI 정보 세팅.
	protected void ArrowCheck(){
		
		string[] cha = GameManager.characters[now_characterNumber].ToString().Split('/');

		// English shows field 0 as it is; other languages go through GameManager.CharacterName.
		if(GameManager.language == "ENGLISH"){
			characterSelectName.text = cha[0];
		}else{
			characterSelectName.text = GameManager.CharacterName(cha[0]);
		}
		character_Serve.text = cha[2];
		character_Power.text = cha[3];
		character_Sliding.text = cha[5];
		character_Speed.text = cha[6];
		
		// With one selectable character both arrows are hidden.
		if(max_character>1){
			
			if(now_characterNumber==0){
				leftButton.SetActive(false);
				rightButton.SetActive(true);
			}else if(now_characterNumber == max_character-1){
				leftButton.SetActive(true);
				rightButton.SetActive(false);
			}else{
				leftButton.SetActive(true);
				rightButton.SetActive(true);
			}
			
		}else{
			leftButton.SetActive(false);
			rightButton.SetActive(false);
		}
		
	}
	
	//캐릭터 UI 작동.
	protected void ABILITYAni(){
		
		string[] cha = GameManager.characters[now_characterNumber].ToString().Split('/');
		string[] cha_before = GameManager.characters[before_characterNumber].ToString().Split('/');
		
		
		
		
		
		float Point=0;
		
		// Equal indices (first screen or a blocked move) use the full stat as the step size.
		// Either way, a gauge moving from the old value to the new takes about 15 frames. For
		// example, serve 9 after 6: step 3/150 = 0.02, gap 0.3, so 15 frames.
		if(now_characterNumber == before_characterNumber){
			Point = Mathf.Abs(float.Parse(cha[2]));
		}else{
			Point = Mathf.Abs(float.Parse(cha[2])-float.Parse(cha_before[2]));
		}
		
		
		if(servePointCount<float.Parse(cha[2]) / 10){
			servePointCount = servePointCount + Point/gaugeChangeSpeed;
			// Clamping onto the target stops overshoot, so the gauge settles instead of stepping
			// back and forth around it.
			if(servePointCount>=float.Parse(cha[2]) / 10){
				servePointCount = float.Parse(cha[2]) / 10;
			}
		}else if(servePointCount>float.Parse(cha[2]) / 10){
			servePointCount = servePointCount - Point/gaugeChangeSpeed;
			if(servePointCount<=float.Parse(cha[2]) / 10){
				servePointCount = float.Parse(cha[2]) / 10;
			}
		}
		ui_serve.fillAmount = servePointCount;
		
		if(now_characterNumber == before_characterNumber){
			Point = Mathf.Abs(float.Parse(cha[3]));
		}else{
			Point = Mathf.Abs(float.Parse(cha[3])-float.Parse(cha_before[3]));
		}
		
		
		if(powerPointCount<float.Parse(cha[3]) / 10){
			powerPointCount = powerPointCount + Point/gaugeChangeSpeed;
			if(powerPointCount>=float.Parse(cha[3]) / 10){
				powerPointCount= float.Parse(cha[3]) / 10;
			}
		}else if(powerPointCount>float.Parse(cha[3]) / 10){
			powerPointCount = powerPointCount - Point/gaugeChangeSpeed;
			if(powerPointCount<=float.Parse(cha[3]) / 10){
				powerPointCount = float.Parse(cha[3]) / 10;
			}
		}
		ui_power.fillAmount = powerPointCount;
		
		
		
		
		if(now_characterNumber == before_characterNumber){
			Point = Mathf.Abs(float.Parse(cha[7]));
		}else{
			Point = Mathf.Abs(float.Parse(cha[7])-float.Parse(cha_before[7]));
		}
		
		
		// The jump gauge divides field 7 by 20 but keeps the same step divisor, so it reaches its
		// target in about 7 or 8 frames instead of 15.
		if(LevelPointCount<float.Parse(cha[7]) / 20){
			LevelPointCount = LevelPointCount + Point/gaugeChangeSpeed;
			if(LevelPointCount>=float.Parse(cha[7]) / 20){
				LevelPointCount = float.Parse(cha[7]) / 20;
			}
		}else if(LevelPointCount>float.Parse(cha[7]) / 20){
			LevelPointCount = LevelPointCount - Point/gaugeChangeSpeed;
			if(LevelPointCount<=float.Parse(cha[7]) / 20){
				LevelPointCount = float.Parse(cha[7]) / 20;}
		}
		ui_jump.fillAmount = LevelPointCount;
		
		
		
		if(now_characterNumber == before_characterNumber){
			Point = Mathf.Abs(float.Parse(cha[5]));
		}else{
			Point = Mathf.Abs(float.Parse(cha[5])-float.Parse(cha_before[5]));
		}
		
		
		if(slidingPointCount<float.Parse(cha[5]) / 10){
			slidingPointCount = slidingPointCount + Point/gaugeChangeSpeed;
			if(slidingPointCount>=float.Parse(cha[5]) / 10){
				slidingPointCount = float.Parse(cha[5]) / 10;
			}
		}else if(slidingPointCount>float.Parse(cha[5]) / 10){
			slidingPointCount = slidingPointCount - Point/gaugeChangeSpeed;
			if(slidingPointCount<=float.Parse(cha[5]) / 10){
				slidingPointCount = float.Parse(cha[5]) / 10;
			}
		}
		ui_sliding.fillAmount = slidingPointCount;
		
		
		
		if(now_characterNumber == before_characterNumber){
			Point = Mathf.Abs(float.Parse(cha[6]));
		}else{
			Point = Mathf.Abs(float.Parse(cha[6])-float.Parse(cha_before[6]));
		}
		
		
		if(speedPointCount<float.Parse(cha[6]) / 10){
			speedPointCount = speedPointCount + Point/gaugeChangeSpeed;
			if(speedPointCount>=float.Parse(cha[6]) / 10){
				speedPointCount = float.Parse(cha[6]) / 10;
			}
		}else if(speedPointCount>float.Parse(cha[6]) / 10){
			speedPointCount = speedPointCount - Point/gaugeChangeSpeed;
			if(speedPointCount<=float.Parse(cha[6]) / 10){
				speedPointCount = float.Parse(cha[6]) / 10;
			}
		}
		ui_speed.fillAmount = speedPointCount;
		
		
	}
	
	//캐릭터 회전
	void OnDrag(Vector2 delta){
		if(!isBuyWindow){
			
			
			// Each drag event turns the character a fixed 5 degrees whatever the delta size; a
			// rightward drag lowers the Y angle.
			float chaDrag = 5;
			
			if(delta.x != 0){
				if(delta.x>0){
					cha_rot_Y -= chaDrag;
				}else{
					cha_rot_Y += chaDrag;
				}
				// nowcha must already be set by Reset or CharacterAni before any drag arrives.
				nowcha.transform.eulerAngles = new Vector3(0,cha_rot_Y,0);
			}
			
		}
	}
	
	void Reset(){
		// Every character is turned to face forward; each must be findable by its field-0 name.
		for(int i=0;i<GameManager.characters.Count;i++){
			
			string[] cha = GameManager.characters[i].ToString().Split('/');
			GameObject.Find(cha[0]).transform.eulerAngles = new Vector3(0,0,0);
		}
		
		
		cha_rot_Y = 0;
		max_character = 0;
		// Counting stops at the first entry whose flag is true, so only the unlocked characters at
		// the front of the list are selectable. For example, flags false, false, true, false give
		// 2.
		foreach (string cha in GameManager.characterLock) {
			
			string[] ch = cha.Split('/');
			if(bool.Parse(ch[1]) == true){
				break;
			}
			max_character ++;
		}
		
		
		// now_characterNumber is not reset here, so the previous selection is kept; Awake starts
		// it at 0.
		string[] ck = GameManager.characters[now_characterNumber].ToString().Split('/');
		Debug.Log("최초 캐릭 : "+ck[0]+"/"+ck[9]);
		nowcha = GameObject.Find(ck[0]);
		GameManager.p1Model =  ck[0];
		GameManager.p1Country = ck[9];
		characterFlag.spriteName = GameManager.CountryFlag("1P");
		nowcha.animation.Play("stand");
	}
}
