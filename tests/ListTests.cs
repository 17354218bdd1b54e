/*
 * Drives the three screens reached from the home screen: the hero list (hire and upgrade), the
 * book of found entries with its detail window and ending, and the stats page. Tests seed save
 * keys, open a screen with click words, and check label texts, colours, sprite names and how many
 * objects carry a row component. Rows are named by two-digit index, so they are found by name and
 * parent through Part. Opening a screen moves UI Home to x 2000, and closing it puts it back at 0.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ListTests : GameTest
{
	/// <summary>
	/// Counts by name across the whole loop, which proves that a window was made only once or is
	/// fully gone.
	/// </summary>
	static int Count(string name)
	{
		return Loop.Objects.Count(g => g.name == name);
	}

	/// <summary>A part of a list row, by the row's name ("00", "01", ...) and the part's.</summary>
	static T Part<T>(string row, string part) where T : class
	{
		// First throws when nothing matches, so a missing row part fails the test at this point.
		return Loop.Objects.First(g => g.name == part && g.transform.parent.name == row).GetComponent<T>();
	}

	[Fact]
	public void HeroListOpensOnceAndClosesBack()
	{
		LaunchMain();
		// Clicking twice in a row still makes a single list, and a third click after it is open
		// does not close it.
		Do("click HeroListButton", "click HeroListButton", "wait 0.5", "click HeroListButton", "wait 0.5");
		Assert.Equal(1, Count("UI Root heroList(Clone)"));
		Assert.Equal(5, Loop.Objects.Count(g => g.GetComponent<HeroZukanListSet>() != null));
		Assert.Equal(2000f, GameObject.Find("UI Home").transform.localPosition.x);
		Do("click Close HeroZukanClose", "wait 0.5");
		Assert.Equal(0, Count("UI Root heroList(Clone)"));
		Assert.Equal(0f, GameObject.Find("UI Home").transform.localPosition.x);
		Do("click HeroListButton", "wait 0.5", "click Close ZukanClose", "wait 0.5");
		Assert.Equal(0, Count("UI Root heroList(Clone)"));
	}

	[Fact]
	public void HiringSpendsGoldAndUpgradesTheRow()
	{
		PlayerPrefs.SetInt("exp", 30);
		PlayerPrefs.SetInt("charaLevel04", 5);
		LaunchMain();
		Do("click HeroListButton", "wait 0.5");
		// With 30 gold, row 01 is unhired but affordable: Employ, dimmed sprite, white price. Row
		// 02's red price marks a cost above 30, and row 04 at level 5 shows MAX.
		Assert.Equal("Employ", Part<UILabel>("01", "ButtonName").text);
		Assert.Equal(new Color(0, 0, 0, 0.5f), Part<UISprite>("01", "Sprite").color);
		Assert.Equal(new Color(1, 1, 1, 1), Part<UILabel>("01", "Price").color);
		Assert.Equal(Color.red, Part<UILabel>("02", "Price").color);
		Assert.Equal("MAX", Part<UILabel>("04", "ButtonName").text);
		// Hiring 01 takes 30 down to 10, and both Gold labels show it. The row turns to Upgrade at
		// 40G with a full-colour sprite.
		Do("click 01");
		Assert.Equal(1, PlayerPrefs.GetInt("charaLevel01"));
		Assert.Equal("10", Part<UILabel>("UI Root heroList(Clone)", "Gold").text);
		Assert.Equal("10", Part<UILabel>("UI Home", "Gold").text);
		Assert.Equal("Upgrade", Part<UILabel>("01", "ButtonName").text);
		Assert.Equal("40G", Part<UILabel>("01", "Price").text);
		Assert.Equal(new Color(1, 1, 1, 1), Part<UISprite>("01", "Sprite").color);
		// Neither click changes anything: 02 costs more than the 10 left, and 04 is maxed.
		Do("click 02", "click 04");
		Assert.Equal(0, PlayerPrefs.GetInt("charaLevel02"));
		Assert.Equal(5, PlayerPrefs.GetInt("charaLevel04"));
		Assert.Equal(10, PlayerPrefs.GetInt("exp"));
	}

	/// <summary>
	/// The share is found out of 51 entries: 25/51 ≈ 49.0 gives 49%, 50/51 ≈ 98.0 gives 98%, and
	/// 51/51 gives 100%.
	/// </summary>
	[Theory]
	[InlineData(25, "49%")]
	[InlineData(50, "98%")]
	[InlineData(51, "100%")]
	public void BookShowsFoundEntriesAndTheShareFound(int found, string share)
	{
		PlayerPrefs.SetInt("ending", 1);
		for (int i = 0; i < found; i++) PlayerPrefs.SetInt("charaGet" + i.ToString("00"), 1);
		LaunchMain();
		Do("click BookButton", "wait 0.5");
		Assert.Equal(51, Loop.Objects.Count(g => g.GetComponent<ZukanListSet>() != null));
		Assert.Equal(share, Part<UILabel>("UI Root zukan(Clone)", "Complete").text);
		Assert.Equal("Silver Dagger", Part<UILabel>("00", "Name").text);
		// Num shows the row's number from one, so row 00 reads 01.
		Assert.Equal("01", Part<UILabel>("00", "Num").text);
		// With every entry found there is no hidden row left to check.
		if (found == 51) return;
		Assert.Equal("????", Part<UILabel>("50", "Name").text);
		Assert.Equal(new Color(0, 0, 0, 0.5f), Part<UISprite>("50", "Sprite").color);
	}

	[Fact]
	public void FoundEntryOpensItsDetailAndLosesItsBadge()
	{
		PlayerPrefs.SetInt("charaGet02", 1);
		LaunchMain();
		// Clicking 05, which was never found, leaves the detail name empty.
		Do("click BookButton", "wait 0.5", "click 05");
		Assert.Equal("", Part<UILabel>("heroListSubWIndow", "Name").text);
		Assert.NotNull(Part<UISprite>("02", "New"));
		Do("click 02");
		Assert.Equal("Ax of iron", Part<UILabel>("heroListSubWIndow", "Name").text);
		Assert.Equal("chara02", Part<UISprite>("heroListSubWIndow", "Sprite").spriteName);
		Assert.NotEqual("", Part<UILabel>("heroListSubWIndow", "Text").text);
		Assert.Equal("popup", Get<Animation>("heroListSubWIndow").playing);
		// Opening a found entry saves charaGetNew02, so its New badge is gone the next time the
		// book is opened.
		Assert.Equal(1, PlayerPrefs.GetInt("charaGetNew02"));
		Do("click Close ZukanClose", "wait 0.5", "click BookButton", "wait 0.5");
		Assert.Equal(0, Loop.Objects.Count(g => g.name == "New" && g.transform.parent.name == "02"));
	}

	[Fact]
	public void FullBookClosesIntoTheEndingOnce()
	{
		LaunchMain();
		// FULL OPEN marks every entry found, but the first book has no EndingButton; the ending
		// comes only when the book is closed.
		Do("gui CalneniaFlagDebug FULL OPEN", "click BookButton", "wait 0.5");
		Assert.Null(GameObject.Find("EndingButton"));
		Do("click Close ZukanClose", "wait 0.1");
		Assert.NotNull(GameObject.Find("Ending"));
		Assert.Equal(1, PlayerPrefs.GetInt("ending"));
		Do("tap 320 480", "wait 0.2");
		Assert.Null(GameObject.Find("Ending"));
		// Once ending is saved, the book shows EndingButton, and closing it returns home instead
		// of playing the ending again.
		Do("click BookButton", "wait 0.5");
		Assert.NotNull(GameObject.Find("EndingButton"));
		Do("click Close ZukanClose", "wait 0.5");
		Assert.Null(GameObject.Find("UI Root zukan(Clone)"));
		Assert.NotNull(GameObject.Find("UI Home"));
		Do("gui CalneniaFlagDebug FULL CLOSE");
		Assert.Equal(0, PlayerPrefs.GetInt("charaGet50"));
	}

	[Theory]
	[InlineData(12, 0.575f, "58%", "42%")]
	[InlineData(23, 1f, "100%", "0%")]
	public void StatsShowMapSharesTotalsAndPlayTime(int level, float fill, string ningen, string mazoku)
	{
		PlayerPrefs.SetInt("level", level);
		PlayerPrefs.SetInt("totalGold", 1234567);
		PlayerPrefs.SetInt("totalHero", 4321);
		PlayerPrefs.SetInt("totalTime", 7500);
		LaunchMain();
		Do("click StatsButton", "click StatsButton", "wait 0.5");
		Assert.Equal(fill, Get<UISprite>("Map").fillAmount, 3);
		Assert.Equal(ningen, Text("Ningen"));
		Assert.Equal(mazoku, Text("Mazoku"));
		// The group separators come from the en-US culture that GameTest sets.
		Assert.Equal("1,234,567", Text("TotalGold"));
		Assert.Equal("4,321", Text("TotalHero"));
		// 7500 s = 2·3600 + 300, so it reads two hours and five minutes.
		Assert.Equal("2:05", Text("PlayTime"));
		Assert.Equal(2000f, GameObject.Find("UI Home").transform.localPosition.x);
		Do("click StatsBack", "wait 0.5");
		Assert.Null(GameObject.Find("UI Stats"));
		Assert.Equal(0f, GameObject.Find("UI Home").transform.localPosition.x);
	}
}
