/*
 * Round-trips the profile and the options through SaveFiles, SaveOption, LoadStatus and LoadOption
 * in a temporary folder.
 */
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ProfileTests
{
	[Fact]
	public void SavedProfileAndOptionsAreReadBack()
	{
		// A random folder name keeps this run's files apart from the save folders of other
		// sessions.
		string dir = Path.Combine(Path.GetTempPath(), "tennis-profile-" + Path.GetRandomFileName()) + "/";
		Directory.CreateDirectory(dir);
		GameManager.saveDirectory = dir;
		GameManager.playerName = "ROGER";
		GameManager.playerLevel = 4;
		GameManager.playerEXP = 7;
		GameManager.playerPoint = 1250;
		GameManager.win_Ama = 2;
		GameManager.single_Match = 9;
		GameManager.single_Win = 5;
		GameManager.tutoClear = "Clear";
		GameManager.isSound = false;
		GameManager.isBGM = true;
		GameManager.language = "KOREAN";
		GameManager.smashRange = "Expert";
		GameManager.SaveFiles();
		GameManager.SaveOption();

		// Every value checked below is changed before loading, so the asserts can only pass if the
		// values were read from the files.
		GameManager.playerName = "GUEST";
		GameManager.playerLevel = 1;
		GameManager.playerEXP = 0;
		GameManager.playerPoint = 0;
		GameManager.win_Ama = GameManager.single_Match = GameManager.single_Win = 0;
		GameManager.tutoClear = "None";
		GameManager.isSound = true;
		GameManager.language = "ENGLISH";
		GameManager.smashRange = "Beginner";
		GameManager.LoadStatus();
		GameManager.LoadOption();

		Assert.Equal("ROGER", GameManager.playerName);
		Assert.Equal(4, GameManager.playerLevel);
		Assert.Equal(7f, GameManager.playerEXP);
		Assert.Equal(1250, GameManager.playerPoint);
		Assert.Equal(2, GameManager.win_Ama);
		Assert.Equal(9, GameManager.single_Match);
		Assert.Equal(5, GameManager.single_Win);
		Assert.Equal("Clear", GameManager.tutoClear);
		Assert.False(GameManager.isSound);
		Assert.Equal("KOREAN", GameManager.language);
		Assert.Equal("Expert", GameManager.smashRange);
	}
}
