/*
 * Drives whole single matches through the host's text commands and checks what the show command
 * prints and the static state of the game classes. SingleMatch writes a profile and court locks
 * into a fresh session and hands it to StartSingle, which walks the menus into GamePlay;
 * MatchTests, TutorialTests and the tests here build on both.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class GamePlayTests
{
	// A single match of ROGER (LENA) against LENA, on the court that the court select shows after
	// that many presses of Right, from the main menu to the loading screen.
	public static Session SingleMatch(int courtRights = 0)
	{
		// The third profile line is 4/1, and a given-up match below turns it into 5/1, so its
		// first number counts matches played.
		Session s = new Session("ROGER/5/3/9000\n0/0/0/0\n4/1\n0/0\nNone\n");
		File.WriteAllText(s.SavePath("CourtLock.xml"), "Forest/False\nBeach/False\nCity/False\nRooftop/True\nMoon/True\nDesert/True\nCemetery/True\nSnowforest/False\nGym/True\nDock/True\nRandom/False\n");
		s.Run("wait 10");
		return StartSingle(s, courtRights);
	}

	// From the main menu through the player, opponent and court select and the coin toss.
	public static Session StartSingle(Session s, int courtRights = 0)
	{
		// The two OK presses accept the player and the opponent shown first; the Right presses
		// that follow move the court card.
		s.Run("click 2 - SINGLE Button", "click OK Button", "click OK Button");
		for (int i = 0; i < courtRights; i++) s.Run("click Right Button");
		// The last OK picks the court, and seven seconds cover the coin toss and the loading.
		s.Run("click OK Button", "wait 7");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		return s;
	}

	[Fact]
	public void LoadingShowsATipThenTheIntroLeadsIntoPlayWithWeather()
	{
		// With the locks written in SingleMatch, three presses of Right reach a court whose play
		// shows the snow checked below.
		Session s = SingleMatch(3);
		string loading = s.Show();
		Assert.Contains("Tip Label: [TIP] ", loading);
		Assert.Contains("loadingText: LOADING", loading);
		Assert.DoesNotContain("ui_player1_point", loading);
		s.Run("wait 12");
		string play = s.Show();
		Assert.DoesNotContain("Tip Label", play);
		Assert.Contains("player2Text: COM", play);
		Assert.Contains("ui_player1_point: 00", play);
		Assert.Null(GameObject.Find("Start Camera"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("snow(Clone): snow", play);
		Vector3 start = PlayManager.player1.transform.position;
		s.Run("drag MoveControl 80 0", "wait 0.5");
		Vector3 moved = PlayManager.player1.transform.position;
		Assert.True(moved.x > start.x + 0.5f);
		s.Run("release MoveControl", "wait 0.5");
		// Precision 1 compares to one decimal place, so the player must stay within that once the
		// stick is released.
		Assert.Equal(moved.x, PlayManager.player1.transform.position.x, 1);
	}

	[Fact]
	public void GivingUpShowsALossWithoutRewardAndReturnsToTheMenu()
	{
		Session s = SingleMatch();
		s.Run("wait 5", "click Skip Panel", "wait 1", "click PAUSE Button");
		Assert.Equal(0f, Time.timeScale);
		s.Run("click RESUME Button");
		Assert.Equal(1f, Time.timeScale);
		s.Run("click PAUSE Button", "click GiveUp Button", "wait 10");
		string result = s.Show();
		Assert.Contains("ui_Result_Lose: LOSE", result);
		Assert.Contains("ui_2P_Game: 2", result);
		Assert.Contains("ui_player_Point: 9,000", result);
		s.Run("click Result OK", "wait 1");
		string menu = s.Show();
		Assert.Contains("menu: Main", menu);
		Assert.Contains("ui_player_Point: 9,000", menu);
		Assert.StartsWith("ROGER/5/3/9000\n0/0/0/0\n5/1", File.ReadAllText(s.SavePath("Player.xml")));
	}

	[Fact]
	public void AServeLeftTooLongGivesThePointToTheReceiver()
	{
		Session s = SingleMatch();
		s.Run("wait 5", "click Skip Panel");
		Assert.Equal("1P", GameManager.firstStrike);
		s.Run("wait 6");
		string shown = s.Show();
		Assert.Contains("ui_ServeTimeOver: SERVE TIME OVER", shown);
		s.Run("wait 3");
		Assert.Contains("ui_player2_point: 15", s.Show());
	}
}
