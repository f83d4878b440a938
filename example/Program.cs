// The engine's part: it loads scene 0 (Scene.Build), runs the frames at a fixed step and reads typed
// commands, one a line, from standard input. Game rules stay in src/.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public static class Example
{
	public static TextWriter output = Console.Out;
	static int sounds, pages, reports, asked;

	/// <summary>Loads scene 0 on the progress in PlayerPrefs and runs its first frame.</summary>
	public static void Begin()
	{
		Time.timeScale = 1f;
		CrossPlatformInputManager.Clear();
		sounds = AudioSource.played.Count; pages = Application.opened.Count;
		reports = Social.reported.Count; asked = Store.asked.Count;
		Engine.buildScene = Scene.Build;
		Engine.Load();
		Engine.Frame();
	}

	public static GameObject Named(string name)
	{
		return GameObject.Find(name) ?? GameObject.FindGameObjectWithTag(name) ?? GameObject.Find(name + "(Clone)");
	}

	/// <summary>One frame; where it reloaded the scene, the new scene's first frame too.</summary>
	static void Step()
	{
		int loads = Engine.loads;
		Engine.Frame();
		if (Engine.loads != loads) Engine.Frame();
	}

	/// <summary>Carries out one command; false for quit.</summary>
	public static bool Run(string line)
	{
		string[] word = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return true;
		switch (word[0])
		{
			case "quit":
				return false;
			case "show":
				Show();
				return true;
			case "wait":
				int frames = (int)Math.Round(float.Parse(word[1], CultureInfo.InvariantCulture) / Time.fixedStep);
				for (int i = 0; i < frames; i++) Step();
				return true;
			case "touch":
			case "part":
				GameObject a = Named(word[1]), b = Named(word[2]);
				if (a == null || b == null) Debug.Log("not found: " + (a == null ? word[1] : word[2]));
				else Engine.Touch(a, b, word[0] == "touch");
				Step();
				return true;
		}
		// An object that forwards its press (TapSpace, TapSpacePunch) sends its handler's current name,
		// and nothing while it is hidden; any other name is pressed as it is.
		var forwards = Engine.Scene.Where(o => o.name == word[0] && o.GetComponent<ButtonHandler>() != null && o.GetComponent<ButtonHandler>().Name != word[0]).ToList();
		GameObject shown = forwards.FirstOrDefault(o => o.activeInHierarchy);
		if (shown != null) CrossPlatformInputManager.SetButtonDown(shown.GetComponent<ButtonHandler>().Name);
		else if (forwards.Count == 0) CrossPlatformInputManager.SetButtonDown(word[0]);
		Step();
		return true;
	}

	static string Since<T>(System.Collections.Generic.List<T> list, ref int seen)
	{
		string said = string.Join(", ", list.Skip(seen));
		seen = list.Count;
		return said;
	}

	public static void Show()
	{
		var dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
		var bm = GameObject.FindGameObjectWithTag("shopdata").GetComponent<boostMenu>();
		var cm = GameObject.FindGameObjectWithTag("chardata").GetComponent<charMenu>();
		var dat = GameObject.FindGameObjectWithTag("menudata").GetComponent<datetime>();
		var w = output;
		w.WriteLine("screens: " + string.Join(", ", Scene.screens.Where(s => s.activeInHierarchy).Select(s => s.name)));
		foreach (GameObject o in Engine.Scene.Where(o => o.activeInHierarchy))
		{
			Text t = o.GetComponent<Text>();
			if (t != null && t.text != "") w.WriteLine("  " + o.name + ": " + t.text.Replace("\n", " | "));
		}
		w.WriteLine(FormattableString.Invariant($"coins {dt.coins}, level {dt.level}, status {dt.status}, speed {dt.speed}, metres {dt.meters:0.0}, air metres {dt.jumpmeters:0.0}, health {dt.health}"));
		w.WriteLine($"hits: castles {dt.castleshit}, butts {dt.asshit}, sharks {dt.sharkhit}, fathers {dt.batyahit}, old men {dt.pissing}, chairs jumped {dt.bedsjump}");
		w.WriteLine($"misses: castles {dt.castlemiss}, butts {dt.assmiss}, fathers {dt.batyamiss}");
		w.WriteLine($"mission {dat.mch}: {dat.missionexplain} ({(dat.iscomplit ? "won" : dat.iscomplif ? "failed" : "open")})");
		string[] codes = { "dc", "tc", "sr", "pw", "sd", "gd" };
		int[] owned = { bm.isdcoins, bm.istricoins, bm.issharkrep, bm.ispissworld, bm.isspeedd, bm.isgodmode };
		w.WriteLine("boosts: " + string.Join(" ", codes.Where((c, i) => owned[i] == 1)));
		w.WriteLine($"characters: guy{(cm.ishobo == 1 ? " hobo" : "")}{(cm.ispolice == 1 ? " police" : "")}{(cm.isjesus == 1 ? " jesus" : "")}; chosen {GameObject.FindGameObjectWithTag("Player").name}");
		w.WriteLine($"launch count {dt.lounchiter}, time scale {Time.timeScale}");
		w.WriteLine("sounds: " + Since(AudioSource.played, ref sounds));
		w.WriteLine("pages: " + Since(Application.opened, ref pages));
		w.WriteLine("play games: " + Since(Social.reported, ref reports));
		w.WriteLine("store: " + Since(Store.asked, ref asked));
	}

	static void Main(string[] args)
	{
		string file = args.Length > 0 ? args[0] : "progress.txt";
		PlayerPrefs.Load(file);
		Begin();
		string line;
		while ((line = Console.ReadLine()) != null && Run(line)) { }
		PlayerPrefs.Save(file);
	}
}
