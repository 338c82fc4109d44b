/*
 * Buys a character and a court in the store and checks the prices, the level and point limits, the
 * saved lock files and that the bought items can then be picked.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StoreTests
{
	/// <summary>
	/// The text Run returns when the Buy Button is absent, which is how a refused purchase shows.
	/// </summary>
	const string NoBuy = "nothing named \"Buy Button\" is there";

	[Fact]
	public void BuyingACharacterAndACourtTakesThePointsSavesTheLocksAndMakesThemSelectable()
	{
		Session s = Session.AtMainMenu("ROGER/5/0/5000\n0/0/0/0\n0/0\n0/0\nNone\n");
		s.Run("click 4 - STORE Button", "click Right Button");
		Assert.Contains("ui_Lock_Label: Point  1,000", s.Show());
		s.Run("click Buy Button", "click PopupOK Button", "click StoreCourt Button", "click Right Button", "click Right Button", "click Right Button");
		Assert.Contains("ui_Lock_Label: Point  1,500", s.Show());
		s.Run("click Buy Button", "click PopupBACK Button");
		// Backing out kept the court's 1,500; only the character's 1,000 has gone from 5,000.
		Assert.Equal(4000, GameManager.playerPoint);
		s.Run("click Buy Button", "click PopupOK Button", "wait 2");
		// 5,000 less 1,000 and 1,500 leaves 2,500.
		Assert.Contains("ui_player_Point: 2,500", s.Show());
		Assert.StartsWith("ROGER/5/0/2500\n", File.ReadAllText(s.SavePath("Player.xml")));
		Assert.StartsWith("LENA/False\nYUI/False\nNANA/True\n", File.ReadAllText(s.SavePath("ChaLock.xml")));
		Assert.StartsWith("Forest/False\nBeach/False\nCity/False\nRooftop/False\nMoon/True\n", File.ReadAllText(s.SavePath("CourtLock.xml")));

		s.Run("click BACK Button", "click 2 - SINGLE Button", "click Right Button");
		Assert.Contains("characterSelectName: YUI", s.Show());
		s.Run("click OK Button", "click OK Button", "click Right Button", "click Right Button", "click Right Button");
		Assert.Equal("Rooftop", GameManager.courtName);
	}

	[Fact]
	public void AnEntryAboveThePlayersLevelOrPointsOffersNoBuy()
	{
		Session s = Session.AtMainMenu("ROGER/3/0/1200\n0/0/0/0\n0/0\n0/0\nNone\n");
		s.Run("click 4 - STORE Button", "click Right Button", "click Right Button");
		Assert.Contains("ui_Lock_Label: LEVEL  4 | Buy YUI", s.Show());
		// Level 3 is below the 4 that YUI needs.
		Assert.Contains(NoBuy, s.Run("click Buy Button"));
		s.Run("click StoreCourt Button", "click Right Button", "click Right Button", "click Right Button");
		Assert.Contains("ui_Lock_Label: Point  1,500", s.Show());
		// 1,200 points do not cover the 1,500 price.
		Assert.Contains(NoBuy, s.Run("click Buy Button"));
		s.Run("click Right Button");
		Assert.Contains("ui_Lock_Label: LEVEL  6", s.Show());
		Assert.Contains(NoBuy, s.Run("click Buy Button"));
		Assert.Equal(1200, GameManager.playerPoint);
	}
}
