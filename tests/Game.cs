// Runs the example's scene 0 on a fresh progress store, as the example program does.
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Game
{
	public Game(int seed = 1, params (string key, int value)[] saved)
	{
		PlayerPrefs.DeleteAll();
		foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
		Store.paid = false; Store.asked.Clear();
		UnityEngine.Advertisements.Advertisement.next = null;
		AppLovin.ready = false;
		AudioSource.played.Clear();
		UnityEngine.Random.InitState(seed);
		Debug.output = TextWriter.Null;
		Example.output = TextWriter.Null;
		Example.Begin();
	}

	/// <summary>A game past the first start and the tutorial (launch count 3), at the home screen.</summary>
	public static Game Home(int seed = 1, params (string key, int value)[] saved)
	{
		return new Game(seed, new[] { ("lounchiter", 2), ("eng", 1), ("sfx", 1), ("music", 1) }.Concat(saved).ToArray());
	}

	public Game Do(params string[] lines)
	{
		foreach (string line in lines) Example.Run(line);
		return this;
	}

	public static T Get<T>(string tag) where T : class { return GameObject.FindGameObjectWithTag(tag).GetComponent<T>(); }
	public NewBehaviourScript1 dt { get { return Get<NewBehaviourScript1>("Datas"); } }
	public boostMenu bm { get { return Get<boostMenu>("shopdata"); } }
	public datetime dat { get { return Get<datetime>("menudata"); } }
	public Animator player { get { return Get<Animator>("Player"); } }
	public static bool Played(string clip) { return AudioSource.played.Any(p => p.StartsWith(clip + " on ")); }
	public bool Shown(string name) { return GameObject.Find(name) != null; }
	public string Text(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

	/// <summary>Touches the destroyer with world segments until one holds an active object of that name.</summary>
	public GameObject Spawn(string name)
	{
		for (int i = 0; i < 60 && Example.Named(name) == null; i++) Do("touch destroyer world");
		return Example.Named(name);
	}
}
