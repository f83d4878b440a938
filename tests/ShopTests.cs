using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests
{
	[Fact]
	public void J12_coin_packs_go_to_the_store_and_credit_only_when_paid()
	{
		var g = Game.Home(1, ("coins", 40)).Do("Shop", "MoreCoins", "b500", "b500");
		Assert.Equal(40, g.dt.coins);
		Assert.Equal(new[] { "coins500 unpaid", "coins500 unpaid", "coins500 unpaid" }, Store.asked.GetRange(Store.asked.Count - 3, 3));

		Store.paid = true;
		g.Do("b500");
		// coinpurse buys on every b500 press and credits its 500; shopmenu only arms on this press
		// but credits its quan (500) on every purchase event.
		Assert.Equal(40 + 1000, g.dt.coins);
		g.Do("b500");
		// the second press: shopmenu buys too, so two purchases, each credited by both
		Assert.Equal(40 + 1000 + 2000, g.dt.coins);
		Assert.Equal(3040, PlayerPrefs.GetInt("coins"));
		Assert.True(Game.Played("buy"));
	}

	[Fact]
	public void J12_video_gives_fifty_coins_once_else_warns()
	{
		var g = Game.Home().Do("Shop", "MoreCoins");
		Advertisement.next = ShowResult.Finished;
		g.Do("PlayVideo");
		Assert.Equal(50, g.dt.coins);
		Assert.False(g.Shown("warnbanner"));
		Advertisement.next = ShowResult.Finished;
		g.Do("PlayVideo");
		Assert.Equal(50, g.dt.coins);
		Assert.True(g.Shown("warnbanner"));

		g = Game.Home().Do("Shop", "MoreCoins", "PlayVideo");
		Assert.Equal(0, g.dt.coins);
		Assert.True(g.Shown("warnbanner") && Game.Played("error"));
	}
}
