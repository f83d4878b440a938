/*
 * Checks menu navigation from the home screen and the first seconds of a run: distance, segment
 * spawning, speed and jumping.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuAndRunTests
{
	[Fact]
	public void J2_each_menu_button_shows_its_screen_and_back()
	{
		var g = Game.Home();
		// Each entry names the button that opens a screen, the one that closes it, the screen, and
		// the screen it hides; deepfilter takes homefilter's place while it is open.
		foreach (var (open, back, screen, from) in new[] {
			("Settings", "SettingsBack", "settings", "home"), ("Shop", "ShopBack", "boostshop", "home"),
			("Achiev", "AchievBack", "progress", "home"), ("Char", "CharsBack", "characters", "home") })
		{
			g.Do(open);
			Assert.True(g.Shown(screen) && !g.Shown(from) && g.Shown("deepfilter") && !g.Shown("homefilter"), open);
			g.Do(back);
			Assert.True(!g.Shown(screen) && g.Shown(from) && !g.Shown("deepfilter") && g.Shown("homefilter"), back);
		}
		g.Do("Settings", "AboutButton");
		Assert.True(g.Shown("about") && !g.Shown("settings"));
		g.Do("AboutBack", "Lang");
		Assert.True(g.Shown("language") && !g.Shown("settings") && g.Shown("LangBack"));
		g.Do("LangBack");
		Assert.True(g.Shown("settings") && !g.Shown("language"));
		int launches = g.dt.lounchiter;
		g.Do("ForceReset");
		Assert.Equal(launches + 1, g.dt.lounchiter);
	}

	[Fact]
	public void J5_a_run_counts_metres_spawns_segments_and_jumps()
	{
		var g = Game.Home().Do("Play", "wait 2");
		Assert.False(g.Shown("home"));
		// About 3 m per second of running: 2 s give between 5.8 and 6.2.
		Assert.InRange(g.dt.meters, 5.8f, 6.2f);
		Assert.Equal(Mathf.Round(g.dt.meters) + " m", g.Text("metres"));
		Transform genpoint = GameObject.Find("genpoint").transform;
		g.Do("touch destroyer world");
		Assert.Equal(183.78f, genpoint.position.x, 2);
		Assert.Equal(3.54f, g.dt.speed, 3);
		var segments = Engine.Scene.Where(o => o.CompareTag("world")).Select(o => o.transform.position.x).ToList();
		Assert.Equal(2, segments.Count);
		Assert.Contains(segments, x => System.Math.Abs(x - 122.52f) < 0.01f);
		g.Do("TapSpace");
		// The stub controller reports Grounded false only during its air time, which a Jump press
		// with a positive JumpForce starts.
		Assert.False(GameObject.Find("plr").GetComponent<UnityStandardAssets.Characters.FirstPerson.RigidbodyFirstPersonController>().Grounded);
	}
}
