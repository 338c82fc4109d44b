using UnityEngine;
using System.Collections;

using System.IO;


//게임 데이터를 저장해 놓은 클래스
public class GameManager : MonoBehaviour {
	//게임 시작 순간부터 게임 종료 시까지 유지되는 게임 정보
	public static string saveDirectory;

	public static string language = "ENGLISH";	//처음에는 영어로 시작
	public static string smashRange = "Beginner";	//공격 영역 설정

	public static string nowMenu;	//현재 진행중인 메뉴(씬 구분)
	public static string beforeMenu;	//이전에 진행된 메뉴(암적 데이터 --> 메뉴면 대전, 토너먼트면 토너먼트 진출 승패)
	public static string AIMode = "semi";	//AI 사슌이 or 반자동이(반자동은 조절, 좌우 이동이 없다) EASY, NORMAL, HARD

	public static bool isSound = true;	//효과음
	public static bool isBGM = true;	//배경음
	public static bool isUpdate = false;	//업데이트 감지
	public static bool isFirst = true;	//첫번째 시작함?
	public static bool isQuit = false;	//종료버튼은 누른건가?
	public static bool isFileReset = false;		//save data reset?

	public static string playerName = "GUEST";		//플레이어 이름
	public static string playerCountry;		//플레이어 국적
	public static string playerModel = "lena";		//플레이어 캐릭터
	public static string tutoClear = "None";		//클리어된 튜토리얼 갯수(스토리)

	public static int playerLevel = 1;	//플레이어 레벨
	public static int playerPoint;	//플레이어 포인트
	public static int playerMAXLevel = 50;	//최대 레벨(스토리에 도달)
	public static int playerMAXPoint = 1000000;	//최대 포인트(스토리에 도달)
	public static float playerEXP = 0;	//플레이어 경험치

	//플레이어 능력치
	public static float player_Serve;
	public static float player_Power;
	public static float player_Sliding;
	public static float player_Speed;

	public static string controlPlayer = "1P";	//1P제어중(1P나 2P중 하나)

	public static System.Collections.ArrayList characterLock = new System.Collections.ArrayList();			//캐릭터 잠금(스토리)
	public static System.Collections.ArrayList characters = new System.Collections.ArrayList();				//캐릭터 갯수(스토리)
	
	public static System.Collections.ArrayList courtLock = new System.Collections.ArrayList();				//코트 잠금(선택)
	public static System.Collections.ArrayList courts = new System.Collections.ArrayList();					//코트 갯수(선택)
	
	public static int win_Ama = 0;	//아마추어 클리어
	public static int win_Semi = 0;	//세미 클리어
	public static int win_Pro = 0;	//투어 클리어
	public static int win_World = 0;	//월즈 클리어
	public static string AIDifficulty = "Ama";	//AI 난이도(토너먼트)

	public static int single_Match = 0;		//싱글 대전 판수
	public static int single_Win = 0;	//싱글 이긴 수
	public static int multi_Match = 0;	//멀티 대전 판수
	public static int multi_Win = 0;	//멀티 이긴 수

	public static bool tournament_PlayerWin;	//토너먼트 중이라면 승패를 이곳에 기록시킴

	public static System.Collections.ArrayList tourList= new System.Collections.ArrayList();	//시합 진행 정보(num/charecter) ex - 1/Lena
	public static System.Collections.ArrayList tourStatus= new System.Collections.ArrayList();	//상대 능력치 정보(Lena/97/80/95/Profession) ex - 캐릭터/서브/파워/픽업/스피드
	public static System.Collections.ArrayList tourcharacters = new System.Collections.ArrayList();	//총 참가 인원(기본 캐릭터로 구성)
	public static System.Collections.ArrayList tourCourts = new System.Collections.ArrayList();	//총 네트워크 정보(대진)

	public static int gameCount = 1;	//게임 진행 카운트(스토리)

	public static int p1Level;	//1P 레벨
	public static int p2Level;	//2P 레벨
	public static int p1ModelNumber;	//1P 관리용 인덱스
	public static int p2ModelNumber;	//2P 관리용 인덱스

