/*
 * Covers the menus around a run and what gets saved: pause and speed dump, mission rewards and
 * failures, settling a run at home, revival by ad, sign-in reports, the rate dialog, and progress
 * that survives saving and reloading the store. Each test starts from Game.Home with a few saved
 * values and reads the scripts' fields, the shown objects and the recording stubs.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class RunMenusTests
{
	[Fact]
	public void J6_pause_resume_home_and_speed_dump()
	{
		var g = Game.Home(1, ("sd", 1)).Do("Play", "wait 0.1");
		Assert.True(g.Shown("SpeedDump"));
		g.Do("touch destroyer world", "touch destroyer world", "Pause", "wait 0.1");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(g.Shown("pausescreen") && !g.Shown("SpeedDump"));
		Assert.EndsWith("\nreward 25", g.Text("mission"));
		float metres = g.dt.meters;
		g.Do("wait 1");
		// The stub's deltaTime is the fixed step times timeScale, so at timeScale 0 a second of
		// waiting adds no metres.
		Assert.Equal(metres, g.dt.meters);
		g.Do("PauseBack", "wait 0.1");
		Assert.True(Time.timeScale == 1f && !g.Shown("pausescreen") && g.Shown("Pause"));
		// The asserted speeds step by 0.54: 3.54 after one destroyer touch in the run test, 4.08
		// after the two here; SpeedDump then sets 3 and clears the boost.
		Assert.Equal(4.08f, g.dt.speed, 3);
		g.Do("SpeedDump");
		Assert.Equal((3f, 3f, 0), (g.dt.speed, g.dt.temp_speed, g.bm.isspeedd));
		g.Do("Pause", "MenuHome");
		Assert.True(Time.timeScale == 1f && g.Shown("home") && g.dt.meters == 0);
		g.Do("Play", "MenuHome3");
		Assert.True(g.Shown("home"));
	}

	[Theory]
	[InlineData(0, 0, 25)]
	[InlineData(1, 0, 50)]
	[InlineData(0, 1, 75)]
	[InlineData(1, 1, 150)]
	public void J9_a_won_mission_pays_by_level_and_boosts(int dc, int tc, int reward)
	{
		// The rows give a base of 25, doubled with dc and tripled with tc: 50, 75, and 25 × 2 × 3
		// = 150.
		var g = Game.Home(1, ("dc", dc), ("tc", tc));
		g.dat.mch = 0;
		g.Do("Play", "wait 0.1");
		Assert.Equal("Filthy Daddy: do not miss any butt, you, filthy one", g.Text("mission"));
		g.Do("HomeMenu1");
		Assert.True(g.Shown("missioncomplete") && !g.Shown("missionfailed"));
		Assert.Equal("mission accomplished", g.Text("missioncompletetext"));
		Assert.Equal((reward, reward), (g.dt.coins, PlayerPrefs.GetInt("coins")));
	}

	[Fact]
	public void J9_missions_show_live_progress_and_fail()
	{
		var g = Game.Home(1, ("coins", 5));
		g.dat.mch = 2;
		g.Do("Play", "wait 0.1");
		// Mission 2 counts only coins gained in this run: the 5 saved coins show as 0, and 3 added
		// coins show after one frame.
		Assert.EndsWith(" coins / 0", g.Text("mission"));
		g.dt.coins += 3;
		g.Do("wait 0.04");
		Assert.EndsWith(" coins / 3", g.Text("mission"));
		g.Do("HomeMenu1");
		Assert.True(g.Shown("missionfailed") && !g.Shown("missioncomplete") && g.dat.iscomplif);
		Assert.Equal("mission failed", g.Text("missionfailedtext"));

		g = Game.Home();
		g.dat.mch = 0;
		g.Do("Play", "touch Player girl", "part Player girl");
		Assert.True(g.dat.iscomplif && g.Shown("missionfailed"));
	}

	[Fact]
	public void J10_home_settles_the_run_then_resets_boosts_and_reloads()
	{
		var g = Game.Home(1, ("dc", 1), ("sd", 1)).Do("Play", "wait 2", "HomeMenu1");
		Assert.Equal(g.dt.meters, g.dt.record);
		Assert.Equal(g.dt.record, PlayerPrefs.GetFloat("record"));
		int loads = Engine.loads;
		g.Do("HomeMenu1");
		Assert.Equal(loads + 1, Engine.loads);
		// The second HomeMenu1 reloads the scene; dc is cleared there, while sd stays saved.
		Assert.Equal((0, 1), (PlayerPrefs.GetInt("dc"), PlayerPrefs.GetInt("sd")));
		Assert.True(g.Shown("home"));
		// the total distance counts the run once: the record holds its metres at the last save
		Assert.Equal(PlayerPrefs.GetFloat("record"), PlayerPrefs.GetFloat("meters"));
		Assert.True(PlayerPrefs.GetFloat("meters") > 0);
	}

	[Fact]
	public void J10_revive_by_a_finished_ad()
	{
		var g = Game.Home().Do("Play");
		g.player.SetBool("death", true);
		g.Do("wait 0.04");
		// A ready ad that ends Finished revives for free: coins stay 0 and nice replaces the video
		// and warning buttons.
		Advertisement.next = ShowResult.Finished;
		g.Do("LifeVideo");
		Assert.True(g.Shown("nice") && !g.Shown("LifeVideo") && !g.Shown("warn"));
		Assert.Equal(0, g.dt.coins);
		g.Do("Nice");
		Assert.False(g.Shown("deathmenu"));
		g.Do("restartS", "wait 0.1");
		Assert.True(Game.Get<menubeh>("menudata").isplay);
	}

	[Fact]
	public void J15_sign_in_achievements_once_score_and_screens()
	{
		Social.reported.Clear();
		var g = Game.Home(1, ("level", 10), ("ishobo", 1));
		g.Do("wait 0.2");
		Assert.True(Social.signedIn);
		Assert.Equal(new[] { "achievement YOUR_ACHIEVEMENT_ID_HEY_LOOK", "achievement YOUR_ACHIEVEMENT_ID_LEVEL_10", "achievement YOUR_ACHIEVEMENT_ID_HOBO" }, Social.reported);
		Assert.Equal((1, 1, 1), (PlayerPrefs.GetInt("havel"), PlayerPrefs.GetInt("lev"), PlayerPrefs.GetInt("hob")));
		PlayerPrefs.SetFloat("record", 77f);
		g.Do("ForceReset", "wait 0.2", "HomeMenu1", "LeaderBar", "AchievBar");
		// The entries after the first three are exactly the score and the two screens, so the
		// start after ForceReset reports no achievement before them.
		Assert.Equal(new[] { "score 77 to YOUR_LEADERBOARD_ID", "leaderboard screen", "achievements screen" }, Social.reported.GetRange(3, 3));
	}

	[Fact]
	public void J16_the_rate_dialog_on_the_thirtieth_start()
	{
		// The saved launch count 29 overrides Home's 2, so this start is the thirtieth; 59 makes
		// the sixtieth.
		var g = Game.Home(1, ("lounchiter", 29));
		Assert.True(g.Shown("rate") && !g.Shown("home"));
		g.Do("LaterR");
		Assert.True(g.Shown("home") && !g.Shown("rate"));
		Assert.Equal(0, PlayerPrefs.GetInt("voted"));

		g = Game.Home(1, ("lounchiter", 59)).Do("YesR");
		Assert.True(g.Shown("home") && !g.Shown("rate"));
		Assert.Equal(1, PlayerPrefs.GetInt("voted"));
		Assert.Contains("store/apps", Application.opened[Application.opened.Count - 1]);

		g = Game.Home(1, ("lounchiter", 29)).Do("NoR");
		// NoR sets voted just as YesR does, so the dialog stays away at a later sixtieth start.
		Assert.Equal(1, PlayerPrefs.GetInt("voted"));
		PlayerPrefs.SetInt("lounchiter", 59);
		g.Do("ForceReset");
		Assert.False(g.Shown("rate"));
	}

	[Fact]
	public void J17_progress_is_back_after_a_restart_of_the_example()
	{
		var g = Game.Home(1, ("coins", 2000), ("rus", 1), ("eng", 0));
		g.Do("Shop", "dcoins", "dcoins", "ShopBack", "Char", "hobook", "hobook");
		g.dat.mch = 0;
		g.Do("Settings", "soundactive", "Play", "touch Player girl", "TapSpacePunch", "wait 1", "HomeMenu1");
		// Saving the store to a file, clearing it, loading it back and calling Example.Begin again
		// imitates a restart of the example.
		string file = Path.GetTempFileName();
		PlayerPrefs.Save(file);
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Load(file);
		File.Delete(file);
		Example.Begin();
		// 950 coins: the purchases leave 900 of the 2000, plus the mission reward of 50 doubled by
		// the dcoins boost.
		Assert.Equal((900 + 50, 1, 5), (g.dt.coins, g.dt.asshit, g.dt.lounchiter));
		Assert.InRange(g.dt.record, 3f, 4f);
		Assert.InRange(g.dt.ameters, 3f, 4f);
		Assert.Equal((1, 1, 0, 1), (g.bm.isdcoins, Game.Get<charMenu>("chardata").ishobo, g.dt.issfx, (int)g.dt.langbyte));
		Assert.Equal("homeless", g.player.name);
	}
}
