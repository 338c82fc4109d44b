/*
 * Runs a character store in which the characters stand in a row in the scene, and the camera
 * slides to x = index * -5 to frame the selected one. Records in GameManager.characters are
 * slash-separated: field 0 is the scene object name, 1 the required level, 2 serve, 3 power, 5
 * sliding, 6 speed, 7 feeds the jump gauge, 8 the point cost and 9 the country.
 * GameManager.characterLock holds "name/bool" records. Reset sets max_character and nowcha, which
 * the move and drag handlers use. LeftMove and RightMove change the index and start the camera
 * glide. Every Update eases the camera, steps the stat gauges and redraws labels, arrows and the
 * lock panel.
 */
using UnityEngine;
using System;

public class StorePlayerManager : MonoBehaviour {
	public GameObject characterCam;
	public GameObject leftButton, rightButton;
	public GameObject characterShadow;
	public UILabel characterSelectName;
	public UILabel character_Serve;
	public UILabel character_Power;
	public UILabel character_Sliding;
	public UILabel character_Speed;
	public UISprite characterFlag;
	
	/// <summary>
	/// Index of the shown character; before_characterNumber keeps the previous one so the gauges
	/// can animate from its stats.
	/// </summary>
	int now_characterNumber;
	int before_characterNumber;
	int max_character;
	
	/// <summary>
	/// Set by a successful move and cleared by Update once the camera reaches end_Pos.
	/// </summary>
	bool camMove;
	bool isBuyWindow;
	
	Vector3 end_Pos;
	
	float cha_rot_Y;
	
	string saveDirectory;
	
	GameObject beforeCha;
	GameObject nowcha;
	
	GameObject menuManager;
	
	public GameObject ui_Lock , ui_Cell;
	public UILabel ui_Lock_Label , ui_Cell_Label;
	public UIFilledSprite ui_serve, ui_power, ui_jump, ui_sliding, ui_speed;
	
	/// <summary>
	/// Gauge fill values in the 0 to 1 range, so a stat of 7 fills 0.7; the jump gauge divides by
	/// 20 instead.
	/// </summary>
	float servePointCount;
	float powerPointCount;
	float LevelPointCount;
	float slidingPointCount;
	float speedPointCount;
	/// <summary>
	/// Divisor for the per-frame gauge step. Going from serve 5 to 8 gives a step of 3 / 150 =
	/// 0.02, so the 0.3 gap closes in 15 frames.
	/// </summary>
	int gaugeChangeSpeed = 150;
	
	void Awake (){
		now_characterNumber = 0;
		before_characterNumber = 0;

		servePointCount = 0;
		powerPointCount = 0;
		LevelPointCount = 0;
		slidingPointCount = 0;
		speedPointCount = 0;
	
		menuManager = GameObject.Find ("0_MenuManager");
		
		// Matches end_Pos for index 0 (0 * -5 = 0, 1.5, 3), so the first character is framed
		// without a glide.
		characterCam.transform.position = new Vector3(0, 1.5f, 3);
		characterCam.transform.eulerAngles = new Vector3(3, 180, 0);
	}

	
	/// <summary>
	/// Looks up both characters by the name field. It stops the old one's animation and faces it
	/// forward again, plays "stand" on the new one, and clears the drag rotation so the new one
	/// starts unturned.
	/// </summary>
	protected void CharacterAni () {
		string[] nowchar = GameManager.characters[now_characterNumber].ToString().Split('/');
		string[] beforechar = GameManager.characters[before_characterNumber].ToString().Split('/');
		beforeCha = GameObject.Find(beforechar[0]);
		nowcha = GameObject.Find(nowchar[0]);
		
		Debug.Log("기존 : " + beforeCha.name + " / 현재 : " + nowcha.name);
		
		beforeCha.animation.Stop();
		nowcha.animation.Play("stand");
		cha_rot_Y = 0;
		
		beforeCha.transform.eulerAngles = new Vector3(0, 0, 0);
	}
		
	void Update (){
		if(camMove){
			// Each frame covers a fixed share of the remaining distance, so the camera slows as it
			// nears end_Pos. Unity's Vector3 == compares approximately, so the equality below is
			// eventually reached.
			characterCam.transform.position = Vector3.Lerp(characterCam.transform.position, end_Pos, Time.deltaTime * 10);
			if(characterCam.transform.position == end_Pos){
				characterCam.transform.position = end_Pos;
				camMove = false;
			}
			
			// The shadow returns once the camera is within 0.01, which can happen before camMove
			// clears.
			if(Vector3.Distance(characterCam.transform.position, end_Pos ) < 0.01f )
			{
				characterShadow.SetActive(true);
			}
		}
		
		ABILITYAni();
		ArrowCheck();
	}
	