	//능력치 정보
	public static float p1_Serve;		//P1서브(난이도에 반비례)
	public static float p1_Power;		//P1파워(난이도 복잡 105 ~ 95)
	public static float p1_Level;	//P1픽업(난이도에 반비례)
	public static float p1_Sliding;		//P1슬라이딩(난이도 완만 25 ~ 5)
	public static float p1_Speed;		//P1스피드(난이도 복잡 1.15 ~ 1.05)
	public static float p1_Stamina;		//P1스테이미나

	public static float p2_Serve;		//P2서브(100)
	public static float p2_Power;		//P2파워
	public static float p2_Level;	//P2픽업
	public static float p2_Sliding;		//P2슬라이딩
	public static float p2_Speed;		//P2스피드
	public static float p2_Stamina;		//P2스테이미나

	public static string p1Name;	//P1이름
	public static string p1Model;	//P1캐릭터(이미지도 동일한 이름으로 한다)
	public static string p1Country;	//1P나라
	public static string p2Name;	//P2이름
	public static string p2Model;	//P2캐릭터(이미지도 동일한 이름으로 한다)
	public static string p2Country;	//2P나라
	
	public static string courtName;	//전투에 참가하는 코트명
	public static string firstStrike;	//첫서브권

	public static int tourCount;	//토너먼트 시합 진행 카운트
	public static int tourNumber;	//토너먼트 이번 대전 넘버(2단계: 1또는2 이겼나? / 8단계 4단계: 1또는2 / 1또는 4 / 2또는 3 이겼나?)

	public static bool tourWin;		//토너먼트 시합의 승패여부(마지막 결승을 말한다 false --> 즉, 플레이어가 아닌 상대가 우승선수이거나 튕김 상태 true --> 플레이어 우승!!!)
	
	//세이브 파일 구조를 바꿨을때 들어가는 함수
	public static void ChangeSaveFiles ()
	{
		////////////////////////////////////////////////////
		//기존 파일 포맷을 xml로 바꾸기
		if( File.Exists(saveDirectory + "Player.txt") ) {
			//읽기
			TextReader tr = File.OpenText(saveDirectory + "Player.txt");
			
			//쓰기
			FileStream fs = new FileStream (saveDirectory + "Player.xml",FileMode.Create,FileAccess.Write);
			StreamWriter sw = new StreamWriter(fs);
			// Lines are copied as they are; only the extension changes, so the new .xml file still
			// holds slash-separated plain text, not XML.
			while (tr.Peek()>0) {
				sw.WriteLine(tr.ReadLine());
			}
			sw.Close();
			fs.Close();
			
			//로드
			tr.Close();
			//파일삭제
			File.Delete(saveDirectory + "Player.txt");
		}
		//////////////////////////////////////////////////////
		//기존 파일 포맷을 xml로 바꾸기
		if( File.Exists(saveDirectory + "Option.txt") ) {
			//읽기
			TextReader tr = File.OpenText(saveDirectory + "Option.txt");
			
			//쓰기
			FileStream fs = new FileStream (saveDirectory + "Option.xml",FileMode.Create,FileAccess.Write);
			StreamWriter sw = new StreamWriter(fs);
			// Only the first line is copied, because LoadOption reads only one line from
			// Option.xml.
			sw.WriteLine(tr.ReadLine());
			sw.Close();
			fs.Close();
			
			//로드
			tr.Close();
			//파일삭제
			File.Delete(saveDirectory + "Option.txt");
		}
		//////////////////////////////////////////////////////
		//기존 파일 포맷을 xml로 바꾸기
		if( File.Exists(saveDirectory + "ChaLock.txt") ) {
			//읽기
			TextReader tr = File.OpenText(saveDirectory + "ChaLock.txt");
			
			//쓰기
			FileStream fs = new FileStream (saveDirectory + "ChaLock.xml",FileMode.Create,FileAccess.Write);
			StreamWriter sw = new StreamWriter(fs);
			while (tr.Peek()>0) {
				sw.WriteLine(tr.ReadLine());
			}
			sw.Close();
			fs.Close();
			
			//로드
			tr.Close();
			//파일삭제
			File.Delete(saveDirectory + "ChaLock.txt");
		}
		///////////////////////////////////////////////////////
		//기존 파일 포맷을 xml로 바꾸기
		if( File.Exists(saveDirectory + "CourtLock.txt") ) {
			//읽기
			TextReader tr = File.OpenText(saveDirectory + "CourtLock.txt");
			
			//쓰기
			FileStream fs = new FileStream (saveDirectory + "CourtLock.xml",FileMode.Create,FileAccess.Write);
			StreamWriter sw = new StreamWriter(fs);
			while (tr.Peek()>0) {
				sw.WriteLine(tr.ReadLine());
			}
			sw.Close();
			fs.Close();
			
			//로드
			tr.Close();
			//파일삭제
			File.Delete(saveDirectory + "CourtLock.txt");
		}
		
		Debug.LogError("저장파일 변환 완료!!!");
	}

