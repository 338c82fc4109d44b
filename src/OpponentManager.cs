/*
 * Runs a selection screen that picks the second player's character from GameManager.characters,
 * where each entry is a '/'-separated string and field 0 is both the model's GameObject name and
 * its raw label. Reset counts how many characters can be chosen and spawns the current one.
 * LeftMove and RightMove step now_characterNumber, start a camera glide and write the choice into
 * GameManager.p2Model and p2Country. Every frame, Update eases the camera and the stat gauges
 * toward the current character and refreshes the labels and arrow buttons. now_characterNumber and
 * before_characterNumber are the shared state that ties the moves to the gauge animation.
 */
using UnityEngine;
using System.Collections;


public class OpponentManager : MonoBehaviour {
	/// <summary>
	/// Divisor for the per-frame gauge step in ABILITYAni; a larger value makes the bars move more
	/// slowly.
	/// </summary>
	private int gaugeChangeSpeed = 150;
	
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
	
	public UIFilledSprite ui_serve;
	public UIFilledSprite ui_power;
	public UIFilledSprite ui_jump;
	public UIFilledSprite ui_sliding;
	public UIFilledSprite ui_speed;
	
	/// <summary>
	/// Fill amounts currently shown on the gauges, eased toward the current character's stats each
	/// frame; LevelPointCount drives ui_jump from field 7.
	/// </summary>
	private float servePointCount;
	private float powerPointCount;
	private float LevelPointCount;
	private float slidingPointCount;
	private float speedPointCount;
	
	private string language;
	
	private ArrayList characterLock = new ArrayList();
	private ArrayList characterName = new ArrayList();
	private ArrayList lockLevel = new ArrayList();
	private ArrayList characterCellPoint = new ArrayList();
	private ArrayList servePoint = new ArrayList();
	private ArrayList powerPoint = new ArrayList();
	private ArrayList jumpPoint = new ArrayList();
	private ArrayList slidingPoint = new ArrayList();
	private ArrayList speedPoint = new ArrayList();
	private ArrayList characterContury = new ArrayList();
	
	/// <summary>
	/// before_characterNumber holds the index shown before the last move; both start at 0, and
	/// while they are equal ABILITYAni uses the full stat value as its step.
	/// </summary>
	private int now_characterNumber;
	private int before_characterNumber;
	/// <summary>
	/// Count of selectable characters, set only by Reset; until then it is 0, which hides both
	/// arrows and blocks RightMove.
	/// </summary>
	private int max_character;
	
	private bool camMove;
	private bool isBuyWindow;
	
	/// <summary>
	/// Camera target for index n is (-5n, 1.5, 3), so index 2 gives (-10, 1.5, 3).
	/// </summary>
	private Vector3 end_Pos;
	
	/// <summary>
	/// Accumulated drag yaw for nowcha, set back to 0 on every character switch and in Reset.
	/// </summary>
	private float cha_rot_Y;
	private string saveDirectory;
	
	private GameObject beforeCha;
	private GameObject nowcha;
	
	private GameObject menuManager;
	
	private int playerLevel;
	private int playerPoint;
	
	private int flagCount;
	private int timeCount;
	
	void Awake(){
		now_characterNumber = 0;
		before_characterNumber = 0;
		servePointCount = 0;
		powerPointCount = 0;
		LevelPointCount = 0;
		slidingPointCount = 0;
		speedPointCount = 0;
		menuManager = GameObject.Find("0_MenuManager");
		
		// Matches the end_Pos formula for index 0, so the camera starts framed on the first
		// character.
		characterCam.transform.position = new Vector3(0,1.5f,3);
		characterCam.transform.eulerAngles = new Vector3(3 ,180 ,0);
	}
	
	// Use this for initialization
	void Start () {
		saveDirectory = Application.persistentDataPath + "/save/";
	}
	
