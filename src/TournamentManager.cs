/*
 * Runs an eight-slot single-elimination bracket screen against randomly drawn AI characters.
 * GameManager.tourList keeps one "model/country/mark" string per slot, where the mark is "None",
 * "Lose" or the bracket size (8, 4, 2) of the last round won, and every line and alpha redraw is
 * derived from it. GameManager.tourcharacters is first the pool of undrawn characters and later
 * the ordered survivor list whose adjacent pairs are the matches. StartTournament seeds the
 * bracket, CheckBrackets advances rounds through NextTournament and AIFight, NextAI hands the
 * player's match to the menu, and ReTournament records its result and resumes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TournamentManager : MonoBehaviour
{
	#region Nation Flag
	/// <summary>
	/// Flag sprites for bracket slots 1 to 8, in slot order; slot n here goes with label_Playern,
	/// playern and ui_Line_8_n.
	/// </summary>
	public UISprite flag_Player1;
	public UISprite flag_Player2;
	public UISprite flag_Player3;
	public UISprite flag_Player4;
	public UISprite flag_Player5;
	public UISprite flag_Player6;
	public UISprite flag_Player7;
	public UISprite flag_Player8;
	#endregion

	#region Character Name
	/// <summary>
	/// Name labels per slot. SetPlayerPosition tints the player's label differently, and
	/// SearchServive fades eliminated slots to half alpha.
	/// </summary>
	public UILabel label_Player1;
	public UILabel label_Player2;
	public UILabel label_Player3;
	public UILabel label_Player4;
	public UILabel label_Player5;
	public UILabel label_Player6;
	public UILabel label_Player7;
	public UILabel label_Player8;
	#endregion

	#region Character Model
	/// <summary>
	/// Per-slot objects, shown once a slot is filled; StartTournament hides all eight.
	/// </summary>
	public GameObject player1;
	public GameObject player2;
	public GameObject player3;
	public GameObject player4;
	public GameObject player5;
	public GameObject player6;
	public GameObject player7;
	public GameObject player8;
	/// <summary>
	/// Moved onto the scene object named NAME plus the slot number to mark the player's slot.
	/// </summary>
	public GameObject player_Border;
	#endregion

	#region Tournament Line
	/// <summary>
	/// Bracket connector lines. ui_Line_8_n belongs to slot n alone; ui_Line_4_1 to ui_Line_4_4 are
	/// shared by slots 1-2, 3-4, 5-6 and 7-8; ui_Line_2_1 serves slots 1-4 and ui_Line_2_2 slots
	/// 5-8. A mark of 8 lights a slot's own 8-line, a mark of 4 adds its 4-line, and a mark of 2
	/// adds its 2-line as well.
	/// </summary>
	public GameObject ui_Line_2_1;
	public GameObject ui_Line_2_2;
	public GameObject ui_Line_4_1;
	public GameObject ui_Line_4_2;
	public GameObject ui_Line_4_3;
	public GameObject ui_Line_4_4;
	public GameObject ui_Line_8_1;
	public GameObject ui_Line_8_2;
	public GameObject ui_Line_8_3;
	public GameObject ui_Line_8_4;
	public GameObject ui_Line_8_5;
	public GameObject ui_Line_8_6;
	public GameObject ui_Line_8_7;
	public GameObject ui_Line_8_8;
	#endregion

	// 토너먼트 쪽수 처리
	private UILabel ui_tourCount;
	// 플레이어 포지션
	private int playerPosition;
	// 최초 1회실행
	private bool isFirst;
	// 플레이어 승리하여 다음게임 도전
	private bool isNext;
	// 점수 갱신시 크기 변경
	private bool scaleUp;


	#region TOURNAMENT_BRACKETS
	private static Dictionary<string, int> dk;
	private static Dictionary<string, int> dl;
	private static Dictionary<string, int> dm;
	private static Dictionary<string, int> dn;
	private static Dictionary<string, int> dp;
	private static Dictionary<string, int> dq;
	private static Dictionary<string, int> dr;
	private static Dictionary<string, int> ds;
	private static Dictionary<string, int> dt;
	private static Dictionary<string, int> du;
	private static Dictionary<string, int> dv;
	private static Dictionary<string, int> dw;
	private static Dictionary<string, int> dx;
	private static Dictionary<string, int> dy;
	private static Dictionary<string, int> dz;
	private static Dictionary<string, int> ea;
	private static Dictionary<string, int> eb;
	private static Dictionary<string, int> ec;
	private static Dictionary<string, int> ed;
	#endregion

	#region Tournament Setting
	/// <summary>
	/// Must run before the bracket coroutines. It clears tourList and tourcharacters, then rebuilds
	/// tourcharacters as "model/country" pairs from fields 0 and 9 of each GameManager.characters
	/// entry, so every entry needs at least ten '/'-separated fields.
	/// </summary>
	void StartTournament()
	{
		// isFirst makes the next SetPlayerPosition skip reading a mark, because tourList is still
		// empty, and remove the player's own character from the draw pool.
		isFirst = true;
		isNext = false;

		ui_tourCount = GameObject.Find("Label_tourCount").GetComponent<UILabel>();
		ui_tourCount.text = string.Empty;

		GameManager.tourList.Clear();
		GameManager.tourcharacters.Clear();

		foreach (string item in GameManager.characters)
		{
			string[] words = item.Split('/');
			GameManager.tourcharacters.Add(words[0] + "/" + words[9]);
		}

		// Collects court names whose lock flag, the second field of each "name/flag" entry, parses
		// as false; bool.Parse throws on text other than true or false.
		System.Collections.ArrayList unlockedCourts = new System.Collections.ArrayList();
		GameManager.tourCourts.Clear();

		// 선택된 코스 추가
		foreach (string items in GameManager.courtLock)
		{
			string[] words = items.Split('/');
			if (bool.Parse(words[1]) == false)
			{
				if (words[0] != "Random")
				{
					unlockedCourts.Add(words[0]);
				}
			}
		}

		// 토너먼트 코스 배열에 추가
		for (int i = 0; i < 3; i++)
		{
			// Three distinct courts are drawn, one per round. This needs at least three unlocked
			// non-"Random" courts, or Random.Range(0, 0) returns 0 and unlockedCourts[0] throws on the
			// empty list.
			int cnt = Random.Range(0, unlockedCourts.Count);
			// Removing the drawn court keeps the three rounds on different courts; NextAI later
			// uses tourCourts indexes 0, 1 and 2 for rounds 8, 4 and 2.
			GameManager.tourCourts.Add(unlockedCourts[cnt].ToString());
			unlockedCourts.RemoveAt(cnt);
		}

		foreach (string code in GameManager.tourCourts)
		{
			Debug.Log("선택된 코드 : " + code);
		}

		// Hide every slot and line so a repeated tournament starts from a blank bracket.
		player1.SetActive(false);
		player2.SetActive(false);
		player3.SetActive(false);
		player4.SetActive(false);
		player5.SetActive(false);
		player6.SetActive(false);
		player7.SetActive(false);
		player8.SetActive(false);

		label_Player1.text = string.Empty;
		label_Player2.text = string.Empty;
		label_Player3.text = string.Empty;
		label_Player4.text = string.Empty;
		label_Player5.text = string.Empty;
		label_Player6.text = string.Empty;
		label_Player7.text = string.Empty;
		label_Player8.text = string.Empty;

		label_Player1.color = new Color(235f, 255f, 255f);
		label_Player2.color = new Color(235f, 255f, 255f);
		label_Player3.color = new Color(235f, 255f, 255f);
		label_Player4.color = new Color(235f, 255f, 255f);
		label_Player5.color = new Color(235f, 255f, 255f);
		label_Player6.color = new Color(235f, 255f, 255f);
		label_Player7.color = new Color(235f, 255f, 255f);
		label_Player8.color = new Color(235f, 255f, 255f);

		ui_Line_2_1.SetActive(false);
		ui_Line_2_2.SetActive(false);
		ui_Line_4_1.SetActive(false);
		ui_Line_4_2.SetActive(false);
		ui_Line_4_3.SetActive(false);
		ui_Line_4_4.SetActive(false);
		ui_Line_8_1.SetActive(false);
		ui_Line_8_2.SetActive(false);
		ui_Line_8_3.SetActive(false);
		ui_Line_8_4.SetActive(false);
		ui_Line_8_5.SetActive(false);
		ui_Line_8_6.SetActive(false);
		ui_Line_8_7.SetActive(false);
		ui_Line_8_8.SetActive(false);

		// 자신의 위치 정하기
		playerPosition = Random.Range(1, 9);
		// 자신의 위치에 캐릭터 프로필 표시하기
		SetPlayerPosition();

		// Random.Range with int bounds excludes the upper bound, so the player's slot is 1 to 8;
		// the coroutine then fills the seven slots around it.
		StartCoroutine(TournamentSetting());
	}

	/// <summary>
	/// Fills slots 1 to 8 in order, one every 0.2 seconds, so tourList index n-1 always corresponds
	/// to slot n. Each AI is drawn without replacement from tourcharacters, which needs at least
	/// seven entries after the player's own was removed.
	/// </summary>
	IEnumerator TournamentSetting()
	{
		// 여덟번 돌리기
		int cnt = 1;
		while (cnt < 9)
		{
			yield return new WaitForSeconds(0.2f);
			if (cnt != playerPosition)
			{
				// 캐릭터 이름 & 국가 분리하기
				int characterRandom = Random.Range(0, GameManager.tourcharacters.Count);
				string[] wordSplit = GameManager.tourcharacters[characterRandom].ToString().Split('/');

				string AIName = GameManager.CharacterName(wordSplit[0]);
				string AICountry = wordSplit[1];
				// Removing the drawn entry keeps the same character from filling two slots.
				GameManager.tourcharacters.RemoveAt(characterRandom);
				
				// The entry must be appended before SetAIPosition, which reads tourList[count - 1]
				// to choose lines.
				GameManager.tourList.Add(wordSplit[0] + "/" + wordSplit[1] + "/" + "None");
				// 떨어진 위치에 프로필 사진과 이름 표시
				SetAIPosition(cnt, AIName, AICountry);
			}
			else
			{
				// The player's slot stores p1Model and the value CountryFlag("1P") returns, with
				// the same "None" mark as the AI slots.
				GameManager.tourList.Add(GameManager.p1Model + "/" + GameManager.CountryFlag("1P") + "/" + "None");
			}

			cnt++;
		}

		// Once all eight slots exist, tourWin is forced true so that CheckBrackets takes the
		// advancing branch and starts the first round instead of sending a result.
		foreach(string item in GameManager.tourList)
		{
			Debug.Log("토너먼트 : " + item);
		}

		// 이겼다고 말해주기
		GameManager.tourWin = true;
		// 배열에 플레이어 넣어주기
		CheckBrackets();

		yield break;
	}

	/// <summary>
	/// Draws the player's slot from playerPosition (1-8). It shows the slot, moves player_Border
	/// onto the matching NAME object, writes p1Name and the 1P flag, restores full alpha and lights
	/// lines from the slot's mark. On the first call no mark is read, because tourList has not been
	/// filled yet.
	/// </summary>
	protected void SetPlayerPosition()
	{
		Debug.Log("플레이어 포지션 : " + playerPosition);

		string tourChoice = string.Empty;
		if (isFirst == false)
		{
			tourChoice = GameManager.tourList[playerPosition - 1].ToString().Split('/')[2];
		}

		switch (playerPosition)
		{
			case 1:
				player1.SetActive(true);
				player_Border.transform.position = GameObject.Find("NAME1").transform.position;
				label_Player1.text = GameManager.p1Name;
				label_Player1.color = new Color(235f, 255f, 0f);
				flag_Player1.spriteName = GameManager.CountryFlag("1P");
				label_Player1.alpha = 1f;
				flag_Player1.alpha = 1f;

				// No case matches "None", "Lose" or an empty mark, so those draw no lines; lines
				// are only switched on here, never off.
				switch (tourChoice)
				{
					case "8":
						ui_Line_8_1.SetActive(true);
						break;
					case "4":
						ui_Line_8_1.SetActive(true);
						ui_Line_4_1.SetActive(true);
						break;
					case "2":
						ui_Line_8_1.SetActive(true);
						ui_Line_4_1.SetActive(true);
						ui_Line_2_1.SetActive(true);
						break;
				}
				break;

			case 2:
				player2.SetActive(true);
				player_Border.transform.position = GameObject.Find("NAME2").transform.position;
				label_Player2.text = GameManager.p1Name;
				label_Player2.color = new Color(235f, 255f, 0f);
				flag_Player2.spriteName = GameManager.CountryFlag("1P");
				label_Player2.alpha = 1f;
				flag_Player2.alpha = 1f;

				switch (tourChoice)
				{
					case "8":
						ui_Line_8_2.SetActive(true);
						break;
					case "4":
						ui_Line_8_2.SetActive(true);
						ui_Line_4_1.SetActive(true);
						break;
					case "2":
						ui_Line_8_2.SetActive(true);
						ui_Line_4_1.SetActive(true);
						ui_Line_2_1.SetActive(true);
						break;
				}
				break;

			case 3:
				player3.SetActive(true);
				player_Border.transform.position = GameObject.Find("NAME3").transform.position;
				label_Player3.text = GameManager.p1Name;
				label_Player3.color = new Color(235f, 255f, 0f);
				flag_Player3.spriteName = GameManager.CountryFlag("1P");
				label_Player3.alpha = 1f;
				flag_Player3.alpha = 1f;

				switch (tourChoice)
				{
					case "8":
						ui_Line_8_3.SetActive(true);
						break;
					case "4":
						ui_Line_8_3.SetActive(true);
						ui_Line_4_2.SetActive(true);
						break;
					case "2":
						ui_Line_8_3.SetActive(true);
						ui_Line_4_2.SetActive(true);
						ui_Line_2_1.SetActive(true);
						break;
				}
				break;

			case 4:
				player4.SetActive(true);
				player_Border.transform.position = GameObject.Find("NAME4").transform.position;
				label_Player4.text = GameManager.p1Name;
				label_Player4.color = new Color(235f, 255f, 0f);
				flag_Player4.spriteName = GameManager.CountryFlag("1P");
				label_Player4.alpha = 1f;
				flag_Player4.alpha = 1f;

				switch (tourChoice)
				{
					case "8":
						ui_Line_8_4.SetActive(true);
						break;
					case "4":
						ui_Line_8_4.SetActive(true);
						ui_Line_4_2.SetActive(true);
						break;
					case "2":
						ui_Line_8_4.SetActive(true);
						ui_Line_4_2.SetActive(true);
						ui_Line_2_1.SetActive(true);
						break;
				}
				break;

			case 5:
				player5.SetActive(true);
				player_Border.transform.position = GameObject.Find("NAME5").transform.position;
				label_Player5.text = GameManager.p1Name;
				label_Player5.color = new Color(235f, 255f, 0f);
				flag_Player5.spriteName = GameManager.CountryFlag("1P");
				label_Player5.alpha = 1f;
				flag_Player5.alpha = 1f;

				switch (tourChoice)
				{
					case "8":
						ui_Line_8_5.SetActive(true);
						break;
					case "4":
						ui_Line_8_5.SetActive(true);
						ui_Line_4_3.SetActive(true);
						break;
					case "2":
						ui_Line_8_5.SetActive(true);
						ui_Line_4_3.SetActive(true);
						ui_Line_2_2.SetActive(true);
						break;
				}
				break;

			case 6:
				player6.SetActive(true);
				player_Border.transform.position = GameObject.Find("NAME6").transform.position;
				label_Player6.text = GameManager.p1Name;
				label_Player6.color = new Color(235f, 255f, 0f);
				flag_Player6.spriteName = GameManager.CountryFlag("1P");
				label_Player6.alpha = 1f;
				flag_Player6.alpha = 1f;

				switch (tourChoice)
				{
					case "8":
						ui_Line_8_6.SetActive(true);
						break;
					case "4":
						ui_Line_8_6.SetActive(true);
						ui_Line_4_3.SetActive(true);
						break;
					case "2":
						ui_Line_8_6.SetActive(true);
						ui_Line_4_3.SetActive(true);
						ui_Line_2_2.SetActive(true);
						break;
				}
				break;

			case 7:
				player7.SetActive(true);
				player_Border.transform.position = GameObject.Find("NAME7").transform.position;
				label_Player7.text = GameManager.p1Name;
				label_Player7.color = new Color(235f, 255f, 0f);
				flag_Player7.spriteName = GameManager.CountryFlag("1P");
				label_Player7.alpha = 1f;
				flag_Player7.alpha = 1f;

				switch (tourChoice)
				{
					case "8":
						ui_Line_8_7.SetActive(true);
						break;
					case "4":
						ui_Line_8_7.SetActive(true);
						ui_Line_4_4.SetActive(true);
						break;
					case "2":
						ui_Line_8_7.SetActive(true);
						ui_Line_4_4.SetActive(true);
						ui_Line_2_2.SetActive(true);
						break;
				}
				break;

			case 8:
				player8.SetActive(true);
				player_Border.transform.position = GameObject.Find("NAME8").transform.position;
				label_Player8.text = GameManager.p1Name;
				label_Player8.color = new Color(235f, 255f, 0f);
				flag_Player8.spriteName = GameManager.CountryFlag("1P");
				label_Player8.alpha = 1f;
				flag_Player8.alpha = 1f;

				switch (tourChoice)
				{
					case "8":
						ui_Line_8_8.SetActive(true);
						break;

					case "4":
						ui_Line_8_8.SetActive(true);
						ui_Line_4_4.SetActive(true);
						break;

					case "2":
						ui_Line_8_8.SetActive(true);
						ui_Line_4_4.SetActive(true);
						ui_Line_2_2.SetActive(true);
						break;
				}
				break;
		}

		// 최초 1회
		if (isFirst)
		{
			// Runs once per tournament: it finds the player's own character in the draw pool by
			// model and removes it, so TournamentSetting cannot give it to an AI slot.
			isFirst = false;
			int playerIndex = 0;
			foreach (string name in GameManager.tourcharacters)
			{
				string[] nameList = name.Split('/');
				if (GameManager.p1Model == nameList[0])
				{
					break;
				}
				playerIndex++;
			}
			GameManager.tourcharacters.RemoveAt(playerIndex);
		}
	}

	/// <summary>
	/// Redraws one AI slot, where count is 1-based, from its tourList mark, so callers must write
	/// the entry first. Marks 8, 4 and 2 light progressively more lines toward the centre. Any
	/// other mark, such as "None" or "Lose", only restores full alpha, which SearchServive may fade
	/// again afterwards.
	/// </summary>
	protected void SetAIPosition(int count, string AIName, string AICountry)
	{
		string tourChoice = GameManager.tourList[count - 1].ToString();
		string[] tourSplit = tourChoice.Split('/');

		switch (count)
		{
			// "캐릭터이름/국가/라운드"
			case 1:
				player1.SetActive(true);
				label_Player1.text = AIName;
				flag_Player1.spriteName = GameManager.CountryFlag(AICountry);
				switch (tourSplit[2])
				{
					case "8":
						ui_Line_8_1.SetActive(true);
						break;
					case "4":
						ui_Line_8_1.SetActive(true);
						ui_Line_4_1.SetActive(true);
						break;
					case "2":
						ui_Line_8_1.SetActive(true);
						ui_Line_4_1.SetActive(true);
						ui_Line_2_1.SetActive(true);
						break;
					default:
						label_Player1.alpha = 1f;
						flag_Player1.alpha = 1f;
						break;
				}

				break;
			case 2:
				player2.SetActive(true);
				label_Player2.text = AIName;
				flag_Player2.spriteName = GameManager.CountryFlag(AICountry);
				switch (tourSplit[2])
				{
					case "8":
						ui_Line_8_2.SetActive(true);
						break;
					case "4":
						ui_Line_8_2.SetActive(true);
						ui_Line_4_1.SetActive(true);
						break;
					case "2":
						ui_Line_8_2.SetActive(true);
						ui_Line_4_1.SetActive(true);
						ui_Line_2_1.SetActive(true);
						break;

					default:
						label_Player2.alpha = 1f;
						flag_Player2.alpha = 1f;
						break;
				}
				break;

			case 3:
				player3.SetActive(true);
				label_Player3.text = AIName;
				flag_Player3.spriteName = GameManager.CountryFlag(AICountry);
				switch (tourSplit[2])
				{
					case "8":
						ui_Line_8_3.SetActive(true);
						break;
					case "4":
						ui_Line_8_3.SetActive(true);
						ui_Line_4_2.SetActive(true);
						break;
					case "2":
						ui_Line_8_3.SetActive(true);
						ui_Line_4_2.SetActive(true);
						ui_Line_2_1.SetActive(true);
						break;

					default:
						label_Player3.alpha = 1f;
						flag_Player3.alpha = 1f;
						break;
				}
				break;

			case 4:
				player4.SetActive(true);
				label_Player4.text = AIName;
				flag_Player4.spriteName = GameManager.CountryFlag(AICountry);
				switch (tourSplit[2])
				{
					case "8":
						ui_Line_8_4.SetActive(true);
						break;
					case "4":
						ui_Line_8_4.SetActive(true);
						ui_Line_4_2.SetActive(true);
						break;
					case "2":
						ui_Line_8_4.SetActive(true);
						ui_Line_4_2.SetActive(true);
						ui_Line_2_1.SetActive(true);
						break;

					default:
						label_Player4.alpha = 1f;
						flag_Player4.alpha = 1f;
						break;
				}
				break;

			case 5:
				player5.SetActive(true);
				label_Player5.text = AIName;
				flag_Player5.spriteName = GameManager.CountryFlag(AICountry);
				switch (tourSplit[2])
				{
					case "8":
						ui_Line_8_5.SetActive(true);
						break;
					case "4":
						ui_Line_8_5.SetActive(true);
						ui_Line_4_3.SetActive(true);
						break;
					case "2":
						ui_Line_8_5.SetActive(true);
						ui_Line_4_3.SetActive(true);
						ui_Line_2_2.SetActive(true);
						break;

					default:
						label_Player5.alpha = 1f;
						flag_Player5.alpha = 1f;
						break;
				}
				break;

			case 6:
				player6.SetActive(true);
				label_Player6.text = AIName;
				flag_Player6.spriteName = GameManager.CountryFlag(AICountry);
				switch (tourSplit[2])
				{
					case "8":
						ui_Line_8_6.SetActive(true);
						break;
					case "4":
						ui_Line_8_6.SetActive(true);
						ui_Line_4_3.SetActive(true);
						break;
					case "2":
						ui_Line_8_6.SetActive(true);
						ui_Line_4_3.SetActive(true);
						ui_Line_2_2.SetActive(true);
						break;

					default:
						label_Player6.alpha = 1f;
						flag_Player6.alpha = 1f;
						break;
				}
				break;

			case 7:
				player7.SetActive(true);
				label_Player7.text = AIName;
				flag_Player7.spriteName = GameManager.CountryFlag(AICountry);
				switch (tourSplit[2])
				{
					case "8":
						ui_Line_8_7.SetActive(true);
						break;
					case "4":
						ui_Line_8_7.SetActive(true);
						ui_Line_4_4.SetActive(true);
						break;
					case "2":
						ui_Line_8_7.SetActive(true);
						ui_Line_4_4.SetActive(true);
						ui_Line_2_2.SetActive(true);
						break;

					default:
						label_Player7.alpha = 1f;
						flag_Player7.alpha = 1f;
						break;
				}
				break;

			case 8:
				player8.SetActive(true);
				label_Player8.text = AIName;
				flag_Player8.spriteName = GameManager.CountryFlag(AICountry);
				switch (tourSplit[2])
				{
					case "8":
						ui_Line_8_8.SetActive(true);
						break;
					case "4":
						ui_Line_8_8.SetActive(true);
						ui_Line_4_4.SetActive(true);
						break;
					case "2":
						ui_Line_8_8.SetActive(true);
						ui_Line_4_4.SetActive(true);
						ui_Line_2_2.SetActive(true);
						break;

					default:
						label_Player8.alpha = 1f;
						flag_Player8.alpha = 1f;
						break;
				}
				break;
		}
	}


	#endregion

	#region AI Fight
	/// <summary>
	/// Resolves the AI-only matches of the current round, starting at pair GameManager.tourNumber;
	/// pair k is tourcharacters[2k] and [2k+1]. Reaching the player's pair hands control to NextAI
	/// and leaves the loop, so tourNumber stays the resume point. Example in round 8 with the
	/// player in pair 1: pair 0 is played, NextAI runs, ReTournament moves tourNumber to 2, and the
	/// next AIFight plays pairs 2 and 3, ending at 4, which triggers CheckBrackets.
	/// </summary>
	IEnumerator AIFight()
	{
		// 인공지능끼리 싸우기
		int tourAICount = GameManager.tourNumber;
		while (tourAICount < GameManager.tourcharacters.Count / 2)
		{
			yield return new WaitForSeconds(0.5f);
			Debug.LogError("인공지능끼리 대전 : " + tourAICount + "/" + GameManager.tourcharacters.Count / 2);
			// Compared by model (first field), so the player's pair is found whichever side the
			// player stands on.
			if (GameManager.tourcharacters[tourAICount * 2].ToString().Split('/')[0] == GameManager.p1Model ||
				GameManager.tourcharacters[(tourAICount * 2) + 1].ToString().Split('/')[0] == GameManager.p1Model)
			{
				// 다음 AI 대전
				StartCoroutine(NextAI());
				break;
			}
			int p1Point = 0;
			int p2Point = 0;
			string winAI = string.Empty;
			string loseAI = string.Empty;

			// 완벽히 승패를 랜덤으로 판가름하는 인공지능
			while (p1Point == p2Point)
			{
				// Both scores are 1 to 9 and are redrawn on ties, so exactly one side wins, with
				// even odds.
				p1Point = Random.Range(1, 10);
				p2Point = Random.Range(1, 10);
			}

			if (p1Point > p2Point)
			{ 
				winAI = GameManager.tourcharacters[tourAICount * 2].ToString().Split('/')[0];
				loseAI = GameManager.tourcharacters[(tourAICount * 2) + 1].ToString().Split('/')[0];
			}
			else
			{
				winAI = GameManager.tourcharacters[(tourAICount * 2) + 1].ToString().Split('/')[0];
				loseAI = GameManager.tourcharacters[tourAICount * 2].ToString().Split('/')[0];
			}

			Debug.Log("이긴 AI : " + winAI + " / 진 AI : " + loseAI);

			// 이긴 AI 찾기
			int searchCount = 0;
			string AIName = string.Empty;
			string AICountry = string.Empty;
			string AIWin = string.Empty;

			// tourcharacters only holds the survivor order, so the winner's slot is found again in
			// tourList by model; searchCount ends as its 0-based slot index.
			foreach (string item in GameManager.tourList)
			{
				string[] winSplit = item.Split('/');
				if (winAI == winSplit[0])
				{
					AIName = winSplit[0];
					AICountry = winSplit[1];
					break;
				}
				searchCount++;
			}

			// 승리한 캐릭터 다음 라운드로 넘기기
			GameManager.tourList.RemoveAt(searchCount);
			// The winner's mark becomes the current bracket size, for example 8 in the first
			// round. SetAIPosition turns that into the 8-line, and ChangeList later keeps the
			// entry as a survivor.
			GameManager.tourList.Insert(searchCount, AIName + "/" + AICountry + "/" + GameManager.tourCount.ToString());

			SetAIPosition(searchCount + 1, GameManager.CharacterName(AIName), AICountry);

			// 패배한 AI 찾기
			searchCount = 0;
			foreach (string item in GameManager.tourList)
			{
				string[] loseSplit = item.Split('/');
				if (loseAI == loseSplit[0])
				{
					AIName = loseSplit[0];
					AICountry = loseSplit[1];
					// A first-round loser gets "Lose". A later loser keeps its earlier mark (such
					// as 8), so its lines stay drawn, and ChangeList drops it because that mark no
					// longer equals tourCount.
					if (GameManager.tourCount == 8)
					{
						AIWin = "Lose";
					}
					else
					{
						AIWin = loseSplit[2];
					}
					break;
				}
				searchCount++;
			}

			// 패배한 캐릭터 여기서 종료 처리
			GameManager.tourList.RemoveAt(searchCount);
			GameManager.tourList.Insert(searchCount, AIName + "/" + AICountry + "/" + AIWin);
			SetAIPosition(searchCount + 1, GameManager.CharacterName(AIName), AICountry);

			// Both counters advance; the shared tourNumber is what lets a later AIFight skip pairs
			// already decided.
			GameManager.tourNumber++;
			tourAICount++;
		}

		// 존재하고 있는지 확인
		Debug.LogError("다 돌렸는가? : " + GameManager.tourNumber + "/" + GameManager.tourcharacters.Count / 2);
		// True only when every pair was decided. After a break for the player's pair it is false,
		// and the round waits for ReTournament.
		if (GameManager.tourNumber >= GameManager.tourcharacters.Count / 2)
		{
			// 토너먼트 기록 남기기
			yield return new WaitForSeconds(0.5f);
			CheckBrackets();
		}
		
		yield break;
	}

	/// <summary>
	/// Prepares the player's match. playerPosition is recomputed as the player's 1-based place in
	/// the survivor list, not the bracket slot, and the opponent is the other member of the same
	/// pair: place 3 pairs with 4, place 6 with 5. p2Name and p2Model both receive the model code,
	/// which ReTournament later matches against tourList.
	/// </summary>
	IEnumerator NextAI()
	{
		// 리스트 돌려서 위치 확인
		playerPosition = 1;
		foreach (string item in GameManager.tourcharacters)
		{
			if (GameManager.p1Model == item.Split('/')[0])
			{
				break;
			}
			playerPosition++;
		}

		Debug.Log("플레이어 위치 : " + playerPosition);
		int AIPosition = 0;
		if (playerPosition % 2 == 0)
		{
			AIPosition = playerPosition - 1;
		}
		else
		{
			AIPosition = playerPosition + 1;
		}

		string[] AISplit = GameManager.tourcharacters[AIPosition - 1].ToString().Split('/');
		GameManager.p2Name = AISplit[0];
		GameManager.p2Model = AISplit[0];
		GameManager.p2Country = AISplit[1];
		Debug.Log("다음 대전 상대 : " + AIPosition + "/" + GameManager.p2Name);

		// Rounds 8, 4 and 2 use tourCourts 0, 1 and 2, the three courts drawn in StartTournament;
		// any other tourCount leaves the index at 0.
		int count = 0;
		switch (GameManager.tourCount)
		{
			case 8:
				count = 0;
				break;
			case 4:
				count = 1;
				break;
			case 2:
				count = 2;
				break;
		}

		GameManager.courtName = GameManager.tourCourts[count].ToString();

		// After a 1.3 second pause, the match is started by sending CoinSelect to the
		// 0_MenuManager object.
		yield return new WaitForSeconds(1.3f);
		GameObject.Find("0_MenuManager").SendMessage("CoinSelect");
		yield break;
	}

	/// <summary>
	/// Called after each full round. With tourWin true, any round but the final resets tourNumber
	/// and starts the next round, while winning the final sends code 1 to SetCompensation. With
	/// tourWin false, code 0 is sent before the final and code 2 in it.
	/// </summary>
	private void CheckBrackets()
	{
		if (GameManager.tourWin == true)
		{
			if (GameManager.tourCount != 2)
			{
				// 토너먼트 리셋
				GameManager.tourNumber = 0;
				StartCoroutine(NextTournament());
			}
			else
			{
				GameObject.Find("0_MenuManager").GetComponent<MenuManager>().SetCompensation(1);
			}
		}
		else
		{
			if (GameManager.tourCount != 2)
			{
				GameObject.Find("0_MenuManager").GetComponent<MenuManager>().SetCompensation(0);
			}
			else
			{
				GameObject.Find("0_MenuManager").GetComponent<MenuManager>().SetCompensation(2);
			}
		}
	}

	/// <summary>
	/// Rebuilds tourcharacters as the next round's survivors in slot order, each as
	/// "model/country/slotIndex". An entry survives when its mark equals the round just finished,
	/// or when it is still "None", which covers the initial pass. Example after round 8: marks 8,
	/// Lose, Lose, 8, 8, Lose, 8, Lose keep slots 0, 3, 4 and 6.
	/// </summary>
	void ChangeList()
	{
		Debug.LogError("배열문 교체!!!");
		GameManager.tourcharacters.Clear();
		int count = 0;
		foreach (string item in GameManager.tourList)
		{
			string[] split = item.Split('/');
			if (split[2] != "None" && split[2] != "Lose")
			{
				if (int.Parse(split[2]) == GameManager.tourCount)
				{
					GameManager.tourcharacters.Add(split[0] + "/" + split[1] + "/" + count);
				}
			}
			else
			{
				if (split[2] != "Lose")
				{
					GameManager.tourcharacters.Add(split[0] + "/" + split[1] + "/" + count);
				}
			}
			count++;
		}

		foreach(string item in GameManager.tourcharacters)
		{
			Debug.Log("살아남은 플레이어 : " + item);
		}

		// 살아남은 Label 표기
		SearchServive();

		// tourCount advances only after SearchServive has faded slots against the new list; it
		// steps 0 to 8 to 4 to 2, and 2 has no case, so it is left unchanged.
		switch (GameManager.tourCount)
		{
			case 0:
				GameManager.tourCount = 8;
				break;
			case 8:
				GameManager.tourCount = 4;
				break;
			case 4:
				GameManager.tourCount = 2;
				break;
		}
	}

	/// <summary>
	/// After a one-second pause, the survivor list and tourCount advance before the round label is
	/// refreshed, so TournamentText shows the new round. AIFight then starts at pair 0, because
	/// CheckBrackets reset tourNumber.
	/// </summary>
	IEnumerator NextTournament()
	{
		yield return new WaitForSeconds(1f);
		ChangeList();
		isNext = true;

		scaleUp = true;
		TournamentText();
		// 싸우기
		StartCoroutine(AIFight());
	}

	/// <summary>
	/// Fades to half alpha every tourList slot whose model is missing from tourcharacters; cnt is
	/// the 1-based slot. Alpha is never raised here; only SetAIPosition and SetPlayerPosition
	/// restore it.
	/// </summary>
	void SearchServive()
	{
		int cnt = 1;
		foreach (string item in GameManager.tourList)
		{
			bool isAlive = false;
			string[] split = item.Split('/');
			foreach (string alive in GameManager.tourcharacters)
			{
				string[] searchname = alive.Split('/');
				if (searchname[0] == split[0])
				{
					isAlive = true;
					break;
				}
			}

			// 패배한 사람들
			if (!isAlive)
			{
				switch (cnt)
				{
					case 1:
						label_Player1.alpha = 0.5f;
						flag_Player1.alpha = 0.5f;
						break;
					case 2:
						label_Player2.alpha = 0.5f;
						flag_Player2.alpha = 0.5f;
						break;
					case 3:
						label_Player3.alpha = 0.5f;
						flag_Player3.alpha = 0.5f;
						break;
					case 4:
						label_Player4.alpha = 0.5f;
						flag_Player4.alpha = 0.5f;
						break;
					case 5:
						label_Player5.alpha = 0.5f;
						flag_Player5.alpha = 0.5f;
						break;
					case 6:
						label_Player6.alpha = 0.5f;
						flag_Player6.alpha = 0.5f;
						break;
					case 7:
						label_Player7.alpha = 0.5f;
						flag_Player7.alpha = 0.5f;
						break;
					case 8:
						label_Player8.alpha = 0.5f;
						flag_Player8.alpha = 0.5f;
						break;
				}
			}
			cnt++;
		}
	}

	/// <summary>
	/// Maps tourCount 8, 4 and 2 to a round title in Korean, in English, or in Japanese for any
	/// other language value; any other tourCount leaves the label empty.
	/// </summary>
	void TournamentText()
	{
		ui_tourCount = GameObject.Find("Label_tourCount").GetComponent<UILabel>();
		string tour = string.Empty;
		switch (GameManager.tourCount)
		{
			case 8:
				switch (GameManager.language)
				{
					case "KOREAN":
						tour = "예선전";
						break;
					case "ENGLISH":
						tour = "Qualifications ";
						break;
					default:
						tour = "予選 ";
						break;
				}
				break;
			case 4:
				switch (GameManager.language)
				{
					case "KOREAN":
						tour = "준결승";
						break;
					case "ENGLISH":
						tour = "Semifinal ";
						break;
					default:
						tour = "準決勝 ";
						break;
				}
				break;
			case 2:
				switch (GameManager.language)
				{
					case "KOREAN":
						tour = "결승";
						break;
					case "ENGLISH":
						tour = "Finals";
						break;
					default:
						tour = "決勝";
						break;
				}
				break;
		}

		ui_tourCount.text = tour;
	}

	/// <summary>
	/// Records the finished player match, using tourWin as its result, and resumes the round.
	/// tourNumber is incremented first because the player's pair now counts as decided. All AI
	/// slots are redrawn, and playerPosition is set back to the player's tourList slot, replacing
	/// the survivor-list place NextAI stored.
	/// </summary>
	private void ReTournament()
	{
		isFirst = false;
		GameManager.tourNumber++;

		// 다시 토너먼트 정보 갱신
		Debug.Log("토너먼트 재시작");

		/*  "캐릭터/국가/대전__성공여부" String 문을 나누어서 위치 갱신 */

		TournamentText();

		int cnt = 1;
		foreach (string item in GameManager.tourList)
		{
			string[] split = item.Split('/');
			Debug.Log(cnt + "번 캐릭터 이름 : " + split[0]);
			if (GameManager.p1Model == split[0])
			{
				Debug.Log("캐릭터임");
				playerPosition = cnt;
			}
			else
			{
				Debug.Log("인공지능임");
				SetAIPosition(cnt, GameManager.CharacterName(split[0]), split[1]);
			}
			cnt++;
		}

		Debug.LogError("플레이어 포지션 : " + playerPosition);

		// 플레이어 배열줄 옮기기
		string[] playerSplit = GameManager.tourList[playerPosition - 1].ToString().Split('/');
		string playerFix = string.Empty;

		GameManager.tourList.RemoveAt(playerPosition - 1);

		// On a win, the player's mark becomes tourCount. On a loss, a "None" mark from the first
		// round becomes "Lose"; otherwise the earlier mark stays, so its lines remain.
		if (GameManager.tourWin == true)
		{
			playerFix = GameManager.tourCount.ToString();
		}
		else
		{
			if (playerSplit[2] == "None")
			{
				playerFix = "Lose";
			}
			else
			{
				playerFix = playerSplit[2];
			}
		}

		Debug.Log("플레이어 값 : " + playerSplit[0] + "/" + playerSplit[1] + "/" + playerFix + "/" + GameManager.tourCount);
		GameManager.tourList.Insert(playerPosition - 1, playerSplit[0] + "/" + playerSplit[1] + "/" + playerFix);
		// isFirst is false here, so SetPlayerPosition reads the new mark and leaves tourcharacters
		// untouched.
		SetPlayerPosition();

		// 인공지능 배열줄 옮기기
		cnt = 0;
		string AIName = string.Empty;
		string AICountry = string.Empty;
		string AIWin = string.Empty;

		// The opponent is found by p2Name, which NextAI set to the model code, and gets the mirror
		// of the player's result. If the player won, it becomes "Lose" in round 8 or keeps its
		// earlier mark. If the player lost, it gets tourCount.
		foreach (string item in GameManager.tourList)
		{
			string[] AISplit = item.Split('/');
			if (GameManager.p2Name == AISplit[0])
			{
				AIName = AISplit[0];
				AICountry = AISplit[1];

				if (GameManager.tourWin == true)
				{
					if (GameManager.tourCount == 8)
					{
						AIWin = "Lose";
					}
					else
					{
						AIWin = AISplit[2];
					}
				}
				else
				{
					AIWin = GameManager.tourCount.ToString();
				}
				break;
			}
			cnt++;
		}

		GameManager.tourList.RemoveAt(cnt);
		GameManager.tourList.Insert(cnt, AIName + "/" + AICountry + "/" + AIWin);
		// The opponent's slot is redrawn with its new mark before the losers are faded and AIFight
		// restarts from the incremented tourNumber.
		SetAIPosition(cnt + 1, GameManager.CharacterName(AIName), AICountry);

		// 살아남은 Label 표기
		SearchServive();

		// 다시 인공지능 싸우기 시작
		StartCoroutine(AIFight());
	}
	#endregion
}