	//플레이어 캐릭터, 전적 정보등을 로드하는 함수
	public static void LoadStatus ()
	{
		if( File.Exists(saveDirectory + "Player.xml") ) {
			FileStream fs = new FileStream (saveDirectory + "Player.xml",FileMode.Open,FileAccess.Read);
			StreamReader sr = new StreamReader(fs);
			string[] cha_status;
			int count = 0;
			while (sr.Peek()>0) {
				cha_status = sr.ReadLine().Split ('/');
				// Line order is fixed: 0 profile, 1 tournament wins, 2 single record, 3 multi
				// record, 4 tutorial. It must match the WriteLine order in SaveFiles.
				switch (count) {
					//1번 상태정보
				case 0:
					playerName = cha_status[0];	//플레이어 이름
					p1Name = cha_status[0];	//게임 시작을 위한 1P 이름
					playerLevel = int.Parse(cha_status[1]);	//플레이어 레벨
					// playerEXP is a float, but it is parsed as int here. A saved value such as
					// "12.5" would make int.Parse throw.
					playerEXP = int.Parse(cha_status[2]);	//플레이어 경험치
					playerPoint = int.Parse(cha_status[3]);	//플레이어 점수
					break;
					//2번 토너먼트 정보
				case 1:
					win_Ama = int.Parse(cha_status[0]);	//아마추어 클리어
					win_Semi = int.Parse(cha_status[1]);	//세미 클리어
					win_Pro = int.Parse(cha_status[2]);	//투어 클리어
					win_World = int.Parse(cha_status[3]);	//월드 클리어
					break;
					//3번 싱글 전적 정보
				case 2:
					single_Match = int.Parse(cha_status[0]);	//싱글 대전 판수
					single_Win = int.Parse(cha_status[1]);		//싱글 이긴 판수
					break;
					//4번 멀티 전적 정보
				case 3:
					multi_Match = int.Parse(cha_status[0]);	//멀티 대전 판수
					multi_Win = int.Parse(cha_status[1]);		//멀티 이긴 판수
					break;
					//5번 튜토리얼 정보
				case 4:
					tutoClear = cha_status[0];		//튜토
					break;
				}
				count++;
			}
			sr.Close();
			fs.Close();
		}
	}
	//경기 옵션 정보가 있을 경우 가져옴
	public static void LoadOption ()
	{
		if( File.Exists(saveDirectory + "Option.xml") ) {
			FileStream fs = new FileStream (saveDirectory + "Option.xml",FileMode.Open,FileAccess.Read);
			StreamReader sr = new StreamReader(fs);
			string[] temp_str = sr.ReadLine().Split ('/');
			isSound = bool.Parse(temp_str[0]);
			isBGM = bool.Parse(temp_str[1]);
			language = temp_str[2];
			//스매시 하는 영역 처리
			if( temp_str.Length > 3 ) {
				smashRange = temp_str[3];
			}
			sr.Close();
			fs.Close();
			
			Debug.Log("스매시 영역 모드 : " + smashRange);
		}
	}

