/*
 * Checks how the run's obstacles are counted: girls and castles hit or passed, a punched shark, a
 * jumped chair, an old man, the air-metre counter, and a shark mission.
 */
using UnityEngine;
using Xunit;

public class ReactionTests
{
	[Fact]
	public void J7_slaps_crashes_hits_old_men_and_chairs_are_counted()
	{
		var g = Game.Home().Do("Play", "touch Player girl", "TapSpacePunch");
		Assert.Equal((1, 0), (g.dt.asshit, g.dt.assmiss));
		Assert.True(GameObject.Find("girl").GetComponent<Animator>().GetBool("Ass"));

		g.Do("touch Player castle", "TapSpacePunch", "part Player castle");
		Assert.Equal((1, 0), (g.dt.castleshit, g.dt.castlemiss));

		g.Spawn("shark");
		g.Do("touch Player shark", "TapSpacePunch", "TapSpacePunch");
		Assert.Equal(1, g.dt.sharkhit);

		g.Do("touch Player1 chair", "part Player1 chair");
		Assert.Equal(1, g.dt.bedsjump);

		// old men spawned after Play react; the first two segments are passed first
		g.Do("touch destroyer world", "touch destroyer world");
		// Health is set to 2 so the asserted 3 shows that the old man adds one.
		g.dt.health = 2;
		g.Spawn("oldman");
		g.Do("touch Player oldman", "TapSpacePunch");
		Assert.Equal((1, 3), (g.dt.pissing, (int)g.dt.health));
		Assert.True(g.dt.anim.GetBool("Stopped"));
	}

	[Fact]
	public void J7_girls_and_castles_passed_untouched_count_misses()
	{
		var g = Game.Home().Do("Play", "touch Player girl", "part Player girl", "touch Player castle", "part Player castle");
		Assert.Equal((1, 1, 0, 0), (g.dt.assmiss, g.dt.castlemiss, g.dt.asshit, g.dt.castleshit));
	}

	[Fact]
	public void Air_metres_grow_only_while_in_the_air()
	{
		var g = Game.Home().Do("Play", "wait 1");
		Assert.Equal(0f, g.dt.jumpmeters);
		g.Do("TapSpace", "wait 0.5");
		// Air metres grow about 3 per second: 0.5 s in the air gives about 1.5, and they stop near
		// 2.4 because the stub controller lands after its 0.8 s airTime.
		Assert.InRange(g.dt.jumpmeters, 0.5f * 3 - 0.2f, 0.5f * 3 + 0.2f);
		g.Do("wait 1");
		Assert.InRange(g.dt.jumpmeters, 0.8f * 3 - 0.2f, 0.8f * 3 + 0.2f);
	}

	[Fact]
	public void Chinese_market_is_won_once_enough_sharks_are_hit()
	{
		var g = Game.Home();
		g.dat.mch = 9;
		g.Do("Play");
		g.Spawn("shark");
		for (int i = 0; i < 20 && !g.dat.iscomplit; i++)
			g.Do("touch Player shark", "TapSpacePunch", "part Player shark");
		Assert.True(g.dat.iscomplit && g.Shown("missioncomplete"));
		Assert.InRange(g.dt.sharkhit, 5, 14);
		// 25 coins is the base mission reward, as neither dc nor tc is saved here.
		Assert.Equal(25, g.dt.coins);
	}
}
