// Scene 0, built in code the way the engine would load it (see ../shared/scene.md). Art and sounds are
// blank named placeholders; prefabs are templates that Instantiate clones and that never run themselves.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.CrossPlatformInput;

public static class Scene
{
	/// <summary>The screens that show lists, by name.</summary>
	public static List<GameObject> screens = new List<GameObject>();

	static GameObject Obj(string name, GameObject parent = null, string tag = null, bool active = true)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		if (tag != null) g.tag = tag;
		g.SetActive(active);
		return g;
	}
	static T Add<T>(GameObject g) where T : Component, new() { return g.AddComponent<T>(); }
	static Sprite Art(string name) { return new Sprite(name); }
	static AudioClip Clip(string name) { return new AudioClip(name); }

	static Text Label(string name, GameObject parent, string text)
	{
		Text t = Add<Text>(Obj(name, parent));
		t.text = text;
		return t;
	}
	static Text Words(string name, GameObject parent, string eng, string rus, string esp, string fra, string chi)
	{
		Text t = Label(name, parent, eng);
		stringtranslation s = Add<stringtranslation>(t.gameObject);
		s.eng = eng; s.rus = rus; s.esp = esp; s.fra = fra; s.chi = chi;
		return t;
	}
	static GameObject Press(string press, GameObject parent, string name = null)
	{
		GameObject g = Obj(name ?? press, parent);
		Add<Image>(g).sprite = Art(press);
		Add<ButtonHandler>(g).Name = press;
		return g;
	}
	static GameObject Screen(string name, GameObject parent, bool active = false)
	{
		GameObject g = Obj(name, parent, null, active);
		screens.Add(g);
		return g;
	}
	static AudioSource Sound(string name, GameObject parent = null, bool sfx = true)
	{
		AudioSource a = Add<AudioSource>(Obj(name, parent));
		if (sfx) Add<issfxcontr>(a.gameObject);
		return a;
	}
	static GameObject Prefab(string name, string tag = null)
	{
		GameObject g = Obj(name, null, tag);
		g.prefab = true;
		return g;
	}
	static GameObject Effect(string name)
	{
		GameObject g = Prefab(name);
		Add<lifetime>(g).timel = 1f;
		return g;
	}

	public static void Build()
	{
		screens.Clear();
		// the game's data objects, first so that their Start runs first
		GameObject datas = Obj("Datas", null, "Datas");
		NewBehaviourScript1 dt = Add<NewBehaviourScript1>(datas);
		GameObject shopdata = Obj("shopdata", null, "shopdata");
		boostMenu bm = Add<boostMenu>(shopdata);
		shopmenu sm = Add<shopmenu>(shopdata);
		GameObject chardata = Obj("chardata", null, "chardata");
		charMenu cm = Add<charMenu>(chardata);
		GameObject menudata = Obj("menudata", null, "menudata");
		menubeh mb = Add<menubeh>(menudata);
		datetime dat = Add<datetime>(menudata);
		playservcontrol ps = Add<playservcontrol>(menudata);
		Add<PurchaseManager>(menudata);
		Add<language>(menudata);
		Add<ratemenu>(menudata);
		tutorial tut = Add<tutorial>(menudata);
		deathmenu dm = Add<deathmenu>(Obj("deathdata"));

		// sounds
		dt.aah = Sound("ahN");
		dt.klaz = Sound("klaz");
		dt.piss = Sound("piss");
		dt.slap = Sound("slap");
		dt.piss.clip = Clip("pissing");
		dt.klaz.clip = Clip("klaz");
		dt.buy = Clip("buy"); dt.guybpunch = Clip("guybpunch"); dt.policebpunch = Clip("policebpunch");
		dt.jesusbpunch = Clip("jesusbpunch"); dt.punch = Clip("punch"); dt.asianjump = Clip("asianjump");
		bm.systemnoize = Sound("systemnoize");
		bm.error = Clip("error"); bm.press = Clip("press");
		cm.aud = bm.systemnoize; cm.clip = Clip("charerror"); cm.clip1 = Clip("charbuy");
		dm.err = Clip("deatherror");
		mb.gameau = Sound("maintheme0", null, false);
		mb.menuau = Sound("menutheme", null, false);
		foreach (AudioSource music in new[] { mb.gameau, mb.menuau })
		{
			gamemusic gm = Add<gamemusic>(music.gameObject);
			gm.standart = Clip(music.name + " standart"); gm.rock = Clip(music.name + " rock");
			gm.funk = Clip(music.name + " funk"); gm.another = Clip(music.name + " another");
		}

		// the world: its animator, the camera, the player body and the characters
		dt.anim = Add<Animator>(Obj("world animator"));
		dt.speed = 3;
		GameObject camera = Obj("Main Camera");
		camera.transform.position = new Vector3(0, 0, -10);
		mb.cameraanim = Add<Animator>(camera);
		GameObject plr = Obj("plr");
		Add<Rigidbody>(plr);
		mb.rb = Add<RigidbodyFirstPersonController>(plr);
		mb.mvng = Add<move>(plr);
		mb.mvng.spd = dt;
		mb.mvng.a = plr.GetComponent<Rigidbody>();
		Add<BoxCollider>(Obj("Player1", plr, "Player1"));
		cm.guy = Character("guy", plr, true);
		cm.hobo = Character("homeless", plr, false);
		cm.police = Character("police", plr, false);
		cm.jesus = Character("jesus", plr, false);
		Add<serferaud>(cm.guy);
		Add<hoboaud>(cm.hobo);
		Add<asianaud>(cm.police);
		Add<asianaud>(cm.jesus);

		Parts();
		mb.pb = oldman.GetComponent<pissingBehave>();
		GameObject genpoint = Obj("genpoint");
		destroyer1 d1 = Add<destroyer1>(Obj("destroyer", plr));
		Add<BoxCollider>(d1.gameObject);
		d1.dt = dt;
		d1.tag0 = "world";
		d1.genpoint = genpoint.transform;
		d1.world = Segment("world");
		d1.world1 = Segment("world1");
		d1.world2 = Segment("world2");
		d1.watworld = Segment("watworld");
		destroyer d0 = Add<destroyer>(Obj("shipdestroyer", plr));
		Add<BoxCollider>(d0.gameObject);
		d0.tag0 = "ship";
		Object.Instantiate(d1.world, new Vector3(0, 0, 0), Quaternion.identity);
		Object.Instantiate(d1.world, new Vector3(61.26f, 0, 0), Quaternion.identity);
		genpoint.transform.position = new Vector3(122.52f, 0, 0);

		// the father duel
		BatyGen bg = Add<BatyGen>(Obj("BatyGen", plr));
		bg.point = Obj("fatherpoint", plr).transform;
		bg.point.localPosition = new Vector3(15, 0, 0);
		bg.interval = 15;
		bg.father = Father("father", "Father");
		mb.bg = bg;

		// decor the run switches on
		mb.ships = Obj("ships");
		randsapwnship rs = Add<randsapwnship>(mb.ships);
		rs.point = mb.ships.transform;
		rs.ship0 = Ship("ship0"); rs.ship1 = Ship("ship1"); rs.ship2 = Ship("ship2");
		mb.clouds = Mover(Obj("clouds"), 0f, 0.5f);
		mb.islands = Obj("islands");
		mb.birds = Obj("birds");
		mb.decor1 = Obj("decor1");
		mb.decor2 = Obj("decor2");
		mb.homefilter = Obj("homefilter");
		mb.deepfilter = Obj("deepfilter");

		// the head-up display of a run
		GameObject hud = Obj("hud");
		dt.tapspace = Press("Jump", hud, "TapSpace");
		mb.a = dt.tapspace.GetComponent<Image>();
		mb.b = Press("React", hud, "TapSpacePunch").GetComponent<Image>();
		dt.coinquant = Label("coins", hud, "0");
		Add<metrecounter>(hud).txt = Label("metres", hud, "0 m");
		Add<newforspeed>(Label("speed", hud, "").gameObject);
		mb.hearts = Obj("hearts", hud);
		heartBeh hb = Add<heartBeh>(mb.hearts);
		hb.heart = Obj("heart", mb.hearts); hb.heart1 = Obj("heart1", mb.hearts); hb.heart2 = Obj("heart2", mb.hearts);
		mb.pause = Press("Pause", hud);
		dm.paubutt = mb.pause;
		mb.speeddb = Press("SpeedDump", hud);
		mb.coinim = Add<Image>(Obj("coinicon", hud));
		mb.newcoinin = Art("newcoin");
		mb.pixelanim = Add<Animator>(Obj("pixels", hud));
		sliderappearer sa = Add<sliderappearer>(hud);
		Slider slider = Add<Slider>(Obj("Slider", hud));
		slider.maxValue = 100;
		sa.me = slider.gameObject;
		sa.me1 = Words("tapfast", hud, "tap fast!", "жми быстрее!", "¡toca rápido!", "tape vite !", "快点！").gameObject;
		dm.timerdigit = Label("timerdigit", hud, "").gameObject;
		mb.confirmmenu = Obj("confirmmenu", hud, null, false);
		mb.Attentionmenu = Obj("Attentionmenu", hud, null, false);

		// the screens
		GameObject ui = Obj("ui");
		GameObject home = mb.homemenu = ps.homemenu = Screen("home", ui, true);
		Words("title", home, "beach run", "пляжный бег", "carrera de playa", "course de plage", "海滩跑");
		Press("Play", home);
		Button one = Add<Button>(Press("Settings", home));
		Button two = Add<Button>(Press("Shop", home));
		Button and = Add<Button>(Press("Achiev", home));
		Button hay = Add<Button>(Press("Char", home));
		tut.one = one; tut.two = two; tut.and = and; tut.hay = hay;
		Press("ForceReset", home);
		onpers op = Add<onpers>(Obj("hero", home));
		op.guypic = Obj("guypic", op.gameObject, null, false); op.hobopic = Obj("hobopic", op.gameObject, null, false);
		op.polipic = Obj("polipic", op.gameObject, null, false); op.jesuspic = Obj("jesuspic", op.gameObject, null, false);
		op.engwin = Label("engwin", op.gameObject, "beach daddy").gameObject;
		op.russianwin = Label("russianwin", op.gameObject, "пляжный батя").gameObject;
		op.espwin = Label("espwin", op.gameObject, "papi de playa").gameObject;
		op.franwin = Label("franwin", op.gameObject, "papa de plage").gameObject;
		op.chinwin = Label("chinwin", op.gameObject, "海滩爸爸").gameObject;

		GameObject settings = mb.settingsmenu = Screen("settings", ui);
		Words("settingstitle", settings, "settings", "настройки", "ajustes", "réglages", "设置");
		soundsettings ss = Add<soundsettings>(settings);
		ss.posit = Art("on"); ss.negat = Art("off");
		ss.soundb = Press("soundactive", settings).GetComponent<Image>();
		ss.musicb = Press("musicactive", settings).GetComponent<Image>();
		Press("Lang", settings); Press("AboutButton", settings); Press("ToTutorial", settings); Press("SettingsBack", settings);

		mb.aboutmenu = Screen("about", ui);
		Words("abouttext", mb.aboutmenu, "a game about a beach", "игра о пляже", "un juego de playa", "un jeu de plage", "关于海滩的游戏");
		Press("AboutBack", mb.aboutmenu);

		mb.languagemenu = Screen("language", ui);
		Words("langtitle", mb.languagemenu, "language", "язык", "idioma", "langue", "语言");
		foreach (string l in new[] { "eng", "rus", "esp", "frs", "chs" }) Press(l, mb.languagemenu);
		mb.langbackbutton = Press("LangBack", mb.languagemenu);

		GameObject boosts = mb.shopmenu = bm.boostmenu = dat.shopmenu = Screen("boostshop", ui);
		boostokey bo = Add<boostokey>(boosts);
		string[] codes = { "dc", "tc", "sr", "pw", "sd", "gd" };
		string[] presses = { "dcoins", "tcoins", "sharkrep", "pissworld", "speedd", "godmode" };
		int[] prices = { 100, 200, 150, 200, 150, 200 };
		Image[] icons = new Image[6];
		for (int i = 0; i < 6; i++)
		{
			GameObject button = Press(presses[i], boosts);
			boostbutton bb = Add<boostbutton>(button);
			bb.myww = codes[i]; bb.f = Art("unselected"); bb.s = Art("selected");
			bb.img = button.GetComponent<Image>();
			bb.txt = Words(presses[i] + " buy", button, "buy?", "купить?", "¿comprar?", "acheter ?", "买？");
			bb.txt.gameObject.SetActive(false);
			bb.pricetxt = Label(presses[i] + " price", button, prices[i].ToString());
			icons[i] = Add<Image>(Obj(codes[i] + " icon", boosts));
		}
		bo.dcoin = icons[0]; bo.tcoins = icons[1]; bo.shrep = icons[2]; bo.ispiss = icons[3]; bo.speedd = icons[4]; bo.godmode = icons[5];
		Press("resetbutt", boosts); Press("MoreCoins", boosts); Press("ShopBack", boosts);

		GameObject coinshop = bm.shopmenu = dat.shopmenu1 = Screen("coinshop", ui);
		string[] packs = { "b500", "b1250", "b2000", "b3000", "b5000", "b20000" };
		for (int i = 0; i < 6; i++)
		{
			GameObject button = Press(packs[i], coinshop);
			buttonview bv = Add<buttonview>(button);
			bv.comps = sm; bv.f = Art("pack"); bv.s = Art("pack selected");
			bv.img = button.GetComponent<Image>();
			bv.txt = Label(packs[i] + " price", button, packs[i].Substring(1) + " coins");
		}
		sm.warnbanner = Words("warnbanner", coinshop, "no video now", "видео нет", "no hay vídeo", "pas de vidéo", "没有视频").gameObject;
		Press("PlayVideo", coinshop); Press("resetbutt", coinshop); Press("ShopBack1", coinshop);

		GameObject progress = mb.achievmenu = Screen("progress", ui);
		Words("progresstitle", progress, "progress", "достижения", "progreso", "progrès", "进度");
		string[] rows = { "castles", "butts", "distance", "chairs", "fathers", "water metres", "sharks" };
		int[] maxes = { 100, 100, 10000, 50, 30, 1000, 50 };
		for (int i = 0; i < rows.Length; i++)
		{
			missions row = Add<missions>(Label(rows[i], progress, rows[i] + ":").gameObject);
			Flag(row, i);
			row.minval = i < 4 ? 0 : 1; row.maxval = maxes[i]; row.donesign = " done";
			missions1 row1 = Add<missions1>(Label(rows[i] + " best", progress, rows[i] + ":").gameObject);
			Flag(row1, i);
			row1.minval = i < 4 ? 0 : 1; row1.maxval = maxes[i] * 10; row1.donesign = " done";
		}
		Add<statustext>(Label("status", progress, "новичк").gameObject);
		Add<newscr>(Label("statusvalue", progress, "0").gameObject);
		Add<leveltext>(Label("level", progress, "").gameObject);
		Add<recordquan>(Label("record", progress, "record ").gameObject);
		Add<coinquant>(Label("progresscoins", progress, "").gameObject);
		Press("AchievBack", progress);

		GameObject chars = mb.charsmenu = dat.charmenu = Screen("characters", ui);
		Press("guyok", chars);
		string[] who = { "hobo", "police", "jesus" };
		int[] costs = { 1000, 3000, 10000 };
		for (int i = 0; i < 3; i++)
		{
			GameObject button = Press(who[i] + "ok", chars);
			charbutton cb = Add<charbutton>(button);
			cb.f = Art("character"); cb.s = Art("character chosen");
			cb.workwith = who[i]; cb.tochoose = "is" + who[i];
			cb.txt = Label(who[i] + " price", button, costs[i].ToString());
		}
		Press("charreset", chars); Press("CharsBack", chars);
		mb.hobocost = 1000; mb.policecost = 3000; mb.jesuscost = 10000;

		mb.pausecomps = Screen("pausescreen", ui);
		Mission(mb.pausecomps, dat, chars, coinshop, boosts);
		Press("PauseBack", mb.pausecomps); Press("MenuHome", mb.pausecomps); Press("MenuHome3", mb.pausecomps);
		mb.missiononstart = Screen("missiononstart", ui);
		Mission(mb.missiononstart, dat, chars, coinshop, boosts);

		dm.dmenu = Screen("deathmenu", ui);
		Words("deathtitle", dm.dmenu, "you died", "ты умер", "has muerto", "tu es mort", "你死了");
		dm.resbutton = Press("restart", dm.dmenu);
		Press("restartS", dm.dmenu);
		dm.homebutton = Press("HomeMenu1", dm.dmenu);
		dm.homb = dm.homebutton.GetComponent<Image>();
		dm.homesprite1 = Art("home pressed");
		dm.vbutton = Press("LifeVideo", dm.dmenu);
		dm.newsprite = Art("300 coins");
		Press("LeaderBar", dm.dmenu); Press("AchievBar", dm.dmenu);
		dm.nice = Obj("nice", dm.dmenu, null, false);
		Words("nicetext", dm.nice, "one more life!", "ещё жизнь!", "¡otra vida!", "encore une vie !", "再来一命！");
		Press("Nice", dm.nice);
		dm.warn = Words("warn", dm.dmenu, "no video: revive for 300 coins", "видео нет: жизнь за 300 монет", "sin vídeo: vida por 300 monedas", "pas de vidéo : vie pour 300 pièces", "没有视频：300金币复活").gameObject;

		tut.tutorMenu = Screen("tutorial", ui);
		GameObject[] slides = new GameObject[10];
		for (int i = 0; i < 10; i++)
			slides[i] = Label("slide" + (i + 1), tut.tutorMenu, "slide " + (i + 1)).gameObject;
		tut.slide1 = slides[0]; tut.slide2 = slides[1]; tut.slide3 = slides[2]; tut.slide4 = slides[3]; tut.slide5 = slides[4];
		tut.slide6 = slides[5]; tut.slide7 = slides[6]; tut.slide8 = slides[7]; tut.slide9 = slides[8]; tut.slide10 = slides[9];
		foreach (GameObject s in slides) s.SetActive(false);
		Press("TutNext", tut.tutorMenu); Press("TutBack", tut.tutorMenu);

		ps.rateme = Screen("rate", ui);
		Words("ratetext", ps.rateme, "rate the game?", "оцените игру?", "¿valorar el juego?", "noter le jeu ?", "评价游戏？");
		Press("YesR", ps.rateme); Press("NoR", ps.rateme); Press("LaterR", ps.rateme);

		dat.missionc = Screen("missioncomplete", ui);
		Add<miscompltext>(Label("missioncompletetext", dat.missionc, "").gameObject);
		dat.missionf = Screen("missionfailed", ui);
		Add<miscompltext1>(Label("missionfailedtext", dat.missionf, "").gameObject);
		dat.newlev = Screen("newlevel", ui);
		Words("newleveltext", dat.newlev, "new level!", "новый уровень!", "¡nuevo nivel!", "nouveau niveau !", "新等级！");
	}

	static void Flag(missions row, int i)
	{
		row.castlem = i == 0; row.chickm = i == 1; row.runm = i == 2; row.jumpoverm = i == 3;
		row.batyam = i == 4; row.waterwalkm = i == 5; row.sharkm = i == 6;
	}
	static void Flag(missions1 row, int i)
	{
		row.castlem = i == 0; row.chickm = i == 1; row.runm = i == 2; row.jumpoverm = i == 3;
		row.batyam = i == 4; row.waterwalkm = i == 5; row.sharkm = i == 6;
	}

	static void Mission(GameObject screen, datetime dat, GameObject chars, GameObject coinshop, GameObject boosts)
	{
		missionreflector mr = Add<missionreflector>(Label("mission", screen, "").gameObject);
		mr.charmenu = chars; mr.shopmenu1 = coinshop; mr.shopmenu2 = boosts;
	}

	static GameObject Character(string name, GameObject plr, bool active)
	{
		GameObject g = Obj(name, plr, "Player", active);
		Add<Animator>(g);
		Add<SpriteRenderer>(g);
		Add<AudioSource>(g);
		Add<BoxCollider>(g);
		playeraudio pa = Add<playeraudio>(g);
		pa.xclip0 = Clip(name + " says 0"); pa.xclip1 = Clip(name + " says 1"); pa.xclip2 = Clip(name + " says 2");
		Add<surferkostili>(g);
		return g;
	}

	static GameObject Mover(GameObject g, float stopped, float running)
	{
		moving mv = Add<moving>(g);
		mv.rb = Add<Rigidbody>(g);
		stopper st = Add<stopper>(g);
		st.speed = stopped; st.speed0 = running;
		return g;
	}

	static GameObject Ship(string name)
	{
		GameObject g = Mover(Prefab(name, "ship"), 0f, -1f);
		Add<BoxCollider>(g);
		return g;
	}

	public static GameObject Father(string name, string tag)
	{
		GameObject g = Prefab(name, tag);
		Add<Animator>(g);
		Add<AudioSource>(g).clip = Clip("father says");
		Add<BoxCollider>(g);
		batyacounter bc = Add<batyacounter>(g);
		Add<batyBeh>(g);
		GameObject nimb = Prefab("nimb", "nimb");
		bc.nimb = Add<Rigidbody>(nimb);
		Add<BoxCollider>(nimb);
		Add<jesuspunch>(nimb);
		return g;
	}

	static GameObject shark, oldman;
	static Animator[] kids;

	// What the segments' generators spawn, shared by the four kinds of segment.
	static void Parts()
	{
		shark = Prefab("shark");
		sharkBehave sb = Add<sharkBehave>(shark);
		Add<Animator>(shark);
		Add<BoxCollider>(shark);
		sb.hitteds = Clip("sharkhit"); sb.s1 = Effect("splash"); sb.s2 = Effect("bite");

		oldman = Prefab("oldman");
		Add<BoxCollider>(oldman);
		Add<pissingBehave>(oldman).pisses = Effect("puddle");

		string[] races = { "white", "white", "black", "yellow", "yellow", "black", "white" };
		kids = new Animator[7];
		for (int i = 0; i < 7; i++)
		{
			GameObject kid = Prefab("kid" + i, races[i]);
			kids[i] = Add<Animator>(kid);
			Add<AudioSource>(kid);
			childBeh cb = Add<childBeh>(kid);
			cb.nameanim = "Cry"; cb.point = kid.transform; cb.cry0 = Clip("cry0"); cb.cry1 = Clip("cry1");
			cb.s1 = Effect("sand"); cb.s2 = Effect("tears");
		}
	}

	static GameObject Segment(string name)
	{
		GameObject seg = Prefab(name, "world");
		Add<BoxCollider>(seg);

		PalmGenerator palms = Add<PalmGenerator>(Obj("palms", seg));
		palms.palm = Prefab("palm");

		SharkGenerator sharks = Add<SharkGenerator>(Obj("sharks", seg));
		sharks.attention = Obj("sharkattention", sharks.gameObject);
		sharks.shark = shark;

		pissGenerator olds = Add<pissGenerator>(Obj("oldmen", seg));
		olds.attention = Obj("oldattention", olds.gameObject);
		olds.piss = oldman;

		GameObject castle = Obj("castle", seg);
		castle.transform.localPosition = new Vector3(20, 0, 0);
		Add<BoxCollider>(castle);
		Add<Animator>(castle).enabled = false;
		childAppear ca = Add<childAppear>(castle);
		ca.childPoint = Obj("childpoint", castle).transform;
		ca.white0 = kids[0]; ca.white2 = kids[1]; ca.black3 = kids[2]; ca.asian4 = kids[3];
		ca.asian5 = kids[4]; ca.black6 = kids[5]; ca.white7 = kids[6];

		GameObject girl = Obj("girl", seg);
		girl.transform.localPosition = new Vector3(35, 0, 0);
		Add<Animator>(girl);
		Add<BoxCollider>(girl);
		girlBeh gb = Add<girlBeh>(girl);
		gb.point = girl.transform; gb.s1 = Effect("slap"); gb.s2 = Effect("hearts"); gb.s3 = Effect("stars");

		GameObject chairs = Obj("chairs", seg);
		chairs.transform.localPosition = new Vector3(50, 0, 0);
		Add<BoxCollider>(chairs);
		Add<lastconts>(chairs);
		for (int i = 0; i < 2; i++)
		{
			GameObject chair = Obj("chair", chairs);
			Add<BoxCollider>(chair);
			Add<chairscounter>(chair);
		}
		return seg;
	}
}