	//캐릭터 정보를 가져오는 함수(이미지, 이름, 캐릭터 ~까지가 기본 구성요소)
	public static void LoadCharacter ()
	{
		characters.Clear();
		characterLock.Clear();
		
		//캐릭터 정보를 가져와서 사용할 수 있게 만든다.
		TextAsset tet = (TextAsset)Resources.Load ("SettingText/Charecter");
		StringReader sr = new StringReader (tet.text);
		
		float cha_posX = 0;
		// Random.Range with ints excludes the upper bound, so this picks a racket from Laket_1 to
		// Laket_5. All menu characters share it.
		int rand = Random.Range (1, 6);
		string la_pre = "Laket_" + rand;
		
		bool isUpdateCha = false;
		
		// If a lock file exists, the locks come from that file instead of the defaults. This keeps
		// what the player has already unlocked.
		if( File.Exists(saveDirectory + "ChaLock.xml") ) {
			isUpdateCha = true;
		}
		
		int p = 0;
		while (sr.Peek()>0) {
			string temp_str = sr.ReadLine();
			string[] temp_ch;
			temp_ch = temp_str.Split ('/');
			
			//객체 형태를 가진 배열
			characters.Add (temp_str);
			
			//잠김상태 구분까지 하여 설정한다.
			if( !isUpdateCha ) {
				// With no save, the first character and "Random" start unlocked and all others
				// start locked.
				if( p == 0 || temp_ch[0] == "Random" ) {
					characterLock.Add (temp_ch[0]+"/"+false);
				//나머지는 true
				} else {
					characterLock.Add (temp_ch[0]+"/"+true);
				}
				
				Debug.Log("캐릭터 잠금상태 : (" + temp_ch[0] + ") " + characterLock[p]);			
			}
			
			// During a save reset, only the lists are rebuilt. No menu models are spawned.
			if( !isFileReset ) {
				//캐릭터 이미지 모델
				string p_pre = "Prefab/GamePlay/Characters/";
				string a_pre = "Prefab/MainMenu/Animation/";
				GameObject c_ch = (GameObject)Resources.Load (p_pre + temp_ch[0]);
				GameObject cha = Instantiate (c_ch) as GameObject;
				cha.name = temp_ch[0];
				// Each model is placed 5 units further along negative x (0, -5, -10, ...). cha_posX
				// also names the racket.
				cha.transform.position = new Vector3(cha_posX, 0, 0);
				cha.transform.eulerAngles = new Vector3(0, 0, 0);
				
				TextAsset tet2 = (TextAsset)Resources.Load ("SettingText/MainMenuAni");
				StringReader sr2 = new StringReader (tet2.text);
				while (sr2.Peek()>0) {
					string sa_pre = sr2.ReadLine();
					AnimationClip c_ac = (AnimationClip)Resources.Load (a_pre + sa_pre, typeof(AnimationClip));
					cha.animation.AddClip (c_ac, sa_pre);
				}
				
				//라켓 설정
				GameObject cla = (GameObject)Resources.Load ("Prefab/GamePlay/Laket/" + la_pre, typeof(GameObject));
				GameObject ra = Instantiate (cla) as GameObject;
				ra.name = "Laket_" + cha_posX;
				// This hierarchy path has to match the character prefab's bone names exactly, or
				// Find returns null.
				ra.transform.parent = GameObject.Find(cha.name + "/player_D/player/player Pelvis/player Spine/player Spine1/player Neck/player R Clavicle/player R UpperArm/player R Forearm/player R Hand/LaketPoint").transform;
				ra.transform.localPosition = new Vector3(-2, 0, -7);
				ra.transform.localEulerAngles = new Vector3(0, 0, 0);
				cha_posX -= 5;
			}
			p++;
		}
		
		sr.Close();
		
		//잠금 상태를 통합했을때(호감도 시스템이 들어갔을 경우)
		if( isUpdateCha ) {
			FileStream fs2 = new FileStream (saveDirectory + "ChaLock.xml",FileMode.Open,FileAccess.Read);
			StreamReader sr2 = new StreamReader(fs2);
			while (sr2.Peek()>0) {
				characterLock.Add (sr2.ReadLine());
			}
			sr2.Close();
			fs2.Close();
			
			Debug.Log("(업데이트) 기존 캐릭터 갯수 : " + characterLock.Count + " / 신규 캐릭터 갯수 : " + characters.Count);
		}
		
		//업데이트 되면 추가 된 캐릭터를 넣기
		if( isUpdateCha && characters.Count > characterLock.Count ) {
			isUpdate = true;
			
			for (int i=0; i<characterLock.Count; i++) {
				string[] now_cha = characters[i].ToString().Split ('/');
				string[] now_lock = characterLock[i].ToString().Split ('/');
				// A saved entry that does not match the character at the same position gets a
				// locked entry inserted for the new character. This keeps characterLock in the
				// same order as characters.
				if( now_cha[0] != now_lock[0] ) {
					characterLock.Insert(i, now_cha[0] + "/" + true);
				}
			}
			
			// Count has to be read again after the inserts. The remaining tail entries are then
			// appended as locked.
			for (int i=characterLock.Count; i<characters.Count; i++) {
				string[] now_cha = characters[i].ToString().Split ('/');
				characterLock.Add(now_cha[0] + "/" + true);
			}
		}
		
		Debug.Log ("(메인메뉴) 전체 캐릭터 로드 완료");
	}

