/*
 * Brings each run to the first father's duel through Duel, then sends taps, waits and touches and
 * checks the outcome from the data script, the slider and the animators: a win by taps, a loss by
 * timeout with a paid revive, a win by the timer, and the police and jesus characters.
 */
using UnityEngine;
using Xunit;

public class DuelTests
{
	// A run until the first father comes and his duel has started.
	static Game Duel(params (string key, int value)[] saved)
	{
		var g = Game.Home(1, saved).Do("Play");
		// At most 40 half-second waits, 20 s of game time, for an active Father-tagged object; the
		// further 0.1 s wait lets the duel open before the assertion.
		for (int i = 0; i < 40 && GameObject.FindGameObjectWithTag("Father") == null; i++) g.Do("wait 0.5");
		g.Do("wait 0.1");
		Assert.True(g.dt.lasthit && g.Shown("Slider"));
		return g;
	}

	[Fact]
	public void J8_duel_won_by_taps_pays_and_kills_the_father()
	{
		var g = Duel();
		for (int i = 0; i < 60 && !g.dt.willwin; i++) g.Do("TapSpacePunch");
		Assert.True(g.dt.willwin);
		g.Do("wait 0.04");
		Assert.False(g.dt.lasthit || g.Shown("Slider") || g.dt.anim.GetBool("Stopped"));
		g.Do("touch Player Father");
		Assert.Equal((10, 1, 0), (g.dt.coins, g.dt.batyahit, g.dt.batyamiss));
		Assert.Contains("Die", GameObject.FindGameObjectWithTag("Father").GetComponent<Animator>().triggers);
		g.Do("wait 4.1");
		Assert.Null(GameObject.FindGameObjectWithTag("Father"));
	}

	[Fact]
	public void J8_J10_duel_lost_kills_the_player_and_the_death_menu_revives_for_coins()
	{
		// 350 coins less the revive leaves the asserted 50, so a revive costs 300; no ad is ready
		// after the Game constructor, so the first LifeVideo only warns.
		var g = Duel(("coins", 350));
		g.Do("wait 6.1");
		Assert.False(g.dt.willwin || g.dt.lasthit);
		g.Do("touch Player Father");
		Assert.True(g.player.GetBool("death"));
		Assert.Equal((1, 0), (g.dt.batyamiss, g.dt.batyahit));
		Assert.True(g.Shown("deathmenu") && !g.Shown("Pause"));

		g.Do("LifeVideo");
		Assert.True(g.Shown("warn") && !g.Shown("nice"));
		g.Do("LifeVideo");
		Assert.Equal(50, g.dt.coins);
		g.Do("Nice");
		Assert.False(g.player.GetBool("death") || g.Shown("deathmenu"));
		Assert.Equal(1, g.dt.health);
		g.Do("wait 0.1");
		Assert.Equal(1, g.bm.isgodmode);
		g.Do("wait 3.6");
		Assert.Equal(0, g.bm.isgodmode);
	}

	[Fact]
	public void J10_restart_goes_straight_into_a_run()
	{
		var g = Duel().Do("wait 6.1", "touch Player Father", "restart", "wait 0.1");
		Assert.False(g.Shown("home") || g.Shown("deathmenu"));
		Assert.True(Game.Get<menubeh>("menudata").isplay);
	}

	[Fact]
	public void Duel_timer_a_fill_of_80_or_more_when_the_6_s_run_out_wins()
	{
		var g = Duel();
		var slider = GameObject.Find("Slider").GetComponent<UnityEngine.UI.Slider>();
		// Taps only while the fill is under 85 and otherwise waits about one 1/30 s frame, so the
		// fill stays above 80 until the six seconds run out.
		for (int i = 0; i < 300 && g.dt.lasthit; i++)
			g.Do(slider.value < 85 ? "TapSpacePunch" : "wait 0.034");
		Assert.True(g.dt.willwin);
		Assert.InRange(GameObject.FindGameObjectWithTag("Father").GetComponent<batyacounter>().timer, -0.1f, 0f);
	}

	[Fact]
	public void Police_wins_by_himself_and_jesus_sends_a_nimb()
	{
		var g = Duel(("choosed", 2));
		Assert.Equal("police", g.player.name);
		g.Do("wait 2.1");
		Assert.True(g.dt.willwin && !g.dt.lasthit);
		Assert.Equal(1, g.dt.batyahit);
		g.Do("touch Player Father");
		Assert.Equal((10, 1), (g.dt.coins, g.dt.batyahit));

		// With choosed 3 the player is jesus, and it is the nimb's touch, not the player's, that
		// kills the father.
		g = Duel(("choosed", 3));
		for (int i = 0; i < 60 && g.dt.lasthit; i++) g.Do("TapSpacePunch");
		Assert.True(g.dt.willwin);
		Assert.Equal(1, g.dt.batyahit);
		g.Do("touch nimb Father");
		Assert.Contains("Die", GameObject.FindGameObjectWithTag("Father").GetComponent<Animator>().triggers);
		Assert.True(Game.Played("jesusbpunch"));
	}
}
