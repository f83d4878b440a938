/*
 * Runs one randomly chosen mission for each instance. Start loads the saved level and mission
 * count and draws a mission index. Each frame, while play is on and no shop or character menu is
 * open, Update calls the matching mission method. Every mission method follows one lifecycle
 * driven by the byte a. On its first call (a is 0) it records a baseline counter, picks a
 * level-scaled target and builds the localized text, then moves a to 1; later calls compare the
 * counters on NewBehaviourScript1 against that target. win() or Lose() then acts once and moves a
 * to 2; win() also pays coins, saves progress and may raise the level.
 */
using System;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class datetime : MonoBehaviour
{
  /// <summary>
  /// Coin total on NewBehaviourScript1 when the coin mission was set up; progress is the difference
  /// from it, so coins held before the mission began do not count.
  /// </summary>
  private int startcoins;

  /// <summary>
  /// Baseline of whichever counter the active count mission measures, taken on its first call; one
  /// field serves every mission because mch selects a single mission per instance.
  /// </summary>
  private int startcount;

  private int startsharkhs;

  private menubeh mb;

  public GameObject missionc;

  public GameObject missionf;

  public GameObject newlev;

  private boostMenu bm;

  public Transform pos;

  /// <summary>
  /// Mission phase: 0 means not yet set up, 1 means active and undecided, 2 means decided. win()
  /// and Lose() only act at 1, so a result is applied at most once.
  /// </summary>
  public byte a;

  /// <summary>
  /// Target the active mission must reach, drawn once during setup and compared on every later
  /// call.
  /// </summary>
  private int rand;

  /// <summary>
  /// Index of the active mission, matched against the branches in Update.
  /// </summary>
  public int mch;

  /// <summary>
  /// Completed-mission total, persisted under the key mc; win() raises the level whenever it
  /// becomes a multiple of 3.
  /// </summary>
  public int missioncounter;

  /// <summary>
  /// Animator of the current Player object, refreshed in Update and read by Serfer for its death
  /// flag.
  /// </summary>
  private Animator planim;

  private NewBehaviourScript1 dt;

  /// <summary>
  /// Localized mission text, set once during setup; a langbyte outside 0 to 4 leaves it unchanged.
  /// </summary>
  public string missionexplain;

  /// <summary>
  /// Set by win(); once true, Update stops calling the mission.
  /// </summary>
  public bool iscomplit;

  /// <summary>
  /// Set by Lose(); Update does not read it, so the mission keeps being called after a loss, but a
  /// is 2 by then, so nothing further happens.
  /// </summary>
  public bool iscomplif;

  public GameObject shopmenu;

  public GameObject shopmenu1;

  public GameObject charmenu;

  private void Start()
  {
    this.mb = GameObject.FindGameObjectWithTag("menudata").GetComponent<menubeh>();
    this.bm = GameObject.FindGameObjectWithTag("shopdata").GetComponent<boostMenu>();
    this.iscomplif = false;
    this.iscomplit = false;
    this.a = 0;
    // Random.Range with int bounds excludes the maximum, so this yields 0 to 15.
    this.mch = UnityEngine.Random.Range(0, 16);
    this.dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
    this.iscomplit = false;
    // PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts at level 0 with a
    // mission count of 0, and at level 0 win() pays 0 coins.
    this.dt.level = PlayerPrefs.GetInt("level");
    this.missioncounter = PlayerPrefs.GetInt("mc");
  }

  private void Update()
  {
    // Fetching again whenever the Player's Animator differs keeps planim on the live player if
    // that object is replaced; the lookup itself runs every frame to make the comparison.
    if(this.planim != GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>())
    {
      this.planim = GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
    }

    
    // Missions only advance during play with every overlay menu closed, so neither counters nor
    // button presses are judged while a menu is up.
    if((!shopmenu.activeSelf && !charmenu.activeSelf && !shopmenu1.activeSelf)  && mb.isplay)
    {
      // Each branch keeps calling its mission until win() sets iscomplit; the mission method
      // decides for itself whether to set up or to check.
      if(this.mch == 0 && !this.iscomplit)
      {
        this.FilthyDaddy();
      }

      if(this.mch == 1 && !this.iscomplit)
      {
        this.FathersDay();
      }

      if(this.mch == 2 && !this.iscomplit)
      {
        this.Pirate();
      }

      if(this.mch == 3 && !this.iscomplit)
      {
        this.Sandman();
      }

      if(this.mch == 4 && !this.iscomplit)
      {
        this.Clumsy();
      }

      if(this.mch == 5 && !this.iscomplit)
      {
        this.LongJumps();
      }

      if(this.mch == 6 && !this.iscomplit)
      {
        this.Jaws();
      }

      if(this.mch == 7 && !this.iscomplit)
      {
        this.Football();
      }

      if(this.mch == 8 && !this.iscomplit)
      {
        this.Valleball();
      }

      if(this.mch == 9 && !this.iscomplit)
      {
        this.ChineseMarket();
      }

      if(this.mch == 10 && !this.iscomplit)
      {
        this.Serfer();
      }

      if(this.mch == 11 && !this.iscomplit)
      {
        this.Savage();
      }

      if(this.mch == 12 && !this.iscomplit)
      {
        this.SauteRuisseau();
      }

      if(this.mch == 13 && !this.iscomplit)
      {
        this.OldMansFate();
      }

      if(this.mch == 14 && !this.iscomplit)
      {
        this.ShyOne();
      }

      if(this.mch == 15 && !this.iscomplit)
      {
        this.ManTrampoline();
      }

      // Start draws only 0 to 15, so this branch is reached only if mch is set to 16 from outside
      // this class, and it then runs the same coin mission as index 2.
      if(this.mch == 16 && !this.iscomplit)
      {
        this.Pirate();
      }  
    }
  }

  /// <summary>
  /// Applies a success once, only at phase 1: it advances the phase, persists the new mission
  /// count, shows the success panel and adds a level-scaled coin reward. It returns true only on
  /// the call that applied the success, and the mission methods use that to skip their own body.
  /// </summary>
  public bool win()
  {
    if(this.a == 1)
    {
      this.a++;
      this.missioncounter++;
      PlayerPrefs.SetInt("mc", this.missioncounter);
      this.missionc.SetActive(true);
      // The boost flags select the multiplier, using integer math. At level 7 the base pays
      // 7*100/4 = 175, the isdcoins boost alone 350, the istricoins boost alone 525 and both
      // together 1050. Flag values other than 0 or 1 match no branch and pay nothing.
      if(this.bm.isdcoins == 0 && this.bm.istricoins == 0)
      {
        this.dt.coins +=  this.dt.level*100/4;
      }
        else
      if(this.bm.isdcoins == 1 && this.bm.istricoins == 0)
      {
        this.dt.coins += this.dt.level*200/4;
      }
        else
      if(this.bm.isdcoins == 0 && this.bm.istricoins == 1)
      {
        this.dt.coins +=  this.dt.level*300/4;
      }
        else
      if(this.bm.isdcoins == 1 && this.bm.istricoins == 1)
      {
        this.dt.coins += this.dt.level*600/4;
      }

      PlayerPrefs.SetInt("coins", this.dt.coins);

      // Checked after the increment, so the 3rd, 6th and 9th wins each raise the level; for
      // example, mc going from 5 to 6 shows newlev and saves level + 1.
      if(this.missioncounter % 3 == 0)
      {
        this.newlev.SetActive(true);
        this.dt.level++;
        PlayerPrefs.SetInt("level", this.dt.level);
      }

      Debug.Log("win");
      // Setting iscomplit ends dispatch from Update for this instance.
      this.iscomplit = true;
      return true;
    }
    return false;
  }

  /// <summary>
  /// Applies a failure once, only at phase 1: it advances the phase, shows the failure panel and
  /// sets iscomplif, leaving coins and the mission count unchanged. It returns true only when it
  /// acted.
  /// </summary>
  public bool Lose()
  {
    if(this.a == 1)
    {
      this.a++;
      this.missionf.SetActive(true);
      Debug.Log("loose");
      this.iscomplif = true;
      return true;
    }

    return false;
  }

  /// <summary>
  /// Losing mission: it fails as soon as assmiss rises above 0 and wins only on a HomeMenu1 press
  /// while assmiss is still 0. The counter is read as an absolute value, with no baseline taken at
  /// setup.
  /// </summary>
  public void FilthyDaddy()
  {
    if(this.a == 0)
    {
      this.a++;
      // langbyte selects the text: 0 English, 1 Russian, 2 Spanish, 3 French, 4 Chinese.
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "Filthy Daddy: do not miss any butt, you, filthy one";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Грязный Батя: не пропусти ни одной попки, грязнуля";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "Papi asqueroso: no te pierdas ningún trasero, sucio";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "Salingue papa\u00A0: ne laisse pas passer aucune fesse, coquin";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "肮脏的爸爸: 不要错过任何屁股，肮脏的一个";
      }

      Debug.Log(this.missionexplain);
    }

    // The call inside the condition applies the result and returns true, which skips the body. If
    // it returns false, the phase is not 1, so the repeated call in the body also does nothing.
    if(this.dt.assmiss > 0 && !this.Lose())
    {
      this.Lose();
    }
      else 
    if(this.dt.assmiss == 0 && CrossPlatformInputManager.GetButtonDown("HomeMenu1") && !this.win())
    {
      this.win();
    }
  }

  /// <summary>
  /// Inverted check: one or more father misses wins at once, while pressing HomeMenu1 with none
  /// recorded loses.
  /// </summary>
  public void FathersDay()
  {
    if(this.a == 0)
    {
      this.a++;
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "Father's Day: die from father";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Святой отец: умри от папаши";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "Dia del padre: Muere del padre";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "Saint père: fais-toi tué par un papa";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "父亲节: 死于父亲";
      }
      Debug.Log(this.missionexplain);
    }

    if(this.dt.batyamiss >= 1 && !this.win())
    {
      this.win();
    }
      else 
    if(this.dt.batyamiss == 0 && CrossPlatformInputManager.GetButtonDown("HomeMenu1") && !this.Lose())
    {
      this.Lose();
    }
  }

  /// <summary>
  /// Same shape as FilthyDaddy but on castlemiss; here a is advanced after the text is built, which
  /// makes no difference because nothing in between reads it.
  /// </summary>
  public void Sandman()
  {
    if(this.a == 0)
    {
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "Sandman: do not miss any sandcastle";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Песочный человечек: не пропусти ни одного замка";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "El hombre de arena: no deje ningún castillo";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "L’homme-sable: ne laisse pas passer aucun château";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "漫沙：不要让任何城堡";
      }
      this.a++;
      Debug.Log(this.missionexplain);
    }

    if(this.dt.castlemiss > 0 && !this.Lose())
    {
      this.Lose();
    }
      else 
    if(this.dt.castlemiss == 0 && CrossPlatformInputManager.GetButtonDown("HomeMenu1") && !this.win())
    {
      this.win();
    }
  }

  /// <summary>
  /// Coin mission: it returns the coins gained since setup for any caller tracking progress, and
  /// calls win() on the first frame that gain reaches the target.
  /// </summary>
  public int Pirate()
  {
    if(this.a == 0)
    {
      this.startcoins = this.dt.coins;
      // Rejection sampling keeps only multiples of 10. Below level 10 the target is one of 50, 60
      // … 100; levels 10 to 19 give 100 to 150; level 20 and up give 200 to 300. Negative levels
      // fall into the first branch.
      if(this.dt.level < 10)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(50, 101);
        }
        while(this.rand%10 != 0);
      }

      else if(this.dt.level >= 10 && this.dt.level < 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(100, 151);
        }
        while(this.rand%10 != 0);
      }

      else if(this.dt.level >= 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(200, 301);
        }
        while(this.rand%10 != 0);
      }

      this.a++;
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "A pirate: collect " + this.rand + " coins";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Пират: собери " + this.rand + " монеток";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "Piratas: " + this.rand + " selecciones de artículos";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "Pirate: ramasse " + this.rand + " pièce";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "海盗：" + this.rand + "项选秀权";
      }
      Debug.Log(this.missionexplain);
    }

    if(this.dt.coins - this.startcoins >= this.rand && !this.win())
    {
      this.win();
    }
      else 
    if(this.dt.coins - this.startcoins < this.rand && CrossPlatformInputManager.GetButtonDown("HomeMenu1") && !this.Lose())
    {
      // An unmet target fails only when HomeMenu1 is pressed; until then the mission stays open
      // however long it takes.
      this.Lose();
    }

    // Can be negative if dt.coins falls below startcoins, and can exceed rand.
    return this.dt.coins - this.startcoins;
  }

  /// <summary>
  /// Distance mission on jumpmeters. Targets are multiples of 10: 50 to 90 below level 10, 100 to
  /// 150 for levels 10 to 19, and 200 to 300 from level 20. Unlike the other count missions, it
  /// takes no baseline.
  /// </summary>
  public int LongJumps()
  {
    if(this.a == 0)
    {
      if(this.dt.level < 10)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(50, 91);
        }
        while(this.rand%10 != 0);
      }

      else if(this.dt.level >= 10 && this.dt.level < 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(100, 151);
        }
        while(this.rand%10 != 0);
      }

      else if(this.dt.level >= 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(200, 301);
        }
        while(this.rand%10 != 0);
      }

      this.a++;
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "Olympic jumps: perform " + this.rand + " meters being in jump";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Прыжки на расстояние: проведи " + this.rand + " метров в полёте";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "Salto de longitud: " + this.rand + " metros pasa en vuelo";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "Sauts en longueur: passe " + this.rand + " mètres en vol";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "跳远深度：" + this.rand + "米通过在飞行я";
      }
      Debug.Log(this.missionexplain); 
    }

    // For a fractional value, Convert.ToInt32 rounds to the nearest integer with halves going to
    // the even neighbour, so 89.5 counts as 90 and meets a target of 90. The return value uses
    // Mathf.Round, which breaks ties the same way.
    if(Convert.ToInt32(this.dt.jumpmeters) >= this.rand && !this.win())
    {
      this.win();
    }
      else 
    if(Convert.ToInt32(this.dt.jumpmeters) < this.rand && CrossPlatformInputManager.GetButtonDown("HomeMenu1") && !this.Lose())
    {
      this.Lose();
    }

    return Convert.ToInt32(Mathf.Round(this.dt.jumpmeters));
  }

  /// <summary>
  /// Wins as soon as sharkmiss is positive; pressing HomeMenu1 while it is 0 or below loses.
  /// </summary>
  public void Jaws()
  {
    if(this.a == 0)
    {
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "Jaws: die from the shark";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Челюсти: умри от встречи с акулой";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "El Tiburón: Hazte asesinado por un tiburón";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "Les dents de la mer: fais-toi tué par un requin";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "颌骨：让自己被鲨鱼杀害";
      }
      this.a++;
      Debug.Log(this.missionexplain);
    }

    if(this.dt.sharkmiss > 0 && !this.win())
    {
      this.win();
    }
      else 
    if(this.dt.sharkmiss <= 0 && CrossPlatformInputManager.GetButtonDown("HomeMenu1") && !this.Lose()) 
    {
      this.Lose();
    }
  }

  /// <summary>
  /// Counts castles hit since setup. Targets are multiples of 5: 30 to 50 below level 10, 70 to 100
  /// for levels 10 to 19, and 100 to 120 from level 20.
  /// </summary>
  public int Football()
  {
    if(this.a == 0)
    {
      this.startcount = this.dt.castleshit;
      if(this.dt.level < 10)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(30, 51);
        }
        while(this.rand%5 != 0);
      }

      else if(this.dt.level >= 10 && this.dt.level < 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(70, 101);
        }
        while(this.rand%5 != 0);
      }

      else if(this.dt.level >= 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(100, 121);
        }
        while(this.rand%5 != 0);
      }

      this.a++;
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "Beach football: crash " + this.rand + " sand castles";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Пляжный футбол: разбей " + this.rand + " песчаных замков";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "Fútbol de playa: " + this.rand + " castillos de arena brisa";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "Foot de plage: brise " + this.rand + " châteaux de sable";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "沙滩足球：" + this.rand + "微风沙堡";
      }
      Debug.Log(this.missionexplain);
    }

    // For example, a baseline of 12 and a target of 35 win once castleshit reaches 47.
    if(this.dt.castleshit - this.startcount >= this.rand && !this.win())
    {
      this.win();
    }
      else 
    if(this.dt.castleshit - this.startcount < this.rand && CrossPlatformInputManager.GetButtonDown("HomeMenu1") && !this.Lose())
    {
      this.Lose();
    }

    return this.dt.castleshit - this.startcount;
  }

  /// <summary>
  /// Same pattern on asshit, with targets of 10 to 30, 30 to 50 and 50 to 70 in steps of 5 across
  /// the three level bands.
  /// </summary>
  public int Valleball()
  {
    if(this.a == 0)
    {
      this.startcount = this.dt.asshit;
      if(this.dt.level < 10)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(10, 31);
        }
        while(this.rand%5 != 0);
      }

      else if(this.dt.level >= 10 && this.dt.level < 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(30, 51);
        }
        while(this.rand%5 != 0);
      }

      else if(this.dt.level >= 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(50, 71);
        }
        while(this.rand%5 != 0);
      }

      this.a++;
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "Beach volleyball: slap " + this.rand + " butts";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Пляжный волейбол: шлёпни " + this.rand + " попок";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "Voleibol de Playa: " + this.rand + " trébol de la nalga";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "Volley de plage: fesse " + this.rand + " minette";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "沙滩排球：臀部" + this.rand + "三叶";
      }
      Debug.Log(this.missionexplain);
    }

    if(this.dt.asshit - this.startcount >= this.rand && !this.win())
    {
      this.win();
    }
      else 
    if(this.dt.asshit - this.startcount < this.rand && CrossPlatformInputManager.GetButtonDown("HomeMenu1") && !this.Lose())
    {
      this.Lose();
    }

    return this.dt.asshit- this.startcount;
  }

  /// <summary>
  /// Range(5, 15) excludes 15, so below level 10 only 5 or 10 pass the multiple-of-5 filter. Levels
  /// 10 to 19 give 15, 20 or 25, and level 20 and up give 30, 35 or 40.
  /// </summary>
  public int ChineseMarket()
  {
    if(this.a == 0)
    {
      this.startcount = this.dt.sharkhit;
      if(this.dt.level < 10)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(5, 15);
        }
        while(this.rand%5 != 0);
      }

      else if(this.dt.level >= 10 && this.dt.level < 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(15, 26);
        }
        while(this.rand%5 != 0);
      }

      else if(this.dt.level >= 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(30, 41);
        }
        while(this.rand%5 != 0);
      }

      this.a++;
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "Chinese market: hit " + this.rand + " sharks";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Работник рынка: оглуши " + this.rand + " акул";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "Mercado Trabajador: " + this.rand + " tiburones aturdidos";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "Ouvrier du marché: étourdis " + this.rand + " requins";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "工市场：" + this.rand + "目瞪口呆鲨鱼";
      }
      Debug.Log(this.missionexplain);
    }

    if(this.dt.sharkhit - this.startcount >= this.rand && !this.win())
    {
      this.win();
    }
      else 
    if(this.dt.sharkhit - this.startcount < this.rand && CrossPlatformInputManager.GetButtonDown("HomeMenu1") && !this.Lose())
    {
      this.Lose();
    }

    return this.dt.sharkhit - this.startcount;
  }

  /// <summary>
  /// The only mission decided without the button: a positive sharkmiss loses, and the player's
  /// Animator death flag with no shark miss wins. It depends on planim having been refreshed at the
  /// top of Update this frame.
  /// </summary>
  public void Serfer()
  {
    if(this.a == 0)
    {
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "Surfer: die like you want, but not from the shark";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Серфенгист: умри как хочешь, но не от акулы";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "surfista: Die por cualquier medio, excepto el tiburón";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "Surfeur: Meurs par n’importe quel moyen sauf le requin";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "冲浪板：以任何方式除了鲨鱼死";
      }
      this.a++;
      Debug.Log(this.missionexplain);
    }

    if(this.dt.sharkmiss > 0 && !this.Lose())
    {
      this.Lose();
    }
      else 
    if(this.dt.sharkmiss <= 0 && this.planim.GetBool("death") && !this.win())
    {
      this.win();
    }
  }

  /// <summary>
  /// Even-number filter on the father-hit count since setup. Range(1, 5) gives 1 to 4, so below
  /// level 10 the target is 2 or 4; Range(5, 7) leaves only 6 for levels 10 to 19; Range(7, 13)
  /// gives 8, 10 or 12 from level 20.
  /// </summary>
  public int Savage()
  {
    if(this.a == 0)
    {
      this.startcount = this.dt.batyahit;
      if(this.dt.level < 10)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(1, 5);
        }
        while(this.rand%2 != 0);
      }

      else if(this.dt.level >= 10 && this.dt.level < 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(5, 7);
        }
        while(this.rand%2 != 0);
      }

      else if(this.dt.level >= 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(7, 13);
        }
        while(this.rand%2 != 0);
      }
      this.a++;
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "Savage: beat " + this.rand + " fathers";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Разбойник: побей " + this.rand + " папаш";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "Bandolero: " + this.rand + " papás de ritmo";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "Brigand: bats " + this.rand + " papas";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "强盗：" + this.rand + "击败爸爸";
      }
      Debug.Log(this.missionexplain);
    }

    if(this.dt.batyahit - this.startcount >= this.rand && !this.win())
    {
      this.win();
    }
      else 
    if(this.dt.batyahit - this.startcount < this.rand && CrossPlatformInputManager.GetButtonDown("HomeMenu1") && !this.Lose())
    {
      this.Lose();
    }

    return this.dt.batyahit- this.startcount;
  }

  /// <summary>
  /// Running distance measured from meters at setup. Targets step by 50 below level 20 (500 to 700,
  /// then 1000 to 1500) and by 100 from level 20 (2000 to 3000).
  /// </summary>
  public int SauteRuisseau()
  {
    if(this.a == 0)
    {
      this.startcount = Convert.ToInt32(this.dt.meters);
      if(this.dt.level < 10)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(500, 701);
        }
        while(this.rand%50 != 0);
      }

      else if(this.dt.level >= 10 && this.dt.level < 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(1000, 1501);
        }
        while(this.rand%50 != 0);
      }

      else if(this.dt.level >= 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(2000, 3001);
        }
        while(this.rand%100 != 0);
      }
      this.a++;
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "bottle-washer: run " + this.rand + " meters";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Мальчик на побегушках: пробеги " + this.rand + " метров";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "recaderos: más de " + this.rand + " metros";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "Garçons de courses: cours " + this.rand + " mètres";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "差事男孩：超过" + this.rand + "米";
      }
      Debug.Log(this.missionexplain);
    }

    // For example, starting at 230 meters with a target of 550, the mission wins once meters
    // reaches 780.
    if(Convert.ToInt32(this.dt.meters) - this.startcount >= this.rand && !this.win())
    {
      this.win();
    }
      else 
    if(Convert.ToInt32(this.dt.meters) - this.startcount < this.rand && CrossPlatformInputManager.GetButtonDown("HomeMenu1") && !this.Lose())
    {
      this.Lose();
    }

    return Convert.ToInt32(Mathf.Round(this.dt.meters)) - this.startcount;
  }

  /// <summary>
  /// Every integer modulo 1 is 0, so each loop runs once and the target is the raw draw: 1 to 4
  /// below level 10, 5 or 6 for levels 10 to 19, and 7 to 10 from level 20.
  /// </summary>
  public int OldMansFate()
  {
    if(this.a == 0)
    {
      this.startcount = this.dt.pissing;
      if(this.dt.level < 10)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(1, 5);
        }
        while(this.rand%1 != 0);
      }

      else if(this.dt.level >= 10 && this.dt.level < 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(5, 7);
        }
        while(this.rand%1 != 0);
      }

      else if(this.dt.level >= 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(7, 11);
        }
        while(this.rand%1 != 0);
      }
      this.a++;
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "Old man's problems: piss " + this.rand + " times";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Стариковские проблемы: пописяй " + this.rand + " раз(а)";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "Problemas del viejo: Piss " + this.rand + " veces";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "Problèmes de vieux crabes: pisse " + this.rand + " fois ";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "老人的问题: 尿" + this.rand + "次";
      }
      Debug.Log(this.missionexplain);
    }

    if(this.dt.pissing - this.startcount >= this.rand && !this.win())
    {
      this.win();
    }
      else 
    if(this.dt.pissing - this.startcount < this.rand && CrossPlatformInputManager.GetButtonDown("HomeMenu1") && !this.Lose())
    {
      this.Lose();
    }

    return this.dt.pissing - this.startcount;
  }

  /// <summary>
  /// Takes pissing at setup as its baseline. Any increase loses at once, and pressing HomeMenu1
  /// wins only while the count still equals the baseline. If the counter drops below the baseline,
  /// neither branch fires.
  /// </summary>
  public void ShyOne()
  {
    if(this.a == 0)
    {
      this.startcount = this.dt.pissing;
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "Shy one: do not piss on public... pussy!";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Стесняшка: не писяй на людях... девчонка!";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "Tímido: No mear en público... dweeb";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "Gênée loulou: ne pisse pas dans les lieux fréquentés… fillasse\u00A0!";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "害羞的一个: 不要小便公开";
      }
      this.a++;
      Debug.Log(this.missionexplain);
    }

    if(this.dt.pissing > this.startcount && !this.Lose())
    {
      this.Lose();
    }
      else 
    if(this.dt.pissing == this.startcount && CrossPlatformInputManager.GetButtonDown("HomeMenu1") && !this.win())
    {
      this.win();
    }
  }

  /// <summary>
  /// Recliner-jump count since setup. Targets are 5 or 10 below level 10; 10, 15 or 20 for levels
  /// 10 to 19; and 25 or 30 from level 20.
  /// </summary>
  public int ManTrampoline()
  {
    if(this.a == 0)
    {
      this.startcount = this.dt.bedsjump;
      if(this.dt.level < 10)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(5, 11);
        }
        while(this.rand%5 != 0);
      }

      else if(this.dt.level >= 10 && this.dt.level < 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(10, 21);
        }
        while(this.rand%5 != 0);
      }

      else if(this.dt.level >= 20)
      {
        do
        {
          this.rand = UnityEngine.Random.Range(25, 31);
        }
        while(this.rand%5 != 0);
      }

      this.a++;
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "Man-trampoline: jump over " + this.rand + " recliners";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Широко шагая: перепрыгни " + this.rand + " шизлонгов";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "Trampolín hombre: Saltar sobre " + this.rand + " sillones reclinables";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "Ouvrant le compas: saute par-dessus " + this.rand + " transats";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "蹦床: 跳过" + this.rand + "个躺椅";
      }
      Debug.Log(this.missionexplain);
    }

    if(this.dt.bedsjump - this.startcount >= this.rand && !this.win())
    {
      this.win();
    }
      else 
    if(this.dt.bedsjump - this.startcount < this.rand && CrossPlatformInputManager.GetButtonDown("HomeMenu1") && !this.Lose())
    {
      this.Lose();
    }

    return this.dt.bedsjump - this.startcount;
  }

  /// <summary>
  /// A positive bedemiss loses at once; pressing HomeMenu1 with none recorded wins.
  /// </summary>
  public void Clumsy()
  {
    if(this.a == 0)
    {
      if(this.dt.langbyte == 0)
      {
        this.missionexplain = "Clumsy: die like you want, but not from hitting the recliner";
      }
      else 
      if(this.dt.langbyte == 1)
      {
        this.missionexplain = "Неуклюжий: умри как хочешь, но не от спотыкание об шезлонг";
      }
      else 
      if(this.dt.langbyte == 2)
      {
        this.missionexplain = "torpe: Morir como quieras, pero no de golpear el sillón reclinable";
      }
      else 
      if(this.dt.langbyte == 3)
      {
        this.missionexplain = "Brise-tout: meurs comme tu veux mais pas en se heurtant sur un transat";
      }
      else 
      if(this.dt.langbyte == 4)
      {
        this.missionexplain = "笨拙: 像你想要的，但不是从撞击躺椅";
      }
      this.a++;
      Debug.Log(this.missionexplain);
    }

    if(this.dt.bedemiss > 0 && !this.Lose())
    {
      this.Lose();
    }
      else 
    if(this.dt.bedemiss <= 0 && CrossPlatformInputManager.GetButtonDown("HomeMenu1") && !this.win()) 
    {
      this.win();
    }
  }

}