	//코트 정보를 가져오는 함수(해당 지역 / 날씨 / 비쥬얼(나중에) / BGM)
	public static void LoadCourt ()
	{
		courtLock.Clear();
		courts.Clear();
		
		bool isUpdateCourt = false;
		//코트 정보를 가져와서 사용할 수 있게 만든다.
		if( File.Exists(saveDirectory + "CourtLock.xml") ) {
			isUpdateCourt = true;
		}
		
		TextAsset tet = (TextAsset)Resources.Load ("SettingText/Court");
		StringReader sr = new StringReader (tet.text);
		float i = 0;
		while (sr.Peek()>0) {
			string temp_str = sr.ReadLine();
			string[] cou_status;
			cou_status = temp_str.Split ('/');
			
			//객체 형태를 가진 배열
			courts.Add (temp_str);
			
			if( !isUpdateCourt ) {
				//잠김상태 구분까지 하여 설정한다.
				if( i < 3 || cou_status[0] == "Random" ) {
					courtLock.Add (cou_status[0] + "/" + false);	//처음 3개는 잠금이 풀린채로 시작
				//나머지는 true
				} else {
					courtLock.Add (cou_status[0] + "/" + true);
				}
			}
			
			i++;
		}
		
		//잠금 상태를 통합했을때(호감도 시스템이 들어갔을 경우)
		if( isUpdateCourt ) {
			FileStream fs2 = new FileStream (saveDirectory + "CourtLock.xml",FileMode.Open,FileAccess.Read);
			StreamReader sr2 = new StreamReader(fs2);
			while (sr2.Peek()>0) {
				courtLock.Add (sr2.ReadLine());
			}
			sr2.Close();
			fs2.Close();
		}
		
		//업데이트 되면 추가 된 코트를 넣기
		if( isUpdateCourt && courts.Count > courtLock.Count ) {
			isUpdate = true;
			
			for (int j=0; j<courtLock.Count; j++) {
				string[] now_cou = courts[j].ToString().Split ('/');
				string[] now_lock = courtLock[j].ToString().Split ('/');
				if( now_cou[0] != now_lock[0] ) {
					courtLock.Insert(j, now_cou[0] + "/" + true);
				}
			}
			
			for (int j=courtLock.Count; j<courts.Count; j++) {
				string[] now_cou = courts[j].ToString().Split ('/');
				courtLock.Add(now_cou[0] + "/" + true);
			}
		}
		
		Debug.Log ("(메인메뉴) 배경 로드 완료");
		
		//데이터 갱신하기
		if( isUpdate ) {
			SaveLock();
		}
	}

	//토너먼트 참가자 정보와 상대 능력치 정보를 가져오는 함수 (각 단계별로 4명 존재)
	public static void LoadTournamentStatus ()
	{
		//TournamentStatus
		TextAsset tet = (TextAsset)Resources.Load ("SettingText/TournamentStatus");
		StringReader sr = new StringReader (tet.text);
		while (sr.Peek()>0) {
			//리스트에 계속 기록함
			tourStatus.Add (sr.ReadLine());
		}
	}

