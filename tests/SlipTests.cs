/*
 * Measures how often old men spawn on new world segments under the sr and pw boosts, and checks
 * that every third won mission raises the level.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SlipTests
{
	// The share of new segments that get an old man, under the given boosts.
	static double OldMen(params (string, int)[] boosts)
	{
		// Fixed seed 7 and 45 samples. A segment counts when an oldman clone sits within 1 unit of
		// the largest world x.
		var g = Game.Home(7, boosts).Do("Play");
		int with = 0;
		for (int i = 0; i < 45; i++)
		{
			g.Do("touch destroyer world");
			float newest = Engine.Scene.Where(o => o.CompareTag("world")).Max(o => o.transform.position.x);
			if (Engine.Scene.Any(o => o.name == "oldman(Clone)" && Math.Abs(o.transform.position.x - newest) < 1)) with++;
		}
		return with / 45.0;
	}

	[Fact]
	public void Piss_world_spawns_old_men_at_its_own_rate_whatever_the_repellent()
	{
		// Without pw the share stays between 0.25 and 0.65 whether or not sr is set. With pw it
		// rises to at least 0.75.
		Assert.InRange(OldMen(), 0.25, 0.65);
		Assert.InRange(OldMen(("sr", 1)), 0.25, 0.65);
		Assert.InRange(OldMen(("pw", 1)), 0.75, 1.0);
		Assert.InRange(OldMen(("pw", 1), ("sr", 1)), 0.75, 1.0);
	}

	[Theory]
	[InlineData(1, 1, false)]
	[InlineData(2, 2, true)]
	public void Every_third_won_mission_raises_the_level(int savedWins, int level, bool panel)
	{
		var g = Game.Home(1, ("mc", savedWins));
		// Sets mch to 0 before Play; then the run is expected to complete.
		g.dat.mch = 0;
		g.Do("Play", "wait 0.1", "HomeMenu1");
		Assert.True(g.dat.iscomplit);
		Assert.Equal(savedWins + 1, PlayerPrefs.GetInt("mc"));
		Assert.Equal(savedWins + 1, g.dat.missioncounter);
		// Saved 1 becomes 2 wins, level 1 and no panel. Saved 2 becomes 3 wins, level 2 and the
		// newlevel panel.
		Assert.Equal(level, g.dt.level);
		Assert.Equal(panel, g.Shown("newlevel"));
	}
}
