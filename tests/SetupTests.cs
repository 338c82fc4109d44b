/*
 * Walks the single-match setup screens under a chosen set of character and court locks, and checks
 * the choices that reach GamePlay, the random court and the coin toss.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SetupTests
{
	/// <summary>
	/// True marks a locked court, as StoreTests shows when a purchase turns Rooftop to False; here
	/// Moon is open and Rooftop is not.
	/// </summary>
	const string Locks = "Forest/False\nBeach/False\nCity/False\nRooftop/True\nMoon/False\nDesert/True\nCemetery/True\nSnowforest/True\nGym/True\nDock/True\nRandom/False\n";

	static Session WithLocks()
	{
		Session s = new Session("ROGER/5/3/9000\n0/0/0/0\n0/0\n0/0\nNone\n");
		File.WriteAllText(s.SavePath("ChaLock.xml"), "LENA/False\nYUI/False\nNANA/True\n");
		File.WriteAllText(s.SavePath("CourtLock.xml"), Locks);
		s.Run("wait 10");
		return s;
	}

	[Fact]
	public void SingleSetupLeadsToGamePlayWithTheChosenPlayersAndCourt()
	{
		Session s = WithLocks();
		s.Run("click 2 - SINGLE Button", "click Right Button", "drag SelectPlayerManager 30 0");
		Assert.Contains("characterSelectName: YUI", s.Show());
		Assert.True(GameObject.Find("YUI").animation.IsPlaying("stand"));
		s.Run("click OK Button", "click Right Button", "click Right Button");
		Assert.Contains("characterSelectName: NANA", s.Show());
		// This Right moves the court card from Forest to Beach.
		s.Run("click OK Button", "click Right Button", "click OK Button");
		Assert.Contains("menu: OfCoin", s.Show());
		s.Run("wait 8");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal("YUI", GameManager.p1Model);
		Assert.Equal("NANA", GameManager.p2Model);
		Assert.Equal("Beach", GameManager.courtName);
		// Starting the match counts it at once: the third profile line goes from 0/0 to 1/0.
		Assert.Equal(1, GameManager.single_Match);
		Assert.StartsWith("ROGER/5/3/9000\n0/0/0/0\n1/0", File.ReadAllText(s.SavePath("Player.xml")));
	}

	[Fact]
	public void CourtSelectPlaysTheCardShownPastALockedCourt()
	{
		Session s = WithLocks();
		// Three presses of Right from Forest pass the locked Rooftop and land on Moon.
		s.Run("click 2 - SINGLE Button", "click OK Button", "click OK Button", "click Right Button", "click Right Button", "click Right Button");
		Assert.Equal("Moon", GameManager.courtName);
		s.Run("click BACK Button", "click OK Button");
		Assert.Equal("Moon", GameManager.courtName);
	}

	[Fact]
	public void RandomCourtResolvesToAnUnlockedCourt()
	{
		Session s = WithLocks();
		s.Run("click 2 - SINGLE Button", "click OK Button", "click OK Button");
		// Four presses of Right from Forest go through Beach, City and Moon to Random.
		for (int i = 0; i < 4; i++) s.Run("click Right Button");
		Assert.Equal("Random", GameManager.courtName);
		s.Run("click OK Button");
		Assert.Contains(GameManager.courtName, new[] { "Forest", "Beach", "City", "Moon" });
		// SetRandomCourt is called again under eight seeds, each needing courtName set back to
		// Random first.
		for (int seed = 0; seed < 8; seed++)
		{
			GameManager.courtName = "Random";
			Random.InitState(seed);
			GameObject.Find("ServeManager").SendMessage("SetRandomCourt");
			Assert.Contains(GameManager.courtName, new[] { "Forest", "Beach", "City", "Moon" });
		}
	}

	[Fact]
	public void TheCoinTossGivesEachPlayerTheServeHalfTheTime()
	{
		Session s = WithLocks();
		s.Run("click 2 - SINGLE Button", "click OK Button", "click OK Button", "click OK Button", "wait 1");
		int firstPlayer = 0;
		for (int i = 0; i < 200; i++)
		{
			GameObject.Find("ServeManager").SendMessage("DecisionServe");
			if (GameManager.firstStrike == "1P") firstPlayer++;
		}
		// 80 to 120 of 200 tosses, 40% to 60%, allows for chance around the expected 100.
		Assert.InRange(firstPlayer, 80, 120);
	}
}