	//파일 저장하는 함수
	public static void SaveFiles ()
	{
		string path = saveDirectory + "Player.xml";
		//파일이 있을 경우 기존 파일을 지운다.
		if ( File.Exists(path) ) {
			File.Delete(path);
		}
		FileStream fs = new FileStream (path,FileMode.Create,FileAccess.Write);
		StreamWriter sw = new StreamWriter(fs);
		
		//플레이어 캐릭터, 전적등을 위한 정보
		sw.WriteLine(playerName + "/" + playerLevel + "/" + playerEXP + "/" + playerPoint);
		//토너먼트 전적 정보
		sw.WriteLine(win_Ama + "/" + win_Semi + "/" + win_Pro + "/" + win_World);
		//싱글 게임 전적 정보
		sw.WriteLine(single_Match + "/" + single_Win);
		//멀티 게임 전적 정보
		sw.WriteLine(multi_Match + "/" + multi_Win);
		//튜토리얼 정보
		sw.WriteLine(tutoClear);
		
		sw.Close();
		fs.Close ();
		
		//////////////////////////////////////////////////////
		//잠금 정보 저장도!!
		SaveLock();
		
		Debug.LogError("파일 저장 완료!!");
	}

	//잠금 상태 정보를 저장하는 함수(캐릭터와 코트)
	public static void SaveLock ()
	{
		//캐릭터 잠금 저장하기
		string path2 = saveDirectory + "ChaLock.xml";
		if( File.Exists(path2) ) {
			File.Delete(path2);
		}
		FileStream fs2 = new FileStream (path2,FileMode.Create,FileAccess.Write);
		StreamWriter sw2 = new StreamWriter(fs2);
		// Each entry is written as "name/bool", one per line, in list order. The load merge
		// depends on that order.
		foreach (string lock_str in characterLock) {
			sw2.WriteLine(lock_str);
		}
		
		sw2.Close();
		fs2.Close ();
		
		//해제된 코트 저장하기
		string path3 = saveDirectory + "CourtLock.xml";
		if( File.Exists(path3) ) {
			File.Delete(path3);
		}
		FileStream fs3 = new FileStream (path3,FileMode.Create,FileAccess.Write);
		sw2 = new StreamWriter(fs3);
		foreach (string lock_str in courtLock ) {
			sw2.WriteLine(lock_str);
		}
		
		sw2.Close();
		fs3.Close();
		
		Debug.Log("잠금상태 저장 완료!!");
	}
	//옵션 정보를 저장하는 함수
	public static void SaveOption ()
	{
		Debug.Log("저장 장소 : " + saveDirectory);

		//파일이 있을 경우 기존 파일을 지운다.
		if ( File.Exists(saveDirectory + "Option.xml") ) {
			File.Delete(saveDirectory + "Option.xml");
		}
		FileStream fs = new FileStream (saveDirectory + "Option.xml",FileMode.Create,FileAccess.Write);
		StreamWriter sw = new StreamWriter(fs);
		
		sw.WriteLine(isSound + "/" + isBGM + "/" + language + "/" + smashRange);
		
		sw.Close();
		fs.Close ();

		Debug.Log("옵션 저장 완료!!");
	}

	//1P 능력치 정보를 가져오는 함수
	public static void Set1PStatus ()
	{
		//캐릭터 정보를 가져와서 사용할 수 있게 만든다.
		foreach (string temp_str in characters ) {
			string[] cha_status = temp_str.Split ('/');
			//이름 구분
			if( p1Model == cha_status[0] ) {
				// Character lines are name/?/serve/power/level/sliding/speed/stamina. Field 1 is
				// skipped. If no name matches, the old p1 values stay.
				p1_Serve = int.Parse(cha_status[2]);
				p1_Power = int.Parse(cha_status[3]);
				p1_Level = int.Parse(cha_status[4]);
				p1_Sliding = int.Parse(cha_status[5]);
				p1_Speed = int.Parse(cha_status[6]);
				p1_Stamina = int.Parse(cha_status[7]);
				break;
			}
		}
	}

