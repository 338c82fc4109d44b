/*
 * Plays the tutorial to its end, checking the texts it shows and that its 1,000 point reward is
 * paid once, and checks quitting it part way. Play reads each screen through Host.Game.Show and
 * answers with one action per round until the level leaves GamePlay.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class TutorialTests
{
	static PlayerControl Player(GameObject player) { return player.GetComponent<PlayerControl>(); }

	// Plays the tutorial as a player would: a tap while a bubble shows, the joystick dragged toward
	// the arrow, a serve as two presses of SMASH, and the section's button once the opponent's
	// serve comes near. Returns every screen it saw.
	static string Play(Session s)
	{
		string seen = "";
		// Pairs of a prompt shown in score_Text and the button that answers it.
		string[] buttons = { "SMASH", "SMASH Button", "VOLLEY", "VALLEY Button", "LOB", "LOB Button", "POWER SHOT", "SKILL Button(ON)" };
		for (int i = 0; i < 5000 && Application.loadedLevelName == "GamePlay"; i++)
		{
			string shown = Host.Game.Show();
			seen += shown;
			GameObject arrow = GameObject.Find("MoveArrow");
			Transform ball = GameObject.Find("3_ball_play").transform;
			Transform me = PlayManager.player1.transform;
			// Moves are made only while input is open to all, no point is ending and the screen is
			// not changing.
			bool open = PlayManager.isClick == "All" && !PlayManager.isEnd && !PlayManager.isScreenChange;
			if (shown.Contains("bubble1_Text: "))
				s.Run("tap");
			else if (arrow != null)
			{
				Vector3 d = arrow.transform.position - me.position;
				// Releasing first starts each drag afresh; the arrow's x and z offsets, times ten,
				// become the drag's distance.
				s.Run("release MoveControl", "drag MoveControl " + (int)(d.x * 10) + " " + (int)(d.z * 10), "wait 0.1");
			}
			else if (open && Player(PlayManager.player1).isServe && GameObject.Find("4_ball_serve") != null)
				s.Run("wait 0.5", "press SMASH Button", "wait 1.1", "press SMASH Button", "wait 0.5");
			else if (open && !Player(PlayManager.player2).isServe && ball.position.z < 0 && Vector3.Distance(ball.position, me.position) < 12)
			{
				for (int k = 0; k < buttons.Length; k += 2)
					if (shown.Contains("score_Text: " + buttons[k] + "\n")) s.Run("press " + buttons[k + 1]);
				// After the shot, up to 100 waits of 0.1 s pass until the point ends.
				for (int k = 0; k < 100 && !PlayManager.isEnd; k++) s.Run("wait 0.1");
			}
			else
				s.Run("wait 0.1");
		}
		return seen;
	}

	[Fact]
	public void TheTutorialRunsToClearAndItsRewardIsPaidOnce()
	{
		// At seed 6 a demonstration serve struck from hand height would go into the net and stall.
		Session s = Session.AtMainMenu(seed: 6);
		// Twenty seconds cover loading the tutorial.
		s.Run("click 5 - Tutorial Button", "wait 20");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal("SUZY", GameManager.p1Model);
		Assert.Equal("Rooftop", GameManager.courtName);
		string seen = Play(s);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Contains("bubble1_Text: HELLO ROGER.", seen);
		Assert.Contains("touch_Text: DRAG", seen);
		Assert.Contains("score_Text: POWER SHOT", seen);
		Assert.Contains("ui_Success: SUCCESS", seen);
		Assert.Contains("ui_player2_GamePoint: 3", seen);
		Assert.Contains("ui_player1_GamePoint: 3", seen);
		Assert.Contains("bubble1_Text: GOOD JOB! | YOU HAVE MASTERED EVERYTHING.", seen);

		string menu = s.Show();
		Assert.Contains("menu: Main", menu);
		Assert.Contains("popupLabel: Congratulations! | TutorialClear.", menu);
		Assert.Contains("rewardPoints: +1000", menu);
		s.Run("wait 5");
		Assert.Contains("ui_player_Point: 1,000", s.Show());
		// Besides the 1,000 points, the last line has changed from None to Compensation.
		Assert.Equal("ROGER/1/0/1000\n0/0/0/0\n0/0\n0/0\nCompensation\n", File.ReadAllText(s.SavePath("Player.xml")));

		// A later visit to the main menu pays nothing more, in this run or the next.
		s.Run("click 6 - MY RECORD Button", "click BACK Button", "wait 5");
		string back = s.Show();
		Assert.Contains("menu: Main", back);
		Assert.DoesNotContain("popupLabel", back);
		Assert.Contains("ui_player_Point: 1,000", back);
		Session again = Session.AtMainMenu(File.ReadAllText(s.SavePath("Player.xml")));
		string later = again.Show();
		Assert.DoesNotContain("popupLabel", later);
		Assert.Contains("ui_player_Point: 1,000", later);
		Assert.Equal(1000, GameManager.playerPoint);
	}

	[Fact]
	public void QuittingTheTutorialReturnsWithoutClearAndTheNextMatchTakesTheShotButtons()
	{
		Session s = Session.AtMainMenu();
		// The tap closes the first bubble before the pause.
		s.Run("click 5 - Tutorial Button", "wait 20", "tap", "click PAUSE Button");
		Assert.Contains("giveUp: TUTORIAL QUIT", s.Show());
		s.Run("click GiveUp Button", "wait 1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal("None", GameManager.tutoClear);
		Assert.Equal(0, GameManager.playerPoint);
		// StartSingle works from the main menu that the tutorial returned to.
		GamePlayTests.StartSingle(s).Run("wait 5", "click Skip Panel", "wait 1");
		Assert.True(Player(PlayManager.player1).isServe);
		s.Run("press SMASH Button");
		Assert.True(PlayManager.player1.animation.IsPlaying("serve_ready"));
	}
}
