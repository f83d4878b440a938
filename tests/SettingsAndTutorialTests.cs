/*
 * Drives the game through the Game test harness by pressing named objects in order, with "wait"
 * steps to let time pass, then checks in-memory fields, PlayerPrefs, sprites and AudioSource
 * state. One test toggles sound and music off and back on, another walks the tutorial slides both
 * ways, and a third reopens the tutorial from the settings screen.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsAndTutorialTests
{
	[Fact]
	public void J3_sound_and_music_switch_off_and_on_and_are_saved()
	{
		// Pressing each toggle once from a fresh home screen must switch both off; the tuple
		// compares the live flags and the saved ints in one assert.
		var g = Game.Home().Do("Settings", "soundactive", "musicactive", "wait 0.1");
		Assert.Equal((0, 0, 0, 0), (g.dt.issfx, g.dt.ismusic, PlayerPrefs.GetInt("sfx"), PlayerPrefs.GetInt("music")));
		Assert.Equal("off", GameObject.Find("soundactive").GetComponent<Image>().sprite.name);
		Assert.Equal(0f, GameObject.Find("ahN").GetComponent<AudioSource>().volume);
		Assert.False(GameObject.Find("menutheme").GetComponent<AudioSource>().enabled);
		// Clears the played log so the following Contains only sees sounds started after the
		// second pair of toggles.
		AudioSource.played.Clear();
		g.Do("soundactive", "musicactive", "wait 0.1");
		Assert.Contains(AudioSource.played, p => p.StartsWith("menutheme ") && p.EndsWith(" on menutheme"));
		Assert.Equal((1, 1, 1, 1), (g.dt.issfx, g.dt.ismusic, PlayerPrefs.GetInt("sfx"), PlayerPrefs.GetInt("music")));
		Assert.Equal("on", GameObject.Find("musicactive").GetComponent<Image>().sprite.name);
		Assert.Equal(0.9f, GameObject.Find("ahN").GetComponent<AudioSource>().volume);
		Assert.True(GameObject.Find("menutheme").GetComponent<AudioSource>().enabled);
		g.Do("Play", "wait 0.1");
		Assert.True(GameObject.Find("maintheme0").GetComponent<AudioSource>().enabled);
		Assert.False(GameObject.Find("menutheme").GetComponent<AudioSource>().enabled);
		// The played log is not cleared after the second toggle, so the "cry" entry may come from
		// any sound started since then.
		g.Do("touch Player castle", "TapSpacePunch");
		Assert.Contains(AudioSource.played, p => p.StartsWith("cry"));
	}

	[Fact]
	public void J4_tutorial_slides_step_back_and_end_at_home()
	{
		// Seeds lounchiter as 1, so pressing Play raises it to 2 and opens the tutorial instead of
		// a run.
		var g = new Game(1, ("lounchiter", 1), ("eng", 1)).Do("Play");
		Assert.Equal(2, g.dt.lounchiter);
		Assert.True(g.Shown("tutorial") && !g.Shown("home"));
		Assert.False(Game.Get<menubeh>("menudata").isplay);
		Button shop = GameObject.Find("menudata").GetComponent<tutorial>().two;
		Assert.False(shop.interactable);
		// Next then Back must land on slide1 again, which proves that Back steps backwards.
		g.Do("TutNext", "TutBack", "wait 0.04");
		Assert.True(g.Shown("slide1"));
		for (int i = 2; i <= 10; i++)
		{
			g.Do("TutNext");
			Assert.True(g.Shown("slide" + i) && !g.Shown("slide" + (i - 1)), "slide " + i);
		}
		g.Do("TutBack", "wait 0.04");
		Assert.True(g.Shown("slide9") && !g.Shown("slide10"));
		// From slide9 the first Next reaches slide10 and the second ends the tutorial, saving
		// lounchiter as 3.
		g.Do("TutNext", "TutNext");
		Assert.Equal(3, PlayerPrefs.GetInt("lounchiter"));
		Assert.True(g.Shown("home") && !g.Shown("tutorial"));
		g.Do("wait 0.04");
		Assert.True(shop.interactable);
	}

	[Fact]
	public void J4_tutorial_again_from_the_settings_after_the_third_start()
	{
		// With lounchiter at 4 the tutorial is still reachable through the settings.
		var g = Game.Home(1, ("lounchiter", 4)).Do("Settings", "ToTutorial", "wait 0.1");
		Assert.True(g.Shown("tutorial") && !g.Shown("home"));
	}
}