	//2P 능력치 정보를 가져오는 함수
	public static void Set2PStatus ()
	{
		p2Name = p2Model;	//이미지 --> 이름 갱신도!
		Debug.Log("2P 능력치 셋팅 : " + p2Model);

		//게임 메뉴일 경우(코트에서 참조해온 정보가 온다)
		if ( beforeMenu != "Tournament" ) {
			//캐릭터 정보를 가져와서 사용할 수 있게 만든다.
			foreach (string temp_str in characters ) {
				string[] cha_status = temp_str.Split ('/');
				Debug.Log("이름 대조 : " + p2Model + "/" + cha_status[0]);
				//이름 구분
				if( p2Model == cha_status[0] ) {
					p2_Serve = int.Parse(cha_status[2]);
					p2_Power = int.Parse(cha_status[3]);
					p2_Level = int.Parse(cha_status[4]);
					p2_Sliding = int.Parse(cha_status[5]);
					p2_Speed = int.Parse(cha_status[6]);
					p2_Stamina = int.Parse(cha_status[7]);
					break;
				}
			}
			Debug.Log("1P 능력치 : " + p1_Serve + "/" + p1_Power + "/" + p1_Sliding + "/" + p1_Speed + "/" + p1_Stamina);
		//토너먼트 메뉴일 경우
		} else {
			int seq = 0;
			// The stages overlap between difficulties. For example, Ama's final (seq 2) uses the
			// same stats as Semi's first round. An unknown tourCount leaves seq at 0.
			switch(AIDifficulty) {
				//난이도 순서대로
			case "Ama":
				switch(tourCount) {
				case 8:
					seq = 0;
					break;
				case 4:
					seq = 1;
					break;
				case 2:
					seq = 2;
					break;
				}
				break;
			case "Semi":
				switch(tourCount) {
				case 8:
					seq = 2;
					break;
				case 4:
					seq = 3;
					break;
				case 2:
					seq = 4;
					break;
				}
				break;
			case "Pro":
				switch(tourCount) {
				case 8:
					seq = 4;
					break;
				case 4:
					seq = 5;
					break;
				case 2:
					seq = 6;
					break;
				}
				break;
			case "World":
				switch(tourCount) {
				case 8:
					seq = 6;
					break;
				case 4:
					seq = 7;
					break;
				case 2:
					seq = 8;
					break;
				}
				break;
			}

			//AI 사람 정보를 불러옴(tourStatus)
			string[] tourStatusString = tourStatus[seq].ToString().Split('/');
			p2_Serve = int.Parse (tourStatusString[0]);
			p2_Power = int.Parse (tourStatusString[1]);
			p2_Level = int.Parse (tourStatusString[2]);
			p2_Sliding = int.Parse (tourStatusString[3]);
			p2_Speed = int.Parse (tourStatusString[4]);
			p2_Stamina = int.Parse (tourStatusString[5]);
		}
		Debug.Log("2P 능력치 : " + p2_Serve + "/" + p2_Power + "/" + p2_Sliding + "/" + p2_Speed + "/" + p2_Stamina);
	}

	//게임 코트 정보를 가져옴
	public static string SearchBGM ()
	{
		string bgm = string.Empty;
		// There is no break, so the last court with a matching name wins. If there is no match, an
		// empty string is returned. BGM is field 3.
		foreach (string temp_str in courts ) {
			string[] cou_status = temp_str.Split ('/');
			if( courtName == cou_status[0] ) {
				bgm = cou_status[3];
			}
		}
		
		return bgm;
	}

