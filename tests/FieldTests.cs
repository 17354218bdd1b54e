/*
 * Checks the main scene's field against values seeded into the save before launch: how many heroes
 * it shows, which sprites they use, what a tapped hero drops, and how gold drives the level-up
 * button. Each test builds on GameTest, which starts from an empty save. It writes PlayerPrefs
 * keys, calls LaunchMain, feeds input words through Do, and reads the result back from objects the
 * loop holds and from the save. The save counts as the game's output here, so asserts on
 * PlayerPrefs show what the game wrote.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FieldTests : GameTest
{
	/// <summary>
	/// Every object in the loop named Live, the heroes still on the field; GameObject.Find would
	/// give only one of them.
	/// </summary>
	static GameObject[] Live()
	{
		return Loop.Objects.Where(g => g.name == "Live").ToArray();
	}

	/// <summary>
	/// The cases pin the count: gemFlag 4 with no time away gives 4, 3.2 s away gives 4 + 3 whole
	/// seconds = 7, and 25 s away gives 10 rather than 29, so the field stops at 10.
	/// </summary>
	[Theory]
	[InlineData(0, 4)]
	[InlineData(3.2, 7)]
	[InlineData(25, 10)]
	public void FieldShowsSavedHeroesAndOneMoreForEachSecondAway(double secondsAway, int heroes)
	{
		PlayerPrefs.SetInt("gemFlag", 4);
		SavedTicks("gemTime", secondsAway);
		LaunchMain();
		Assert.Equal(heroes, Live().Length);
		Assert.Equal(heroes, Get<GemDirector>("GameManager").gems.Count(g => g.touchOK));
		// Even an empty save ends up with the first hero at level 1 after launch.
		Assert.Equal(1, PlayerPrefs.GetInt("charaLevel00"));
	}

	[Fact]
	public void FieldDrawsOnlyHiredHeroes()
	{
		PlayerPrefs.SetInt("charaLevel02", 1);
		LaunchMain();
		var sprites = Live().Select(g => g.GetComponent<UISprite>().spriteName).Distinct();
		// Subset checks that the drawn sprites are among the two names, so no other sprite may
		// appear on the field.
		Assert.Subset(new[] { "l03", "l09" }.ToHashSet(), sprites.ToHashSet());
	}

	[Fact]
	public void TappedHeroAloneFliesAwayAndDropsAGem()
	{
		LaunchMain();
		Do("tap 430 250", "wait 0.2");
		// The tapped hero is renamed Dead and hangs under Gem3, leaving nine Live.
		Assert.Equal("Gem3", GameObject.Find("Dead").transform.parent.name);
		Assert.Equal(9, Live().Length);
		Do("wait 0.5");
		var drop = GameObject.Find("Item(Clone)").GetComponent<UISprite>().spriteName;
		// The item id is the sprite name after its first five characters; gold, totalGold and the
		// charaGet key all follow it, e.g. id 2 gives gold "3" and charaGet02 = 1.
		int id = int.Parse(drop.Substring(5));
		Assert.InRange(id, 0, 4);
		Assert.Equal((id + 1).ToString(), Text("Gold"));
		Assert.Equal(id + 1, PlayerPrefs.GetInt("totalGold"));
		Assert.Equal(1, PlayerPrefs.GetInt("totalHero"));
		Assert.Equal(1, PlayerPrefs.GetInt("charaGet" + id.ToString("00")));
		Assert.NotNull(GameObject.Find("New"));
		Assert.NotNull(GameObject.Find("CoinEff(Clone)"));
		Assert.NotNull(GameObject.Find("GemEffect(Clone)"));
		// After three more seconds the gem effect, the dropped item and the coin effect have all
		// been destroyed.
		Do("wait 3");
		Assert.Null(GameObject.Find("GemEffect(Clone)"));
		Assert.Null(GameObject.Find("Item(Clone)"));
		Assert.Null(GameObject.Find("CoinEff(Clone)"));
	}

	[Fact]
	public void DropComesFromTheRowOfTheHerosLevel()
	{
		PlayerPrefs.SetInt("charaLevel00", 4);
		LaunchMain();
		Do("tap 100 400", "wait 0.8");
		var drop = GameObject.Find("Item(Clone)").GetComponent<UISprite>().spriteName;
		// A hero at level 4 may drop only ids from this set, so the drop table depends on the
		// hero's level.
		Assert.Contains(int.Parse(drop.Substring(5)), new[] { 0, 1, 2, 3, 4, 14, 5, 6 });
	}

	/// <summary>
	/// Level 0 with 10 gold spends all 10 and reaches level 1, while 9 gold leaves the button off
	/// and nothing changes. Level 3 with 150 gold spends 100, leaving 50. At level 23 even 5000
	/// gold does nothing, so 23 is the cap.
	/// </summary>
	[Theory]
	[InlineData(0, 10, true, 0, 1)]
	[InlineData(0, 9, false, 9, 0)]
	[InlineData(3, 150, true, 50, 4)]
	[InlineData(23, 5000, false, 5000, 23)]
	public void LevelUpSpendsItsCostOnlyWhenGoldReachesItBelowTheCap(int level, int gold, bool on, int goldLeft, int levelAfter)
	{
		PlayerPrefs.SetInt("level", level);
		PlayerPrefs.SetInt("exp", gold);
		LaunchMain();
		Assert.Equal(on, GameObject.Find("LevelUpOn") != null);
		Do("click LevelUpButton");
		Assert.Equal(on ? "levelUp" : null, Get<Animation>("LevelUpButton").playing);
		Assert.Equal(goldLeft, PlayerPrefs.GetInt("exp"));
		Assert.Equal(levelAfter, PlayerPrefs.GetInt("level"));
		Assert.Equal(goldLeft.ToString(), Text("Gold"));
	}

	[Fact]
	public void GoldFromAHeroLightsTheLevelUpButtonAndAHireTurnsItOff()
	{
		PlayerPrefs.SetInt("level", 1);
		PlayerPrefs.SetInt("exp", 39);
		LaunchMain();
		Assert.NotNull(GameObject.Find("LevelUpOff"));
		// A tap's drop adds at least 1 gold (id + 1), so 39 becomes at least 40, which here is
		// enough to light the button. Hiring hero 01 then spends enough to turn it off again.
		Do("tap 100 250", "wait 0.8");
		Assert.NotNull(GameObject.Find("LevelUpOn"));
		Do("click HeroListButton", "wait 0.5", "click 01");
		Assert.Null(GameObject.Find("LevelUpOn"));
		Assert.NotNull(GameObject.Find("LevelUpOff"));
	}

	[Fact]
	public void DebugButtonsRewriteTheSave()
	{
		PlayerPrefs.SetInt("exp", 40);
		PlayerPrefs.SetInt("charaLevel03", 2);
		LaunchMain();
		// Max saves level 50 and charaGet50 = 50; Reset zeroes exp and the hero keys and puts
		// gemFlag back to 10.
		Do("gui GemDirector Max");
		Assert.Equal(50, PlayerPrefs.GetInt("level"));
		Assert.Equal(50, PlayerPrefs.GetInt("charaGet50"));
		Do("gui GemDirector Reset");
		Assert.Equal(0, PlayerPrefs.GetInt("exp"));
		Assert.Equal(0, PlayerPrefs.GetInt("charaGet50"));
		Assert.Equal(0, PlayerPrefs.GetInt("charaLevel03"));
		Assert.Equal(10, PlayerPrefs.GetInt("gemFlag"));
	}
}