	protected void LeftMove (){
		string[] Rchar = GameManager.characters[now_characterNumber].ToString().Split('/');
		// Gauges are reset to the outgoing character's stats before the index changes, so
		// ABILITYAni animates from those values to the new ones.
		servePointCount = float.Parse(Rchar[2]) / 10f;
		powerPointCount = float.Parse(Rchar[3]) / 10f;
		slidingPointCount = float.Parse(Rchar[5]) / 10f;
		speedPointCount = float.Parse(Rchar[6]) / 10f;
		
		before_characterNumber = now_characterNumber;
		// At index 0 the index stays the same, so before equals now and ABILITYAni uses the full
		// stat as its step.
		if(now_characterNumber > 0){
			now_characterNumber --;
			
			Debug.Log("캐릭터 이동 번호 : " + now_characterNumber);
			
			CharacterAni();

			end_Pos = new Vector3(now_characterNumber * -5, 1.5f, 3);
			camMove = true;
			characterShadow.SetActive(false);
		}
		
		string[] Rchar2 = GameManager.characters[now_characterNumber].ToString().Split('/');
		// The flag is refreshed even when the index did not change.
		characterFlag.spriteName = GameManager.CountryFlag(Rchar2[9]);
		
		Debug.Log("캐릭터 좌측 이동");
	}
	
	protected void RightMove (){
		string[] Rchar = GameManager.characters[now_characterNumber].ToString().Split('/');
		servePointCount = float.Parse(Rchar[2]) / 10f;
		powerPointCount = float.Parse(Rchar[3]) / 10f;
		slidingPointCount = float.Parse(Rchar[5]) / 10f;
		speedPointCount = float.Parse(Rchar[6]) / 10f;

		before_characterNumber = now_characterNumber;
		// Upper bound comes from max_character, which Reset sets.
		if(now_characterNumber < max_character-1){
			now_characterNumber ++;
			
			Debug.Log("캐릭터 이동 번호 : " + now_characterNumber);
			
			CharacterAni();
			
			end_Pos = new Vector3(now_characterNumber * -5, 1.5f, 3);
			camMove = true;			
			characterShadow.SetActive(false);
		}
		string[] Rchar2 = GameManager.characters[now_characterNumber].ToString().Split('/');
		characterFlag.spriteName = GameManager.CountryFlag(Rchar2[9]);
		
		Debug.Log("캐릭터 우측 이동");
	}
	
	protected void ArrowCheck (){
		// Runs every frame: it fills the name and stat labels, the arrow buttons and the lock/buy
		// panel for the current index.
		string[] characterInfo = GameManager.characters[now_characterNumber].ToString().Split('/');
		if (GameManager.language == "ENGLISH"){
			characterSelectName.text = characterInfo[0];
		}else{
			characterSelectName.text = GameManager.CharacterName(characterInfo[0]);
		}
		character_Serve.text = characterInfo[2];
		character_Power.text = characterInfo[3];
		character_Sliding.text = characterInfo[5];
		character_Speed.text = characterInfo[6];

		if(now_characterNumber == 0 ){
			leftButton.SetActive(false);
			rightButton.SetActive(true);
		}else if(now_characterNumber == max_character-1){
			leftButton.SetActive(true);
			rightButton.SetActive(false);
		}else{
			leftButton.SetActive(true);
			rightButton.SetActive(true);
		}
		
		// Field 1 of a lock record parsed as true means still locked.
		string[] characterlock = GameManager.characterLock[now_characterNumber].ToString().Split('/');
		int previousNumber = 0;
		
		// For index 0 the predecessor is the character itself.
		if (now_characterNumber > 0){
			previousNumber = now_characterNumber-1;
		}
		
		string[] previousLock = GameManager.characterLock[previousNumber].ToString().Split('/');
		
		// For a locked character there are three branches. If the level is met and the previous
		// character is unlocked, it shows the cost, shows the buy button only when the points
		// cover it, and stores the cost in MenuManager.CellPoint. If the previous character is
		// unlocked but the level is too low, it shows the required level. If the previous
		// character is still locked, it shows the level and asks to buy the previous one.
		if(Boolean.Parse(characterlock[1])){
			ui_Lock.SetActive(true);
			
			ui_Lock_Label.color = Color.white;
			if ( GameManager.playerLevel >= Int32.Parse(characterInfo[1]) && !Boolean.Parse(previousLock[1])){
				if(GameManager.playerPoint >= Int32.Parse(characterInfo[8])){
					ui_Cell.SetActive(true);
					if (GameManager.language == "ENGLISH"){
						ui_Cell_Label.text = "BUY";
					}else if (GameManager.language == "KOREAN"){
						ui_Cell_Label.text = "구매";
					}else{
						ui_Cell_Label.text = "購入";
					}
					MenuManager.CellPoint = Int32.Parse(characterInfo[8]);
				}else{
					ui_Cell.SetActive(false);
				}
				
				if (GameManager.language == "ENGLISH"){
					ui_Lock_Label.text = "Point  ";
				}else if (GameManager.language == "KOREAN"){
					ui_Lock_Label.text = "필요 포인트  ";
				}else{
					ui_Lock_Label.text = "ポイント  ";
				}
				// "#,#" adds group separators, so 12000 becomes "12,000".
				ui_Lock_Label.text += Int32.Parse(characterInfo[8]).ToString("#,#");
			} else if (  !Boolean.Parse(previousLock[1])){
				ui_Cell.SetActive(false);
				
				if (GameManager.language == "ENGLISH"){
					ui_Lock_Label.text = "LEVEL  ";
				}else if (GameManager.language == "KOREAN"){
					ui_Lock_Label.text = "필요 레벨  ";
				}else{
					ui_Lock_Label.text = "レベル  ";
				}
				ui_Lock_Label.text += characterInfo[1];
			}else{
				ui_Cell.SetActive(false);
				if (GameManager.language == "ENGLISH"){
					ui_Lock_Label.text = "LEVEL  "+characterInfo[1]+"\nBuy "+previousLock[0];
				}else if (GameManager.language == "KOREAN"){
					ui_Lock_Label.text = "필요 레벨  "+characterInfo[1]+"\n필요 구매 "+GameManager.CharacterName(previousLock[0]);
				}else{
					ui_Lock_Label.text = "レベル  "+characterInfo[1]+"\n購入 "+GameManager.CharacterName(previousLock[0]);
				}
			}
		}else{
			ui_Lock.SetActive(false);
			ui_Cell.SetActive(false);
		}

	} //Arrow check
	