	//국기를 설정하는 함수
	public static string CountryFlag (string name)
	{
		string flag_img = string.Empty;
		//1P, 2P 일 경우는 나라에 대입
		if (name == "1P") {
			name = p1Country;
		} else if (name == "2P") {
			name = p2Country;
		}

		switch(name) {
		case "USA":
			flag_img = "FLAG4";
			break;
		case "CHINA":
			flag_img = "FLAG3";
			break;
		case "ENGLAND":
			flag_img = "FLAG1";
			break;
		case "RUSSIA":
			flag_img = "FLAG5";
			break;
		case "KOREA":
			flag_img = "FLAG2";
			break;
		case "AUSTRALIA":
			flag_img = "FLAG6";
			break;
		case "JAPAN":
			flag_img = "FLAG7";
			break;
		case "SPAIN":
			flag_img = "FLAG8";
			break;
		case "FRANCE":
			flag_img = "FLAG9";
			break;
		case "GERMANY":
			flag_img = "FLAG10";
			break;
		default:
			// The upper bound is excluded, so unknown countries get a random flag from FLAG1 to
			// FLAG9, never FLAG10.
			int rand = Random.Range(1, 10);
			flag_img = "FLAG" + rand;
			break;
		}

		return flag_img;
	}
	//코트 이름을 가져오는 함수
	public static string CourtName (string court)
	{
		string name = string.Empty;

		// Only Korean and Japanese are handled here. Any other language, or an unknown court,
		// returns an empty string, so the caller must supply its own text.
		switch(language) {
		case "KOREAN":
			switch(court) {
			case "Forest":
				name = "숲";
				break;
			case "Beach":
				name = "해변";
				break;
			case "City":
				name = "도시";
				break;
			case "Rooftop":
				name = "옥상";
				break;
			case "Moon":
				name = "달";
				break;
			case "Desert":
				name = "사막";
				break;
			case "Cemetery":
				name = "공동묘지";
				break;
			case "Snowforest":
				name = "눈 숲";
				break;
			case "Gym":
				name = "체육관";
				break;
			case "Dock":
				name = "선착장";
				break;
			case "Random":
				name = "무작위";
				break;
			}
			break;
		case "JAPANESE":
			switch(court) {
			case "Forest":
				name = "森";
				break;
			case "Beach":
				name = "ビーチ";
				break;
			case "City":
				name = "都市";
				break;
			case "Rooftop":
				name = "屋上";
				break;
			case "Moon":
				name = "ムーン";
				break;
			case "Desert":
				name = "砂漠";
				break;
			case "Cemetery":
				name = "墓地";
				break;
			case "Snowforest":
				name = "雪の森";
				break;
			case "Gym":
				name = "体育館";
				break;
			case "Dock":
				name = "マリーナ";
				break;
			case "Random":
				name = "ランダム";
				break;
			}
			break;
		}
		
		return name;
	}
	//캐릭터 이름을 가져오는 함수
	public static string CharacterName (string name)
	{
		string chaName = string.Empty;

		switch(language) {
		case "KOREAN":
			switch(name) {
			case "LENA":
				chaName = "레나";
				break;
			case "YUI":
				chaName = "유이";
				break;
			case "NANA":
				chaName = "나나";
				break;
			case "SUZY":
				chaName = "수지";
				break;
			case "JANE":
				chaName = "제인";
				break;
			case "MEI":
				chaName = "메이";
				break;
			case "NATASHA":
				chaName = "나타샤";
				break;
			case "KAREN":
				chaName = "카렌";
				break;
			case "EMILY":
				chaName = "에밀리";
				break;
			case "ALICE":
				chaName = "엘리스";
				break;
			}
			break;
		case "JAPANESE":
			switch(name) {
			case "LENA":
				chaName = "レナ";
				break;
			case "YUI":
				chaName = "ユイ";
				break;
			case "NANA":
				chaName = "ナナ";
				break;
			case "SUZY":
				chaName = "スージー";
				break;
			case "JANE":
				chaName = "ジェーン";
				break;
			case "MEI":
				chaName = "メイ";
				break;
			case "NATASHA":
				chaName = "ナターシャ";
				break;
			case "KAREN":
				chaName = "カレン";
				break;
			case "EMILY":
				chaName = "エミリー";
				break;
			case "ALICE":
				chaName = "アリス";
				break;
			}
			break;
		// For other languages the key is returned unchanged. An unknown name in Korean or Japanese
		// returns an empty string.
		default:
			chaName = name;
			break;
		}

		return chaName;
	}
}
