/*
 * Checks where the game goes after the title, with and without a saved profile.
 */
using System.IO;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstLaunchCreatesTheSaveFolderAndAsksForAName()
	{
		// No profile is written, so the session starts with no save folder.
		Session s = new Session();
		string shown = s.Run("wait 10", "show");
		Assert.True(Directory.Exists(Path.Combine(s.Data, "save")));
		Assert.Contains("level: MainMenu", shown);
		Assert.Contains("menu: Set Info", shown);
	}

	[Fact]
	public void LaunchWithASaveGoesToTheMainMenu()
	{
		Session s = new Session("ROGER/3/5/700\n1/0/0/0\n4/2\n0/0\nNone\n");
		string title = s.Show();
		Assert.Contains("level: Title", title);
		string shown = s.Run("wait 10", "show");
		Assert.Contains("menu: Main", shown);
		Assert.Contains("ui_Player_Name: ROGER", shown);
		Assert.Contains("ui_player_level: 3", shown);
	}
}
