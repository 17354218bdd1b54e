using UnityEngine;
using Xunit;

public class TappingTests : GameTest
{
	[Fact]
	public void TapButtonRaisesCoinByLevelAndSavesIt()
	{
		LaunchMain();
		Do("click ClickButton ClickPlayer", "click ClickButton ClickPlayer");
		Assert.Equal("*2", Text("CoinNum"));
		Assert.Equal(2, PlayerPrefs.GetInt("coin"));
	}
}
