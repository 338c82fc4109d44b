/*
 * Enters tournaments from the main menu and checks the fee, the bracket, the return to it after a
 * won match and which levels are unlocked.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class TournamentTests
{
	[Fact]
	public void ATournamentTakesItsFeeDrawsTheBracketAndReturnsToItAfterAWin()
	{
		Session s = Session.AtMainMenu("ROGER/5/3/9000\n0/0/0/0\n4/1\n0/0\nNone\n");
		s.Run("click 1 - TOURNAMENT Button", "click OK Button", "click 1 - Amateur Button", "wait 3");
		// The Amateur entry costs 100 points and is saved at once.
		Assert.Equal(8900, GameManager.playerPoint);
		Assert.StartsWith("ROGER/5/3/8900", File.ReadAllText(s.SavePath("Player.xml")));
		string bracket = s.Show();
		Assert.Contains("menu: Tornament", bracket);
		for (int i = 1; i <= 8; i++) Assert.Contains("NAME" + i + ": ", bracket);
		Assert.Contains(": ROGER", bracket);
		s.Run("wait 15", "click Skip Panel", "wait 0.5");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal("Tournament", GameManager.beforeMenu);
		// Eight points in a row give player 1 two games and so the match.
		MatchTests.Points(s, "1P 1P 1P 1P 1P 1P 1P 1P");
		s.Run("wait 12", "click Result OK", "wait 4");
		string next = s.Show();
		Assert.Contains("menu: Tornament", next);
		Assert.Contains("Label_tourCount: Semifinal", next);
		// 8,900 plus 200 for the win.
		Assert.Equal(9100, GameManager.playerPoint);
	}

	[Fact]
	public void AnUnlockedLevelStaysUnlockedOnASecondVisit()
	{
		// The first number of the second line, 5, opens Semi Pro but not Pro.
		Session s = Session.AtMainMenu("ROGER/5/3/9000\n5/0/0/0\n4/1\n0/0\nNone\n");
		s.Run("click 1 - TOURNAMENT Button", "click OK Button", "click BACK Button", "click OK Button");
		Assert.True(MenuManager.isSemi);
		Assert.False(MenuManager.isPro);
		Assert.Null(GameObject.Find("2 - Semi Pro Button/Lock"));
		Assert.NotNull(GameObject.Find("3 - Pro Button/Lock"));
	}
}
