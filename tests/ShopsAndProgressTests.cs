/*
 * Covers the boost shop, the character menu and the progress screen, each by pressing buttons on a
 * game seeded with coins or counters and then checking fields, PlayerPrefs and texts.
 */
using UnityEngine;
using Xunit;

public class ShopsAndProgressTests
{
	[Fact]
	public void J11_boosts_are_selected_then_bought_and_saved()
	{
		var g = Game.Home(1, ("coins", 1000)).Do("Shop");
		// presses[i] costs prices[i]. They add up to 1000, so starting from 1000 the balance ends
		// at 0.
		string[] presses = { "dcoins", "tcoins", "sharkrep", "pissworld", "speedd", "godmode" };
		int[] prices = { 100, 200, 150, 200, 150, 200 };
		int coins = 1000;
		for (int i = 0; i < 6; i++)
		{
			// The first press only shows the buy state and spends nothing. The second press spends
			// the price and hides the price label.
			g.Do(presses[i]);
			Assert.Equal(coins, g.dt.coins);
			Assert.True(g.Shown(presses[i] + " buy"));
			g.Do(presses[i], "wait 0.04");
			coins -= prices[i];
			Assert.Equal(coins, g.dt.coins);
			Assert.False(g.Shown(presses[i] + " price"));
		}
		Assert.Equal((1, 1, 1, 1, 1, 1), (g.bm.isdcoins, g.bm.istricoins, g.bm.issharkrep, g.bm.ispissworld, g.bm.isspeedd, g.bm.isgodmode));
		// Saved keys follow the press order: dc, tc, sr, pw, sd, gd.
		Assert.Equal((1, 1, 1, 1, 1, 1, coins), (PlayerPrefs.GetInt("dc"), PlayerPrefs.GetInt("tc"), PlayerPrefs.GetInt("sr"), PlayerPrefs.GetInt("pw"), PlayerPrefs.GetInt("sd"), PlayerPrefs.GetInt("gd"), PlayerPrefs.GetInt("coins")));
		g.Do("MoreCoins");
		Assert.True(g.Shown("coinshop") && !g.Shown("boostshop"));
		// Leaving the coin shop through ShopBack1 must trigger exactly one scene load.
		int loads = Engine.loads;
		g.Do("ShopBack1");
		Assert.Equal(loads + 1, Engine.loads);
	}

	[Fact]
	public void J11_too_few_coins_buys_nothing_and_a_selection_holds_the_others_off()
	{
		// With tcoins selected first, pressing dcoins leaves workwith as "tc". Buying tcoins at
		// 200 with only 120 coins plays an error and changes nothing.
		var g = Game.Home(1, ("coins", 120)).Do("Shop", "tcoins", "dcoins");
		Assert.Equal("tc", g.bm.workwith);
		g.Do("tcoins");
		Assert.True(Game.Played("error"));
		Assert.Equal((0, 120, 0), (g.bm.istricoins, g.dt.coins, PlayerPrefs.GetInt("tc")));
		g.Do("dcoins", "resetbutt");
		Assert.Equal(("", 0), (g.bm.workwith, (int)g.bm.counter));
	}

	[Fact]
	public void J13_characters_are_armed_bought_chosen_and_refused()
	{
		// Pressing jesusok twice with 3500 coins plays charerror and buys nothing.
		var g = Game.Home(1, ("coins", 3500)).Do("Char", "jesusok", "jesusok");
		Assert.True(Game.Played("charerror"));
		Assert.Equal((0, 3500), (Game.Get<charMenu>("chardata").isjesus, g.dt.coins));
		// A pending hobo selection keeps policeok from taking over.
		g.Do("hobook", "policeok");
		Assert.Equal("hobo", Game.Get<charMenu>("chardata").workwith);
		// After a reset, hobo is selected and then bought: 3500 − 1000 = 2500. A third press keeps
		// the same state.
		g.Do("charreset", "hobook", "hobook");
		Assert.Equal((1, 1, 2500), (PlayerPrefs.GetInt("ishobo"), PlayerPrefs.GetInt("choosed"), PlayerPrefs.GetInt("coins")));
		Assert.Equal("homeless", g.player.name);
		g.Do("hobook");
		Assert.Equal("homeless", g.player.name);
		Assert.Equal(1, Game.Get<charMenu>("chardata").ishobo);
		g.Do("guyok");
		Assert.Equal((0, "guy"), (PlayerPrefs.GetInt("choosed"), g.player.name));
	}

	[Fact]
	public void J14_progress_rows_status_rank_level_record_and_coins()
	{
		var g = Game.Home(1, ("castlehit", 100), ("asshit", 7), ("coins", 42)).Do("wait 0.04");
		PlayerPrefs.SetFloat("record", 123.4f);
		// The record is written after the home screen loads, then ForceReset runs before the
		// progress screen opens.
		g.Do("ForceReset", "Achiev", "wait 0.04");
		Assert.Equal("castles: done", g.Text("castles"));
		Assert.Equal("butts: 7 / 100", g.Text("butts"));
		Assert.Equal("fathers:", g.Text("fathers"));
		Assert.Equal(0.15f, GameObject.Find("fathers").GetComponent<UnityEngine.UI.Text>().color.r);
		Assert.Equal("butts: 7 / 1000", g.Text("butts best"));
		// Status 0.1 (to three decimals) is shown as "0.1" and ranked "novice". The record 123.4
		// is shown as "record 123 m".
		Assert.Equal(0.1f, g.dt.status, 3);
		Assert.Equal("0.1", g.Text("statusvalue"));
		Assert.Equal("novice", g.Text("status"));
		Assert.Equal("1 level", g.Text("level"));
		Assert.Equal("record 123 m", g.Text("record"));
		Assert.Equal("42", g.Text("progresscoins"));
	}
}