	void SetLanguage(string name){
		language = name;
	}
	
	
	/// <summary>
	/// Looks up both models by name with GameObject.Find, which returns null for a missing or
	/// inactive object, so both must exist in the scene. The old model's animation is stopped and
	/// its rotation cleared, and the drag yaw restarts from 0 for the new one.
	/// </summary>
	protected void CharacterAni(){
		string[] characterInfo = GameManager.characters[now_characterNumber].ToString().Split('/');
		string[] beforeCharacterInfo = GameManager.characters[before_characterNumber].ToString().Split('/');
		beforeCha = GameObject.Find(beforeCharacterInfo[0]);
		nowcha = GameObject.Find(characterInfo[0]);
		
		Debug.Log("기존 : "+beforeCha.name+" / 현재 : "+nowcha.name);
		
		beforeCha.animation.Stop();
		nowcha.animation.Play("stand");
		
		cha_rot_Y = 0;
		beforeCha.transform.eulerAngles = new Vector3(0, 0, 0);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(camMove){
			// Lerp with factor deltaTime*10 closes a fixed fraction of the remaining gap each
			// frame, so the camera slows as it nears the target.
			characterCam.transform.position = Vector3.Lerp(characterCam.transform.position, end_Pos, Time.deltaTime * 10);
			// Unity's Vector3 == is approximate, so this snaps the camera onto end_Pos once it is
			// within tolerance and ends the glide.
			if(characterCam.transform.position == end_Pos){
				characterCam.transform.position = end_Pos;
				camMove = false;
			} 
			// The shadow, hidden when a move starts, reappears once the camera is within 0.01
			// units, which can happen a few frames before the snap.
			if(Vector3.Distance(characterCam.transform.position, end_Pos) < 0.01f){
				characterShadow.SetActive(true);
			}
		}
		
		// Both run on every frame, whether or not the camera is moving, so the labels and arrows
		// always follow now_characterNumber.
		ABILITYAni();
		ArrowCheck();	
	}
	
	/// <summary>
	/// Snaps the serve, power, sliding and speed counts to the outgoing character's values first,
	/// so the gauges animate from exact old values; a serve field of "7" gives 0.7.
	/// </summary>
	protected void LeftMove(){
		string[] characterInfo = GameManager.characters[now_characterNumber].ToString().Split('/');
		
		servePointCount = float.Parse(characterInfo[2])/10;
		powerPointCount = float.Parse(characterInfo[3])/10;
		slidingPointCount = float.Parse(characterInfo[5])/10;
		speedPointCount = float.Parse(characterInfo[6])/10;
		
		// Recorded before the index changes, so at index 0 both indexes stay equal and nothing
		// moves.
		before_characterNumber = now_characterNumber;
		
		if(now_characterNumber > 0){
			now_characterNumber -= 1;
			Debug.Log("캐릭터 이동 번호 : "+now_characterNumber);
			CharacterAni();
			
			end_Pos = new Vector3(now_characterNumber*-5,1.5f,3);
			camMove = true;
			characterShadow.SetActive(false);
		} 
		
		// Re-parsed after the possible move so GameManager receives the newly shown character;
		// p2Country is assigned before CountryFlag("2P") is called.
		characterInfo = GameManager.characters[now_characterNumber].ToString().Split('/');
		GameManager.p2Country = characterInfo[9];
		characterFlag.spriteName = GameManager.CountryFlag("2P");
		GameManager.p2Model = characterInfo[0];
		
		Debug.Log("캐릭터 좌측 이동");
	}
	
	/// <summary>
	/// Mirrors LeftMove, but the upper bound is max_character-1, so locked-out entries beyond the
	/// counted range are never reached.
	/// </summary>
	protected void RightMove(){
		string[] characterInfo = GameManager.characters[now_characterNumber].ToString().Split('/');
		
		servePointCount = float.Parse(characterInfo[2])/10;
		powerPointCount = float.Parse(characterInfo[3])/10;
		slidingPointCount = float.Parse(characterInfo[5])/10;
		speedPointCount = float.Parse(characterInfo[6])/10;
	
		before_characterNumber = now_characterNumber;
		
		if(now_characterNumber < max_character-1){
			now_characterNumber += 1;
			Debug.Log("캐릭터 이동 번호 : "+now_characterNumber);
			CharacterAni();
			
			end_Pos = new Vector3(now_characterNumber*-5,1.5f,3);
			camMove = true;
			characterShadow.SetActive(false);
		} 
		
		characterInfo = GameManager.characters[now_characterNumber].ToString().Split('/');
		GameManager.p2Country = characterInfo[9];
		characterFlag.spriteName = GameManager.CountryFlag("2P");
		GameManager.p2Model = characterInfo[0];
			
		Debug.Log("캐릭터 우측 이동");
	}
	
