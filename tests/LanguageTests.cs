/*
 * Follows a first start: the language menu comes up without a back button, choosing Russian saves
 * only rus and moves to launch 2, and the texts then follow the language chosen last.
 */
using UnityEngine;
using Xunit;

public class LanguageTests
{
	[Fact]
	public void J1_first_start_forces_the_language_menu_and_the_choice_is_saved()
	{
		// new Game rather than Game.Home leaves the progress store empty, so this is the first
		// start.
		var g = new Game();
		Assert.True(g.Shown("language") && !g.Shown("home") && !g.Shown("LangBack"));
		Assert.Equal((1, 1, 1), (g.dt.lounchiter, PlayerPrefs.GetInt("sfx"), PlayerPrefs.GetInt("music")));
		g.Do("rus");
		Assert.Equal((0, 1, 0, 0, 0), (PlayerPrefs.GetInt("eng"), PlayerPrefs.GetInt("rus"), PlayerPrefs.GetInt("esp"), PlayerPrefs.GetInt("frs"), PlayerPrefs.GetInt("chs")));
		Assert.Equal(2, g.dt.lounchiter);
		Assert.True(g.Shown("home") && !g.Shown("language"));
		Assert.Equal("пляжный бег", g.Text("title"));
		Assert.True(g.Shown("russianwin") && !g.Shown("engwin"));
		g.Do("Achiev", "wait 0.04");
		Assert.Equal("1 уровень", g.Text("level"));
		Assert.Equal("новичок", g.Text("status"));
		g.Do("AchievBack", "Settings", "Lang", "eng", "Achiev", "wait 0.04");
		Assert.Equal("1 level", g.Text("level"));
		Assert.Equal("novice", g.Text("status"));
	}
}
