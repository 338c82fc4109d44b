/*
 * Fills each menu screen's UI labels with fixed English, Korean or Japanese text, chosen by
 * GameManager.language. Each screen has its own method. It switches on the exact language string
 * and writes only that screen's labels, so those labels must be assigned when it runs. Any other
 * language value leaves the labels as they are. LanguageLoad picks the method from
 * GameManager.nowMenu, so both nowMenu and language need to be set before it is called.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class LanguageManager : MonoBehaviour {
	static Dictionary<string, int> Nick_LangusageStr;
	static Dictionary<string, int> Main_LangusageStr;
	static Dictionary<string, int> Option_LangusageStr;
	static Dictionary<string, int> SelectPlayer_LangusageStr;
	static Dictionary<string, int> OpponentPlayer_LangusageStr;
	static Dictionary<string, int> SelectCourt_LangusageStr;
	static Dictionary<string, int> Store_LangusageStr;
	static Dictionary<string, int> StoreChar_LangsuageStr;
	static Dictionary<string, int> MyRecord_LanguageStr;
	static Dictionary<string, int> TourSelectLevel_LanguageStr;
	static Dictionary<string, int> Tournament_LanguageStr;
	static Dictionary<string, int> OfCoin_LanguageStr;
	static Dictionary<string, int> Etc_LanguageStr;



	//닉네임 설정 화면
	public UILabel nick_setNickNameLabel; 
	public UILabel nick_nickNameLabel;
	public UILabel nick_languageLabel;
	public UILabel nick_makeInfoLabel;

	//메인화면
	public UILabel main_Tournament;
	public UILabel main_Single;
	public UILabel main_Store;
	public UILabel main_Tutorial;
	public UILabel main_MyRecord;
	public UILabel main_purchase;

	//환경 화면
	public UILabel option_option;
	public UILabel option_Music;
	public UILabel option_Sound;
	public UILabel option_Language;	
	public UILabel option_Reset;
	public UILabel option_SmashRange;


	//캐릭터 선택 화면
	public UILabel sp_SelectPlayer;
	public UILabel sp_Serve;
	public UILabel sp_Power;
	public UILabel sp_Sliding;
	public UILabel sp_Speed;

	//상대 캐릭터 선택 화면
	public UILabel op_SelectPlayer;
	public UILabel op_Serve;
	public UILabel op_Power;
	public UILabel op_Sliding;
	public UILabel op_Speed;

	//코트 선택 화면
	public UILabel sc_SelectCourt;

	//스토어 화면
	public UILabel store_Store;
	public UILabel store_Character;
	public UILabel store_Court;
	public UILabel store_Select;

	//스토어 캐릭터 화면
	public UILabel store_Serve;
	public UILabel store_Power;
	public UILabel store_Sliding;
	public UILabel store_Speed;

	//마이 레코드 화면
	public UILabel mr_MyRecord;
	public UILabel mr_TournamentWin;
	public UILabel mr_Tournament;
	public UILabel mr_SinglePlay;
	public UILabel mr_Single;
	public UILabel mr_WinningRate_Single;

	//토너먼트 선택 화면
	public UILabel tsl_Tournament;
	public UILabel tsl_Ama;
	public UILabel tsl_Semi;
	public UILabel tsl_Pro;
	public UILabel tsl_World;
	public UILabel tsl_Ama_Fee;
	public UILabel tsl_Semi_Fee;
	public UILabel tsl_Pro_Fee;
	public UILabel tsl_World_Fee;
	public UILabel tsl_SelectLevel;

	//토너먼트
	public UILabel tournament;

	//경기전 설정
	public UILabel dts_Decision;
	public UILabel dts_1P;
	public UILabel dts_2P;

	ArrayList LanguagePack = new ArrayList();
	
	/// <summary>
	/// Only the menu names "Set Info" and "Option" map to a screen method here; any other nowMenu
	/// value falls to default and no label changes, even for screens that have their own method
	/// below.
	/// </summary>
	void LanguageLoad()
	{
		
		Debug.Log("언어 변경 : "+GameManager.language);
		
		switch(GameManager.nowMenu)
		{
		case "Set Info" :
			SetInfo ();
			break;
		case "Option":
			Options ();
			break;
		default: break;
		}
	}

	/// <summary>
	/// Writes the four nickname-screen labels. The case labels match only the exact upper-case
	/// strings, so a value such as "English" would reach default and keep whatever text the labels
	/// already show.
	/// </summary>
	void SetInfo()
	{
		switch(GameManager.language)
		{
		case "ENGLISH":
			nick_setNickNameLabel.text = "SET NICK NAME";
			nick_makeInfoLabel.text = "Please make 3-7 characters.";
			nick_nickNameLabel.text = "NICK NAME";
			nick_languageLabel.text = "LANGUAGE";
			break;
		case "KOREAN":
			nick_setNickNameLabel.text = "이름 만들기";
			nick_makeInfoLabel.text = "이름은 3-7 글자로 만들어주세요.";
			nick_nickNameLabel.text = "이  름";
			nick_languageLabel.text = "언어선택";
			break;							
		case "JAPANESE":
			nick_setNickNameLabel.text = "名を作成する";
			nick_makeInfoLabel.text = "名前は3-7文字にしてください。";
			nick_nickNameLabel.text = "名   前";
			nick_languageLabel.text = "言   語";
			break;
		default:break;
		}
	}
	/// <summary>
	/// Same pattern for the six main-menu labels; the log line records the language in use before
	/// the switch.
	/// </summary>
	void MainMenu()
	{
		Debug.Log("사용언어 : "+GameManager.language);
		switch(GameManager.language)
		{
		case "ENGLISH":
			main_Tournament.text = "TOURNAMENT";
			main_Single.text = "SINGLE PLAY";
			main_Store.text = "STORE" ;
			main_Tutorial.text = "TUTORIAL";
			main_MyRecord.text = "MY RECORD";
			main_purchase.text = "PURCHASE";
			break;
		case "KOREAN":
			main_Tournament.text = "토너먼트";
			main_Single.text = "싱글 플레이";
			main_Store.text = "상점" ;
			main_Tutorial.text = "튜토리얼";
			main_MyRecord.text = "내 기록";
			main_purchase.text = "정식버전 구매";
			break;							
		case "JAPANESE":
			main_Tournament.text = "トーナメント";
			main_Single.text = "シングルプレイ" ;
			main_Store.text = "商店" ;
			main_Tutorial.text = "チュートリアル";
			main_MyRecord.text = "私の記録";
			// Only the Japanese purchase caption carries a line break, so it wraps onto two lines
			// while the other two languages stay on one.
			main_purchase.text = "フルバージョン\n購入";
			break;
		default:break;
		}	
	}
	/// <summary>
	/// Writes the six options-screen labels. The smash-mode caption has an embedded newline in
	/// English and Japanese but is a single line in Korean.
	/// </summary>
	void Options()
	{
		switch(GameManager.language)
		{
		case "ENGLISH":
			option_option.text = "OPTIONS";
			option_Music.text = "MUSIC";
			option_Sound.text = "SOUND";
			option_Language.text = "LANGUAGE";
			option_Reset.text = "RESET";
			option_SmashRange.text = "SMASH\nMODE";

			break;
		case "KOREAN":
			option_option.text = "환경설정";
			option_Music.text = "배경음악";
			option_Sound.text = "효과음";
			option_Language.text = "언어선택";
			option_Reset.text = "초기화";
			option_SmashRange.text = "스매시 모드";
			break;							
		case "JAPANESE":
			option_option.text = "オプション";
			option_Music.text = "背景音楽";
			option_Sound.text = "効果音";
			option_Language.text = "言語";
			option_Reset.text = "リセット";
			option_SmashRange.text = "スマッシュ\nモード";
			break;
		default:break;
		}	
	}
	
	/// <summary>
	/// Writes the player-select title and the four stat names. In Korean, the two-syllable names
	/// serve and power are padded with spaces, and the same padding appears on the other stat
	/// screens in this class.
	/// </summary>
	void SelectPlayer()
	{
		switch(GameManager.language)
		{
		case "ENGLISH":
			sp_SelectPlayer.text = "SELECT PLAYER";
			sp_Serve.text = "SERVE";
			sp_Power.text = "POWER";
			sp_Sliding.text = "SLIDING";
			sp_Speed.text = "SPEED";

			break;
		case "KOREAN":
			sp_SelectPlayer.text = "플레이어 선택";
			sp_Serve.text = "서    브";
			sp_Power.text = "파    워";
			sp_Sliding.text = "슬라이딩";
			sp_Speed.text = "스피드";
			break;							
		case "JAPANESE":
			sp_SelectPlayer.text = "プレイヤーセレクト";
			sp_Serve.text = "サーブ";
			sp_Power.text = "パワー";
			sp_Sliding.text = "スライディング";
			sp_Speed.text = "スピード";
			break;
		default:break;
		}	
	}


	/// <summary>
	/// Mirrors SelectPlayer, but writes the op_ labels for the opponent screen and uses an
	/// opponent-specific title; the stat names are identical.
	/// </summary>
	void OpponentPlayer()
	{
		switch(GameManager.language)
		{
		case "ENGLISH":
			op_SelectPlayer.text = "SELECT OPPONENT";
			op_Serve.text = "SERVE";
			op_Power.text = "POWER";
			op_Sliding.text = "SLIDING";
			op_Speed.text = "SPEED";
			
			break;
		case "KOREAN":
			op_SelectPlayer.text = "상대 선택";
			op_Serve.text = "서    브";
			op_Power.text = "파    워";
			op_Sliding.text = "슬라이딩";
			op_Speed.text = "스피드";
			break;							
		case "JAPANESE":
			op_SelectPlayer.text = "相手セレクト";
			op_Serve.text = "サーブ";
			op_Power.text = "パワー";
			op_Sliding.text = "スライディング";
			op_Speed.text = "スピード";
			break;
		default:break;
		}	
	}

	
	/// <summary>
	/// Only one label, the court-select title, changes with language.
	/// </summary>
	void SelectCourt()
	{
		switch(GameManager.language)
		{
		case "ENGLISH":
			sc_SelectCourt.text = "SELECT COURT";
			break;
		case "KOREAN":
			sc_SelectCourt.text = "코트 선택";
			break;							
		case "JAPANESE":
			sc_SelectCourt.text = "コートセレクト";
			break;
		default:break;
		}	
	}
	
	/// <summary>
	/// Writes the store title, the character and court tabs, and the select button caption.
	/// </summary>
	void STORE()
	{
		switch(GameManager.language)
		{
		case "ENGLISH":
			store_Store.text = "STORE";
			store_Character.text = "CHARACTER";
			store_Court.text = "COURT";
			store_Select.text = "SELECT";

			break;
		case "KOREAN":
			store_Store.text = "상점";
			store_Character.text = "캐릭터";
			store_Court.text = "코트";
			store_Select.text = "구매 선택";
			break;							
		case "JAPANESE":
			store_Store.text = "商店";
			store_Character.text = "キャラクター";
			store_Court.text = "コート";
			store_Select.text = "購入セレクト";
			break;
		default:break;
		}	
	}

	/// <summary>
	/// Writes the four stat names on the store's character page, with the same per-language text as
	/// the player-select screens.
	/// </summary>
	void StoreCharacter()
	{
		switch(GameManager.language)
		{
		case "ENGLISH":
			store_Serve.text = "SERVE";
			store_Power.text = "POWER";
			store_Sliding.text = "SLIDING";
			store_Speed.text = "SPEED";			
			break;
		case "KOREAN":
			store_Serve.text = "서    브";
			store_Power.text = "파    워";
			store_Sliding.text = "슬라이딩";
			store_Speed.text = "스피드";			
			break;							
		case "JAPANESE":
			store_Serve.text = "サーブ";
			store_Power.text = "パワー";
			store_Sliding.text = "スライディング";
			store_Speed.text = "スピード";
			break;
		default:break;
		}	
	}

	/// <summary>
	/// mr_Tournament gets four newline-separated lines in level order: amateur, semi-pro, pro,
	/// world class. mr_Single gets three lines: matches, wins, losses. Each line is one row of the
	/// record screen.
	/// </summary>
	void MyRecord()
	{
		switch(GameManager.language)
		{
		case "ENGLISH":
			mr_MyRecord.text = "MY RECORD";
			mr_TournamentWin.text = "TOURNAMENT WIN";
			mr_Tournament.text = "AMATEUR\nSEMI-PRO\nPRO\nWORLD CLESS";
			mr_SinglePlay.text = "SINGLE PLAY";
			mr_Single.text = "MATCH\nWIN\nLOSE";
			mr_WinningRate_Single.text = "WINNING RATE :";			
			break;
		case "KOREAN":
			mr_MyRecord.text = "내 기록";
			mr_TournamentWin.text = "토너먼트 우승";
			mr_Tournament.text = "아마추어\n세미프로\n프로\n월드 클래스";
			mr_SinglePlay.text = "싱글 플레이";
			mr_Single.text = "경기 수\n승리\n패배";
			mr_WinningRate_Single.text = "승률 :";
			break;							
		case "JAPANESE":
			mr_MyRecord.text = "私の記録";
			mr_TournamentWin.text = "トーナメント優勝";
			mr_Tournament.text = "アマチュア\nセミプロ\nプロ\nワールドクラス";
			mr_SinglePlay.text = "シングルプレイ";
			mr_Single.text = "試合数\n勝利\n敗北";
			mr_WinningRate_Single.text = "勝率 :";
			break;
		default:break;
		}	
	}
	/// <summary>
	/// Writes the tournament title, the level prompt and the four level names. All four fee labels
	/// receive the same caption in each language.
	/// </summary>
	void TournamentSelectLevel()
	{
		switch(GameManager.language)
		{
		case "ENGLISH":

			tsl_Tournament.text = "TOURNAMENT";
			tsl_SelectLevel.text = "CHOOSE YOUR LEVEL";
			tsl_Ama.text = "AMATEUR";
			tsl_Semi.text = "SEMI-PRO";
			tsl_Pro.text = "PRO";
			tsl_World.text = "WORLD CLESS";
			tsl_Ama_Fee.text = "EXHIBIT FEE";
			tsl_Semi_Fee.text = "EXHIBIT FEE";
			tsl_Pro_Fee.text = "EXHIBIT FEE";
			tsl_World_Fee.text = "EXHIBIT FEE";
			break;
		case "KOREAN":
			tsl_Tournament.text = "토너먼트";
			tsl_SelectLevel.text = "난이도를 선택하세요.";
			tsl_Ama.text = "아마츄어";
			tsl_Semi.text = "세미프로";
			tsl_Pro.text = "프로";
			tsl_World.text = "월드 클래스";
			tsl_Ama_Fee.text = "출전료";
			tsl_Semi_Fee.text = "출전료";
			tsl_Pro_Fee.text = "출전료";
			tsl_World_Fee.text = "출전료";
			break;							
		case "JAPANESE":
			tsl_Tournament.text = "トーナメント";
			tsl_SelectLevel.text = "難易度をセレクトしてください。";
			tsl_Ama.text = "アマチュア";
			tsl_Semi.text = "セミプロ";
			tsl_Pro.text = "プロ";
			tsl_World.text = "ワールドクラス";
			tsl_Ama_Fee.text = "出展料";
			tsl_Semi_Fee.text = "出展料";
			tsl_Pro_Fee.text = "出展料";
			tsl_World_Fee.text = "出展料";
			break;
		default:break;
		}	
	}
	/// <summary>
	/// Sets the single tournament-screen heading.
	/// </summary>
	void Tournament()
	{
		switch(GameManager.language)
		{
		case "ENGLISH":
			tournament.text = "TOURNAMENT";
			break;
		case "KOREAN":
			tournament.text = "토너먼트";
			break;							
		case "JAPANESE":
			tournament.text = "トーナメント";
			break;
		default:break;
		}	
	}
	
	/// <summary>
	/// Writes the serve-decision heading and gives dts_1P and dts_2P identical four-line stat lists
	/// (serve, power, sliding, speed), one list for each player's side.
	/// </summary>
	void OfCoin()
	{
		switch(GameManager.language)
		{
		case "ENGLISH":
			dts_Decision.text = "DECISION TO SERVE";
			dts_1P.text = "SERVE\nPOWER\nSLIDING\nSPEED";
			dts_2P.text = "SERVE\nPOWER\nSLIDING\nSPEED";
			break;
		case "KOREAN":
			dts_Decision.text = "서브권 결정";
			dts_1P.text = "서    브\n파    워\n슬라이딩\n스피드";
			dts_2P.text = "서    브\n파    워\n슬라이딩\n스피드";
			break;							
		case "JAPANESE":
			dts_Decision.text = "サーブ権決定";
			dts_1P.text = "サーブ\nパワー\nスライディング\nスピード";
			dts_2P.text = "サーブ\nパワー\nスライディング\nスピード";
			break;
		default:break;
		}	
	}
}