	protected void ArrowCheck(){
		string[] characterInfo = GameManager.characters[now_characterNumber].ToString().Split('/');
		
		// Only the "ENGLISH" setting shows field 0 directly; any other language goes through
		// GameManager.CharacterName.
		if(GameManager.language == "ENGLISH"){
			characterSelectName.text = characterInfo[0];
		} else {
			characterSelectName.text = GameManager.CharacterName(characterInfo[0]);
		}
		
		character_Serve.text = characterInfo[2];
		character_Power.text = characterInfo[3];
		
		character_Sliding.text = characterInfo[5];
		character_Speed.text = characterInfo[6];
		
		// With max_character 3: index 0 shows only the right arrow, index 1 shows both and index 2
		// shows only the left; with 0 or 1 characters, both arrows are hidden.
		if(max_character >1){
			if(now_characterNumber == 0){
				leftButton.SetActive(false);
				rightButton.SetActive(true);
			} else if(now_characterNumber == max_character-1){
				leftButton.SetActive(true);
				rightButton.SetActive(false);
			} else {
				leftButton.SetActive(true);
				rightButton.SetActive(true);
			}
		} else {
			leftButton.SetActive(false);
			rightButton.SetActive(false);
		}
	}
	
	/// <summary>
	/// Runs every frame. Each bar steps toward its target by the stat difference between previous
	/// and current character over gaugeChangeSpeed, and is clamped so it never overshoots. The
	/// step size is the raw difference while the target is divided by 10, so a 5-point difference
	/// steps 5/150 per frame toward a target range of tenths.
	/// </summary>
	protected void ABILITYAni(){
		
		string[] characterInfo = GameManager.characters[now_characterNumber].ToString().Split('/');
		string[] beforeCharacterInfo = GameManager.characters[before_characterNumber].ToString().Split('/');
		
		float change = 0;
		
		// At start both indexes are 0 and the counts are 0, so a serve of "7" steps 7/150 ≈ 0.047
		// per frame and reaches 0.7 in 15 frames.
		if(now_characterNumber == before_characterNumber){
			change = Mathf.Abs(float.Parse(characterInfo[2]));
		} else {
			change = Mathf.Abs(float.Parse(characterInfo[2]) - float.Parse(beforeCharacterInfo[2]));
		}
				
		// When the count already equals the target, neither branch runs, and the fill amount is
		// simply rewritten.
		if(servePointCount < float.Parse(characterInfo[2])/10){
			servePointCount += (change/gaugeChangeSpeed);
			
			if(servePointCount >= float.Parse(characterInfo[2])/10){
				servePointCount = float.Parse(characterInfo[2])/10;
			}
		} else if(servePointCount > float.Parse(characterInfo[2])/10){
			servePointCount -= (change/gaugeChangeSpeed);
			
			if(servePointCount <= float.Parse(characterInfo[2])/10){
				servePointCount = float.Parse(characterInfo[2])/10;
			}
		} 
		ui_serve.fillAmount = servePointCount;
		if(now_characterNumber == before_characterNumber){
			change = Mathf.Abs(float.Parse(characterInfo[3]));
		} else {
			change = Mathf.Abs(float.Parse(characterInfo[3]) - float.Parse(beforeCharacterInfo[3]));
		}
				
		if(powerPointCount < float.Parse(characterInfo[3])/10){
			powerPointCount += (change/gaugeChangeSpeed);
			
			if(powerPointCount >= float.Parse(characterInfo[3])/10){
				powerPointCount = float.Parse(characterInfo[3])/10;
			}
		} else if(powerPointCount > float.Parse(characterInfo[3])/10){
			powerPointCount -= (change/gaugeChangeSpeed);
			
			if(powerPointCount <= float.Parse(characterInfo[3])/10){
				powerPointCount = float.Parse(characterInfo[3])/10;
			}
		} 
		
		ui_power.fillAmount = powerPointCount;
		
		if(now_characterNumber == before_characterNumber){
			change = Mathf.Abs(float.Parse(characterInfo[7]));
		} else {
			change = Mathf.Abs(float.Parse(characterInfo[7]) - float.Parse(beforeCharacterInfo[7]));
		}
				
		// This gauge divides field 7 by 20 rather than 10, so "14" fills to 0.7, while its step
		// still uses the raw value: 14/150 per frame reaches it in 8 frames.
		if(LevelPointCount < float.Parse(characterInfo[7])/20){
			LevelPointCount += (change/gaugeChangeSpeed);
			
			if(LevelPointCount >= float.Parse(characterInfo[7])/20){
				LevelPointCount = float.Parse(characterInfo[7])/20;
			}
		} else if(LevelPointCount > float.Parse(characterInfo[7])/20){
			LevelPointCount -= (change/gaugeChangeSpeed);
			
			if(LevelPointCount <= float.Parse(characterInfo[7])/20){
				LevelPointCount = float.Parse(characterInfo[7])/20;
			}
		} 
		
		ui_jump.fillAmount = LevelPointCount;
		
		if(now_characterNumber == before_characterNumber){
			change = Mathf.Abs(float.Parse(characterInfo[5]));
		} else {
			change = Mathf.Abs(float.Parse(characterInfo[5]) - float.Parse(beforeCharacterInfo[5]));
		}
				
		if(slidingPointCount < float.Parse(characterInfo[5])/10){
			slidingPointCount += (change/gaugeChangeSpeed);
			
			if(slidingPointCount >= float.Parse(characterInfo[5])/10){
				slidingPointCount = float.Parse(characterInfo[5])/10;
			}
		} else if(slidingPointCount > float.Parse(characterInfo[5])/10){
			slidingPointCount -= (change/gaugeChangeSpeed);
			
			if(slidingPointCount <= float.Parse(characterInfo[5])/10){
				slidingPointCount = float.Parse(characterInfo[5])/10;
			}
		} 
		
		ui_sliding.fillAmount = slidingPointCount;
		
		if(now_characterNumber == before_characterNumber){
			change = Mathf.Abs(float.Parse(characterInfo[6]));
		} else {
			change = Mathf.Abs(float.Parse(characterInfo[6]) - float.Parse(beforeCharacterInfo[6]));
		}
				
		if(speedPointCount < float.Parse(characterInfo[6])/10){
			speedPointCount += (change/gaugeChangeSpeed);
			
			if(speedPointCount >= float.Parse(characterInfo[6])/10){
				speedPointCount = float.Parse(characterInfo[6])/10;
			}
		} else if(speedPointCount > float.Parse(characterInfo[6])/10){
			speedPointCount -= (change/gaugeChangeSpeed);
			
			if(speedPointCount <= float.Parse(characterInfo[6])/10){
				speedPointCount = float.Parse(characterInfo[6])/10;
			}
		} 
		
		ui_speed.fillAmount = speedPointCount;
	}
	
	
	/// <summary>
	/// Each drag event with any horizontal movement turns the model a fixed 5 degrees, whatever its
	/// size; dragging right lowers the yaw. Drags are ignored while isBuyWindow is true.
	/// </summary>
	void OnDrag(Vector2 delta){
		if(!isBuyWindow){
			float dragSpeed = 5;
			if(delta.x != 0){
				if(delta.x > 0){  
					cha_rot_Y -= dragSpeed;
				} else {
					cha_rot_Y += dragSpeed;
				}
				nowcha.transform.eulerAngles = new Vector3(0, cha_rot_Y, 0);
			}
		}	
	}
	