	/// <summary>
	/// Each drag event with horizontal motion turns the character a fixed 5 degrees, whatever the
	/// drag length. Dragging right lowers the Y angle.
	/// </summary>
	void OnDrag(Vector2 delta)
	{
		if(!isBuyWindow){
			float divToAngle = 5;
			if(delta.x != 0f)
			{
				if( delta.x > 0f )// 오른쪽으로 드래그.
				{
					cha_rot_Y -= divToAngle;
				}
				else // 왼쪽으로 드래그.
				{
					cha_rot_Y += divToAngle;
				}
				nowcha.transform.eulerAngles = new Vector3(0, cha_rot_Y, 0);
			}
		}
	}
	
	/// <summary>
	/// For each of the five gauges the step is |new stat - old stat| / gaugeChangeSpeed, or the
	/// whole stat when the index did not change. The value moves toward the target one step per
	/// frame and is clamped to the target, so it never overshoots.
	/// </summary>
	protected void ABILITYAni(){
		string[] nChar = GameManager.characters[now_characterNumber].ToString().Split('/');
		string[] bChar = GameManager.characters[before_characterNumber].ToString().Split('/');
		
		float change = 0;
		
		if(now_characterNumber == before_characterNumber){
			change = Mathf.Abs(float.Parse(nChar[2]));
		}else{
			change = Mathf.Abs(float.Parse(nChar[2]) - float.Parse(bChar[2]));
		}
		
		if( servePointCount < float.Parse(nChar[2]) / 10f){
			servePointCount += change / gaugeChangeSpeed;
			if(servePointCount >= float.Parse(nChar[2]) / 10f){
				servePointCount = float.Parse(nChar[2]) / 10f;
			}
		}else if (servePointCount > float.Parse(nChar[2]) / 10f){
			servePointCount -= change / gaugeChangeSpeed;
			if(servePointCount <= float.Parse(nChar[2]) / 10f){
				servePointCount = float.Parse(nChar[2]) / 10f;
			}
		}
		ui_serve.fillAmount = servePointCount;
		
		if(now_characterNumber == before_characterNumber){
			change = Mathf.Abs(float.Parse(nChar[3]));
		}else{
			change = Mathf.Abs(float.Parse(nChar[3]) - float.Parse(bChar[3]));
		}
		
		if ( powerPointCount < float.Parse(nChar[3]) / 10f){
			powerPointCount += change / gaugeChangeSpeed;
			if(powerPointCount >= float.Parse(nChar[3]) / 10f){
				powerPointCount = float.Parse(nChar[3]) / 10f;
			}
		}else if (powerPointCount > float.Parse(nChar[3]) / 10f){
			powerPointCount -= change / gaugeChangeSpeed;
			if(powerPointCount <= float.Parse(nChar[3]) / 10f){
				powerPointCount = float.Parse(nChar[3]) / 10f;
			}
		}
		ui_power.fillAmount = powerPointCount;
		
		if( now_characterNumber == before_characterNumber ){
			change = Mathf.Abs(float.Parse(nChar[7] ));
		}else{
			change = Mathf.Abs(float.Parse(nChar[7] )-float.Parse(bChar[7]));
		}
		
		// The jump gauge targets field 7 / 20, so a value of 10 fills half the bar.
		if ( LevelPointCount < float.Parse(nChar[7] ) / 20f){
			LevelPointCount += change / gaugeChangeSpeed ;
			if(LevelPointCount >= float.Parse(nChar[7] ) / 20f){
				LevelPointCount = float.Parse(nChar[7] ) / 20f;
			}
		}else if (LevelPointCount > float.Parse(nChar[7] ) / 20f){
			LevelPointCount -= change / gaugeChangeSpeed ;
			if(LevelPointCount <= float.Parse(nChar[7] ) / 20f){
				LevelPointCount = float.Parse(nChar[7] ) / 20f;
			}
		}
		ui_jump.fillAmount = LevelPointCount;
		
		
		if(now_characterNumber == before_characterNumber){
			change = Mathf.Abs(float.Parse(nChar[5]));
		}else{
			change = Mathf.Abs(float.Parse(nChar[5]) - float.Parse(bChar[5]));
		}
		
		if ( slidingPointCount < float.Parse(nChar[5]) / 10f){
			slidingPointCount += change / gaugeChangeSpeed;
			if(slidingPointCount >= float.Parse(nChar[5]) / 10f){
				slidingPointCount = float.Parse(nChar[5]) / 10f;
			}
		}else if(slidingPointCount > float.Parse(nChar[5]) / 10f){
			slidingPointCount -= change / gaugeChangeSpeed;
			if(slidingPointCount <= float.Parse(nChar[5]) / 10f){
				slidingPointCount = float.Parse(nChar[5]) / 10f;
			}
		}
		ui_sliding.fillAmount = slidingPointCount;
		
		
		if(now_characterNumber == before_characterNumber){
			change = Mathf.Abs(float.Parse(nChar[6]));
		}else{
			change = Mathf.Abs(float.Parse(nChar[6]) - float.Parse(bChar[6]));
		}
		
		if ( speedPointCount < float.Parse(nChar[6]) / 10f){
			speedPointCount += change / gaugeChangeSpeed;
			if(speedPointCount >= float.Parse(nChar[6]) / 10f){
				speedPointCount = float.Parse(nChar[6]) / 10f;
			}
		}else if ( speedPointCount > float.Parse(nChar[6]) / 10f){
			speedPointCount -= change / gaugeChangeSpeed;
			if(speedPointCount <= float.Parse(nChar[6]) / 10f){
				speedPointCount = float.Parse(nChar[6]) / 10f;
			}
		}
		ui_speed.fillAmount = speedPointCount;
	} //ANI end
	
