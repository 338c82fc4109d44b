/*
 * Covers name entry, options, profile reset, the record screen and the quit popup, each through
 * the host's commands and the files left in the save folder.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void NameEntryAcceptsThreeToSevenCharactersAndSaves()
	{
		Session s = new Session();
		s.Run("wait 10", "click Korean Button");
		Assert.Contains("nick_setNickNameLabel: 이름 만들기", s.Show());
		s.Run("type ui_name RO");
		// With two letters, and below with eight, the OK Button is not there, so the click answers
		// nothing named.
		Assert.Contains("nothing named", s.Run("click OK Button"));
		s.Run("type ui_name ROGERFED");
		Assert.Contains("nothing named", s.Run("click OK Button"));
		s.Run("type ui_name ROGER", "click OK Button");
		string shown = s.Show();
		Assert.Contains("menu: Main", shown);
		Assert.Contains("ui_Player_Name: ROGER", shown);
		Assert.Contains("ui_player_Point: 0", shown);
		// A new profile begins at level 1 with no experience and no points.
		Assert.StartsWith("ROGER/1/0/0", File.ReadAllText(s.SavePath("Player.xml")));
		Assert.Equal("ROGER", GameManager.p1Name);
		Assert.True(File.Exists(s.SavePath("Option.xml")));
	}

	[Fact]
	public void OptionsChangeSoundLanguageAndSmashRangeAndAreKept()
	{
		Session s = Session.AtMainMenu();
		// Dragging both sliders to the left turns sound and music off.
		s.Run("click OPTION Button", "drag sl_Sound -60 0", "drag sl_BGM -60 0", "click Japanese Button", "click Expert Button");
		Assert.Contains("option_option: オプション", s.Show());
		s.Run("click BACK Button");
		// Option.xml holds sound, music, language and smash range in that order.
		Assert.Equal("False/False/JAPANESE/Expert", File.ReadAllText(s.SavePath("Option.xml")).Trim());
		Assert.Contains("main_Single: シングルプレイ", s.Show());

		// A second session built from the saved files shows that the options are read back at
		// start.
		Session again = new Session(File.ReadAllText(s.SavePath("Player.xml")));
		File.Copy(s.SavePath("Option.xml"), again.SavePath("Option.xml"));
		// Frames are stepped until MainMenu loads, so the music check runs as soon as that level
		// starts.
		for (int i = 0; i < 1000 && Application.loadedLevelName != "MainMenu"; i++) again.Game.Frames(1);
		Assert.False(GameObject.Find("MainBGM_1").audio.isPlaying);
		again.Run("wait 10", "click OPTION Button");
		Assert.Contains("Label: 手動", again.Show());
		Assert.False(GameManager.isSound);
	}

	[Fact]
	public void ResetLeadsToAFreshProfile()
	{
		Session s = Session.AtMainMenu("ROGER/5/3/9000\n2/1/0/0\n10/6\n0/0\nCompensation\n");
		File.WriteAllText(s.SavePath("ChaLock.xml"), "LENA/False\nYUI/False\n");
		// Backing out of the popup leaves the points untouched.
		s.Run("click OPTION Button", "click Reset Button", "click PopupBACK Button");
		Assert.Equal(9000, GameManager.playerPoint);
		s.Run("click Reset Button", "click PopupOK Button", "wait 3");
		Assert.Contains("menu: Set Info", s.Show());
		Assert.False(File.Exists(s.SavePath("Player.xml")));
		s.Run("type ui_name NEWBIE", "click OK Button");
		Assert.Equal("NEWBIE/1/0/0\n0/0/0/0\n0/0\n0/0\nNone\n", File.ReadAllText(s.SavePath("Player.xml")));
		// The reset locks YUI again while LENA stays open.
		Assert.StartsWith("LENA/False\nYUI/True\n", File.ReadAllText(s.SavePath("ChaLock.xml")));
	}

	[Fact]
	public void MyRecordShowsTournamentWinsMatchesAndWinRate()
	{
		Session s = Session.AtMainMenu("ROGER/2/0/100\n3/1/0/0\n8/6\n0/0\nNone\n");
		s.Run("click 6 - MY RECORD Button");
		string shown = s.Show();
		Assert.Contains("label_Tournament: 3 | 1 | 0 | 0", shown);
		// 8 matches with 6 wins give 2 losses and a rate of 6 / 8 = 75%.
		Assert.Contains("label_Single: 8 | 6 | 2", shown);
		Assert.Contains("winning_Single: 75%", shown);
	}

	[Fact]
	public void EscapeOpensTheQuitPopupThatResumesOrSavesAndQuits()
	{
		Session s = Session.AtMainMenu();
		s.Run("key Escape");
		Assert.Equal(0f, UnityEngine.Time.timeScale);
		s.Run("click PopupBACK Button");
		Assert.Equal(1f, UnityEngine.Time.timeScale);
		Assert.False(s.Game.Quit);
		// Deleting the profile first lets its return show that quitting saves it.
		File.Delete(s.SavePath("Player.xml"));
		s.Run("key Escape", "click PopupOK Button");
		Assert.True(s.Game.Quit);
		Assert.True(File.Exists(s.SavePath("Player.xml")));
	}
}
