/*
 * Plays single matches to their result and checks the scoring, the serve marker, the slide clips
 * and the saved reward. Play stands in for a player pressing SMASH until a condition holds, while
 * Point and Points skip rallies by sending BallOUT to the game manager and stepping frames until
 * the point has been handled; TournamentTests reuses Points.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests
{
	static PlayerControl Player1 { get { return PlayManager.player1.GetComponent<PlayerControl>(); } }

	// Plays as a Beginner would: serve with two presses of SMASH, otherwise press SMASH every
	// 0.2 s; stops on the frame that done turns true.
	static void Play(Session s, Func<bool> done)
	{
		// At most 5000 rounds run, so a match that never ends falls through to the asserts instead
		// of hanging.
		for (int i = 0; i < 5000 && !done(); i++)
		{
			if (Player1.isServe && GameObject.Find("4_ball_serve") != null && !PlayManager.isEnd)
				s.Run("press SMASH Button", "wait 1.1", "press SMASH Button");
			else
			{
				s.Run("press SMASH Button");
				for (int f = 0; f < 12 && !done(); f++) s.Game.Frames(1);
			}
		}
	}

	static bool AtResult() { return GameObject.Find("ui_Result_OK") != null; }

	[Fact]
	public void AMatchIsPlayedToItsResultAndTheRewardIsSaved()
	{
		Session s = GamePlayTests.SingleMatch();
		s.Run("wait 5", "click Skip Panel", "wait 1");
		Play(s, AtResult);
		string result = s.Show();
		// The profile starts with one win, so single_Win is 2 only if this match was won.
		bool won = GameManager.single_Win == 2;
		Assert.Contains(won ? "ui_Result_Win: WIN" : "ui_Result_Lose: LOSE", result);
		Assert.Contains("ui_1P_Game: " + (won ? 2 : 0), result);
		// From 9000 points a win adds 200 and a loss 100, and experience goes from 3 to 5 or to 4.
		int points = won ? 9200 : 9100;
		Assert.Equal(points, GameManager.playerPoint);
		Assert.Equal(won ? 5 : 4, GameManager.playerEXP);
		Assert.StartsWith("ROGER/5/" + GameManager.playerEXP + "/" + points + "\n0/0/0/0\n5/" + GameManager.single_Win, File.ReadAllText(s.SavePath("Player.xml")));
		s.Run("click Result OK", "wait 3");
		Assert.Contains("ui_player_Point: " + points.ToString("#,#"), s.Show());
	}

	[Fact]
	public void AStruckServeKeepsTheLandingMarkerOnTheServeBoxUntilTheSwingEnds()
	{
		Session s = GamePlayTests.SingleMatch();
		s.Run("wait 5", "click Skip Panel", "wait 1", "press SMASH Button", "wait 1.1", "press SMASH Button", "wait 0.5");
		Assert.True(Player1.animation.IsPlaying("serve_smash"));
		// While the serve swing plays, the landing marker sits 3.4 units to one side; a second
		// later it is back at x 0.
		Assert.Equal(3.4f, Mathf.Abs(GameObject.Find("ball_point_0").transform.position.x), 1);
		s.Run("wait 1");
		Assert.Equal(0f, GameObject.Find("ball_point_0").transform.position.x, 1);
	}

	[Fact]
	public void ASlideRunsOnToItsEndClipWithTheSoundSwitchedOff()
	{
		Session s = new Session("ROGER/5/3/9000\n0/0/0/0\n4/1\n0/0\nNone\n");
		// Sound off and music on, in the field order that MenuTests checks for Option.xml.
		File.WriteAllText(s.SavePath("Option.xml"), "false/true/ENGLISH/Beginner\n");
		s.Run("wait 10");
		GamePlayTests.StartSingle(s);
		s.Run("wait 5", "click Skip Panel", "wait 1");
		Func<bool> slideEnding = () => new[] { PlayManager.player1, PlayManager.player2 }.Any(p => p.animation.IsPlaying("sliding_stand_right_end") || p.animation.IsPlaying("sliding_stand_left_end"));
		// AtResult also ends the loop, so a match with no slide stops at its result and the assert
		// then fails.
		Play(s, () => slideEnding() || AtResult());
		Assert.True(slideEnding());
	}

	// Ends the point for the given side, as BallMove does: an OUT or a net counts for the side
	// that must return (the server, while nobody has hit), and a second bounce for the other.
	public static string Point(Session s, string winner)
	{
		string server = Player1.isServe ? "1P" : "2P";
		// The flag is true exactly when the chosen winner is the current server.
		GameObject.Find("0_game_manager").SendMessage("BallOUT", winner == server);
		string shown = "";
		// At least two frames run so the point can begin ending; frames then go on while isEnd
		// holds, up to 600.
		for (int i = 0; i < 600 && (PlayManager.isEnd || i < 2); i++)
		{
			s.Game.Frames(1);
			string now = Host.Game.Show();
			// A banner can be gone by the time the point ends, so the last screen that showed one
			// is kept and put before the final screen.
			if (now.Contains("ui_Deuce") || now.Contains("ui_Advance") || now.Contains("ui_Game") || now.Contains("ui_MatchPoint")) shown = now;
		}
		Assert.Empty(Engine.Exceptions);
		return shown + Host.Game.Show();
	}

	public static string Points(Session s, string winners)
	{
		string shown = "";
		foreach (string w in winners.Split(' ')) shown = Point(s, w);
		return shown;
	}

	[Fact]
	public void ScoringCountsDeuceAdvantageGamesTieBreakAndTheMatch()
	{
		Session s = GamePlayTests.SingleMatch();
		s.Run("wait 5", "click Skip Panel", "wait 0.5");
		Assert.Contains("ui_player1_point: 15", Point(s, "1P"));
		Assert.Contains("ui_player1_point: 40", Points(s, "1P 1P"));
		string deuce = Points(s, "2P 2P 2P");
		Assert.Contains("ui_Deuce: DEUCE", deuce);
		Assert.Contains("ui_player2_point: 40", deuce);
		string advantage = Point(s, "1P");
		Assert.Contains("ui_Advance: ADVANTAGE", advantage);
		Assert.Contains("ui_player1_point: A", advantage);
		Assert.Contains("ui_Deuce: DEUCE", Point(s, "2P"));
		Point(s, "1P");
		string game = Point(s, "1P");
		Assert.Contains("ui_Game: GAME", game);
		Assert.Contains("ui_player1_GamePoint: 1", game);
		Assert.Contains("ui_player1_point: 00", game);

		// Three games of four points leave both players at 2 games, so the following points are
		// counted as a tie break, shown as 06 to 05.
		Points(s, "2P 2P 2P 2P 1P 1P 1P 1P 2P 2P 2P 2P");
		string tieBreak = Points(s, "1P 2P 1P 2P 1P 2P 1P 2P 1P 2P 1P");
		Assert.Contains("ui_player1_GamePoint: 2", tieBreak);
		Assert.Contains("ui_player2_GamePoint: 2", tieBreak);
		Assert.Contains("ui_player1_point: 06", tieBreak);
		Assert.Contains("ui_player2_point: 05", tieBreak);
		// The seventh point for 1P ends the tie break and the match at 3 games.
		Point(s, "1P");
		s.Run("wait 12");
		string result = s.Show();
		Assert.Contains("ui_Result_Win: WIN", result);
		Assert.Contains("ui_1P_Game: 3", result);
		Assert.Equal(2, GameManager.single_Win);
		Assert.Equal(9200, GameManager.playerPoint);
		Assert.Equal(5, GameManager.playerEXP);
	}
}
