/*
 * Drives the coin shop against the Store and Advertisement stubs, whose fields the tests set
 * beforehand and read afterwards.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests
{
	[Fact]
	public void J12_a_coin_pack_is_bought_on_the_second_press_and_credited_once_when_paid()
	{
		// The first b500 press only selects the pack, so Store.asked stays empty until the second
		// press.
		var g = Game.Home(1, ("coins", 40)).Do("Shop", "MoreCoins", "b500");
		Assert.Empty(Store.asked);
		g.Do("b500");
		Assert.Equal(new[] { "coins500 unpaid" }, Store.asked);
		Assert.Equal(40, g.dt.coins);

		Store.paid = true;
		// Select and buy again once paid: 40 + 500 = 540, credited once, in memory and in
		// PlayerPrefs.
		g.Do("b500", "b500");
		Assert.Equal(540, g.dt.coins);
		Assert.Equal(540, PlayerPrefs.GetInt("coins"));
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

		// In a fresh game PlayVideo is pressed without setting Advertisement.next in this round,
		// and the game must grant no coins and warn.
		g = Game.Home().Do("Shop", "MoreCoins", "PlayVideo");
		Assert.Equal(0, g.dt.coins);
		Assert.True(g.Shown("warnbanner") && Game.Played("error"));
	}
}