	/// <summary>
	/// Finds the first lock record whose name matches the current character and puts "name/False"
	/// in its place. Boolean.Parse reads that as unlocked in ArrowCheck.
	/// </summary>
	void SetLock(){
		int number = 0;
		
		string[] tempCharacterLock = GameManager.characterLock[now_characterNumber].ToString().Split('/');
		
		foreach(string s in GameManager.characterLock ){
			string[] temp = s.Split('/');
			if(tempCharacterLock[0] == temp[0]){
				GameManager.characterLock.RemoveAt(number);
				GameManager.characterLock.Insert(number, temp[0] + "/" + false);
				// Leaves the loop right after changing the list it is enumerating, so enumeration
				// does not continue over the changed list.
				break;
			}
			
			number++;
		}
	}
	
	/// <summary>
	/// Faces every character forward and reads the character count. It binds nowcha to the current
	/// index and records it as GameManager.p1Model and p1Country, then shows the "1P" flag and
	/// plays the idle animation.
	/// </summary>
	void Reset(){
		for (int i = 0 ; i < GameManager.characters.Count ; i ++){
			string[] nChar = GameManager.characters[i].ToString().Split('/');
			
			GameObject.Find(nChar[0]).transform.eulerAngles = new Vector3(0, 0, 0);
		}
		cha_rot_Y = 0;
		
		max_character = GameManager.characters.Count;

		string[] temp = GameManager.characters[now_characterNumber].ToString().Split('/');
		
		Debug.Log("최초 캐릭 : " + temp[0] + "/" + temp[9]);
		
		nowcha = GameObject.Find(temp[0]);
		GameManager.p1Model = temp[0];
		GameManager.p1Country = temp[9];
		characterFlag.spriteName = GameManager.CountryFlag("1P");
		nowcha.animation.Play("stand");
		
		foreach(string s in GameManager.characterLock ){
			Debug.Log(s);
		}
		
	}
}
