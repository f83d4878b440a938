/*
 * Starts the engine on a small hand-built scene instead of the example's, and checks that a first
 * start on an empty progress store sets launch count, level, sound and music to 1, both in the
 * data script and in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

public class EngineTests
{
	[Fact]
	public void First_start_saves_launch_count_level_and_sound()
	{
		PlayerPrefs.DeleteAll();
		Engine.buildScene = () =>
		{
			var dt = new GameObject("Datas") { tag = "Datas" }.AddComponent<NewBehaviourScript1>();
			new GameObject("ahN").AddComponent<AudioSource>();
			new GameObject("plr").AddComponent<RigidbodyFirstPersonController>();
			dt.anim = new GameObject("world").AddComponent<Animator>();
			dt.coinquant = new GameObject("coins").AddComponent<Text>();
			dt.tapspace = new GameObject("TapSpace");
		};
		Engine.Load();
		Engine.Frame();
		var data = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
		Assert.Equal((1, 1, 1, 1), (data.lounchiter, data.level, data.issfx, data.ismusic));
		Assert.Equal((1, 1, 1, 1), (PlayerPrefs.GetInt("lounchiter"), PlayerPrefs.GetInt("level"), PlayerPrefs.GetInt("sfx"), PlayerPrefs.GetInt("music")));
	}
}
