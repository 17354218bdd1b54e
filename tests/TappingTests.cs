/*
 * Drives the clicker screen: taps on the coin button, the player level price, health loss, the run
 * animation, auto-click, and the time away that pause and resume account for. Tests seed coin,
 * level, health and time keys, play input words, and compare labels with saved values. Time away
 * is faked with SavedTicks, which writes a healthTime stamp that many seconds in the past. Some
 * tests call GameManager directly to reach values no input sets.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TappingTests : GameTest
{
	/// <summary>
	/// One tap on the coin button, written as the host's click word.
	/// </summary>
	const string Tap = "click ClickButton ClickPlayer";

	[Fact]
	public void TapButtonRaisesCoinByLevelAndSavesIt()
	{
		PlayerPrefs.SetInt("level", 3);
		LaunchMain();
		Do(Tap, Tap);
		// At level 3 each tap adds 3, so two taps give 6.
		Assert.Equal("*6", Text("CoinNum"));
		Assert.Equal(6, PlayerPrefs.GetInt("coin"));
	}

	[Fact]
	public void FirstClickOfALaunchThatSkipsTheOpeningComesAfterTheStarts()
	{
		PlayerPrefs.SetInt("opening", 1);
		host.Launch();
		// Without LaunchMain's wait, a tap right after launch still counts, giving 1 coin at the
		// default level.
		Do(Tap);
		Assert.Equal("*1", Text("CoinNum"));
	}

	[Fact]
	public void FiveTapsFromAFreshStartTakeTwoHundredthsOfHealth()
	{
		LaunchMain();
		Do(Tap, Tap, Tap, Tap, Tap, "wait 0.1");
		Assert.Equal("99.98%", Text("HealthNum"));
		// The health label reads the saved value divided by 100, so 9998 shows as 99.98%.
		Assert.Equal(9998f, PlayerPrefs.GetFloat("health"));
		Assert.Equal(2, PlayerPrefs.GetInt("nowClick"));
	}

	[Theory]
	[InlineData(0, false, 1f)]
	[InlineData(2, true, 0.33f)]
	[InlineData(5, true, 0.66f)]
	[InlineData(6, true, 1f)]
	public void TapsOfASecondSetTheRun(int taps, bool run, float speed)
	{
		LaunchMain();
		Do("wait 1");
		Do(Enumerable.Repeat(Tap, taps).ToArray());
		Do("wait 1");
		var player = Get<Animator>("Player");
		Assert.Equal(run, player.GetBool("Run"));
		Assert.Equal(speed, player.speed);
	}

	[Theory]
	[InlineData(501, 2, 1)]
	[InlineData(500, 1, 500)]
	public void PlayerLevelIsBoughtOnlyAbovePrice(int coin, int level, int coinLeft)
	{
		PlayerPrefs.SetInt("coin", coin);
		LaunchMain();
		Do("click LevelButton LevelUp");
		Assert.Equal("*" + level, Text("LevelNow"));
		Assert.Equal("j*" + 250 * (1 << level), Text("LevelPrice"));
		Assert.Equal(coinLeft, PlayerPrefs.GetInt("coin"));
		// The default of 1 covers a save with no level key, which is what a failed purchase
		// leaves.
		Assert.Equal(level, PlayerPrefs.GetInt("level", 1));
	}

	[Fact]
	public void AutoClickClicksEachIntervalUntilItsTimeRunsOut()
	{
		LaunchMain();
		// Auto0 clicks once a second, giving 3 coins after 3.05 s. It stops at 30 clicks and
		// clears autoIsOn.
		Do("click Auto0 Auto", "wait 3.05");
		Assert.Equal("*3", Text("CoinNum"));
		Assert.Equal(1, PlayerPrefs.GetInt("autoIsOn"));
		Do("wait 40");
		Assert.Equal("*30", Text("CoinNum"));
		Assert.Equal(0, PlayerPrefs.GetInt("autoIsOn"));
	}

	[Fact]
	public void ResumeTakesOnlyTheTimeSincePauseOffAutoClick()
	{
		SavedTicks("healthTime", 3600);
		LaunchMain();
		// The first pause and resume take nothing, so the stamp from 3600 s before launch does not
		// count. The stamp set during the second pause makes 10.5 s away, which takes 10 whole
		// seconds off endTime (60 → 50) and gives 10 coins.
		Do("click Auto1 Auto", "pause", "resume");
		Assert.Equal(60f, PlayerPrefs.GetFloat("endTime"));
		Assert.Equal(1, PlayerPrefs.GetInt("autoIsOn"));
		Do("pause");
		SavedTicks("healthTime", 10.5);
		Do("resume");
		Assert.Equal(50f, PlayerPrefs.GetFloat("endTime"));
		Assert.Equal(10, PlayerPrefs.GetInt("coin"));
		Assert.Equal(1, PlayerPrefs.GetInt("autoIsOn"));
	}

	[Fact]
	public void ResumeAfterTheWholeTimeAwayGrantsAllRemainingClicks()
	{
		LaunchMain();
		Do("click Auto2 Auto", "pause");
		PlayerPrefs.SetInt("coin", 7);
		SavedTicks("healthTime", 500);
		Do("resume", "wait 0.1");
		// After 500 s away, resume grants every click still left: 7 + 360 = 367. Auto-click is
		// then off.
		Assert.Equal("*367", Text("CoinNum"));
		Assert.Equal(0, PlayerPrefs.GetInt("autoIsOn"));
	}

	[Fact]
	public void PlayTimeIsAddedOnPauseAndQuit()
	{
		PlayerPrefs.SetInt("totalTime", 100);
		LaunchMain();
		// LaunchMain's 0.2 s plus 2.8 s gives 3 s, so 100 → 103; 2 more seconds before quit give
		// 105.
		Do("wait 2.8", "pause");
		Assert.Equal(103, PlayerPrefs.GetInt("totalTime"));
		Do("resume", "wait 2", "quit");
		Assert.Equal(105, PlayerPrefs.GetInt("totalTime"));
	}

	[Fact]
	public void DebugButtonsResetThePlayerAndStartAutoClick()
	{
		PlayerPrefs.SetInt("coin", 900);
		PlayerPrefs.SetInt("level", 4);
		LaunchMain();
		Do("gui GameManager Reset", "gui AutoClickManager Set3");
		Assert.Equal(0, PlayerPrefs.GetInt("coin"));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		// Reset saves health as 10000, which shows as 100.00%; Set3 starts auto-click with endTime
		// 600 and clickPerTime 0.5.
		Assert.Equal(10000f, PlayerPrefs.GetFloat("health"));
		Assert.Equal(600f, PlayerPrefs.GetFloat("endTime"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("clickPerTime"));
	}

	[Fact]
	public void RestRaisesHealthOnlyAboveThePenalty()
	{
		PlayerPrefs.SetFloat("health", 5000);
		LaunchMain();
		var manager = Get<GameManager>("GameManager");
		manager.saboriPenalty = 2;
		// A rest value equal to the penalty leaves health at 5000, while 10 raises it to 5005 and
		// saves it.
		manager.SetSabori(2);
		Assert.Equal(5000f, manager.health);
		manager.SetSabori(10);
		Assert.Equal(5005f, PlayerPrefs.GetFloat("health"));
	}
}