	void Reset(){
		string[] spawnCharInfo;
		
		// Clears the rotation of every character model, so none keeps a drag angle from an earlier
		// visit.
		for(int i=0; i<GameManager.characters.Count; i++){
			string[] characterInfo = GameManager.characters[i].ToString().Split('/');
			GameObject.Find(characterInfo[0]).transform.eulerAngles = new Vector3(0, 0, 0);
		}
		
		cha_rot_Y = 0;
		
		max_character = 0;
		
			
			// Counts one for each characterLock entry until field 1 first parses as true, then
			// adds one more for that entry only if characters has room, and stops. Entries false,
			// false, true give 3; with no true entry the count equals the number of entries.
			// bool.Parse throws on text other than true or false.
			foreach (string charInfo in GameManager.characterLock){				
				string[] lockInfo = charInfo.Split('/');
				if(bool.Parse(lockInfo[1])){
					if(GameManager.characters.Count > max_character){
						max_character++;
					}
					break;
				}
				max_character++;
			} 
		
		// now_characterNumber is not reset here, so the screen reopens on the last chosen index.
		spawnCharInfo = GameManager.characters[now_characterNumber].ToString().Split('/');
		Debug.Log("최초 캐릭 : "+spawnCharInfo[0]+"/"+spawnCharInfo[9]);
		nowcha = GameObject.Find(spawnCharInfo[0]);
		GameManager.p2Model = spawnCharInfo[0];
		GameManager.p2Country = spawnCharInfo[9];
		characterFlag.spriteName = GameManager.CountryFlag("2P");
		nowcha.animation.Play("stand");
	}
}
