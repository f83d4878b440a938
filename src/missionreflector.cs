/*
 * Builds a mission description label on a UI Text and keeps it current each frame. Start finds
 * three shared components by tag: one for language and level, one for boost flags, and one for the
 * mission text, index and completion flags. Start then shows the description and works out a
 * localized reward line once. While no shop or character menu is open, Update rebuilds the text
 * for the current mission index, adding a progress counter for some missions. While time is
 * stopped, Update also appends the reward and tints the label by completion state.
 */
using UnityEngine;
using UnityEngine.UI;

public class missionreflector : MonoBehaviour {
	
	Text txt;
	/// <summary>
	/// Supplies missionexplain, the mission index mch, the completion flags iscomplit and
	/// iscomplif, and the per-mission progress methods. It is read every frame, so it must stay
	/// alive as long as this label does.
	/// </summary>
	private datetime dat;
	/// <summary>
	/// Reward suffix, computed once in Start and appended in Update only while Time.timeScale is 0.
	/// It stays null when langbyte is outside 0–4 or a boost flag holds a value other than 0 or 1.
	/// Concatenating a null string adds nothing, so the label then shows no reward. Later changes
	/// to level or the boost flags are not reflected until Start runs again.
	/// </summary>
	string reward;
	
	//0.15f, 0.15f, 0.15f, 0.5f - dark
	//0.255f, 0.255f, 0.255f, 1f - light
	private NewBehaviourScript1 dt;       
	
	
	/// <summary>
	/// This field, shopmenu2 and charmenu must be assigned in the inspector. While any of the three
	/// is active, Update skips the whole refresh and the label keeps its last text and colour.
	/// </summary>
	public GameObject shopmenu1;
	public GameObject shopmenu2;
	public GameObject charmenu;
	private boostMenu bm;
	void Start () {
		 
	// Each tagged object must exist and carry the named component when Start runs. Otherwise
	// FindGameObjectWithTag returns null, the chained GetComponent call throws, and the rest of
	// Start, including txt and reward, never runs.
	bm=GameObject.FindGameObjectWithTag("shopdata").GetComponent<boostMenu>();	
	dt=GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
	txt = GetComponent<Text> ();
	
	
		dat = GameObject.FindGameObjectWithTag("menudata").GetComponent<datetime>();
		
		// Initial text, so the label is filled before the first Update. Update overwrites it each
		// frame unless a menu is open.
		txt.text = dat.missionexplain;
	
	
	
	
	
		// langbyte picks only the label word; the amount formula is the same in all five branches.
		if (dt.langbyte==0)
			{
			// The amount is level times a base, divided by 4. The base is 100 with no boost, 200
			// with isdcoins only, 300 with istricoins only, and 600 with both. For level 8 that
			// gives 200, 400, 600 and 1200; for level 3 with no boost, 300 / 4 = 75. The result is
			// a float written with its default ToString.
			if ((bm.isdcoins==0)&&(bm.istricoins==0))
				{
				reward="\nreward "+(dt.level*100f)/4f;
				}
			
			else if ((bm.isdcoins==1)&&(bm.istricoins==0))
				{
				reward="\nreward "+(dt.level*200f)/4f;
				}
			else if ((bm.isdcoins==0)&&(bm.istricoins==1))
				{
				reward="\nreward "+(dt.level*300f)/4f;
				}
			else if ((bm.isdcoins==1)&&(bm.istricoins==1))
				{
				// Both boosts together use base 600, not 200 + 300.
				reward="\nreward "+(dt.level*600f)/4f;
				}
				}
		else if (dt.langbyte==1)
				{
				if ((bm.isdcoins==0)&&(bm.istricoins==0))
				{
				reward="\nнаграда "+(dt.level*100f)/4f;
				}
			
					else if ((bm.isdcoins==1)&&(bm.istricoins==0))
					{
					reward="\nнаграда "+(dt.level*200f)/4f;
					}
				else if ((bm.isdcoins==0)&&(bm.istricoins==1))
					{
					reward="\nнаграда "+(dt.level*300f)/4f;
					}
				else if ((bm.isdcoins==1)&&(bm.istricoins==1))
					{
					reward="\nнаграда "+(dt.level*600f)/4f;
					}
					}
		else if (dt.langbyte==2)
			{
				if ((bm.isdcoins==0)&&(bm.istricoins==0))
				{
				reward="\nrecompensa "+(dt.level*100f)/4f;
				}
			
					else if ((bm.isdcoins==1)&&(bm.istricoins==0))
					{
					reward="\nrecompensa "+(dt.level*200f)/4f;
					}
				else if ((bm.isdcoins==0)&&(bm.istricoins==1))
					{
					reward="\nrecompensa "+(dt.level*300f)/4f;
					}
				else if ((bm.isdcoins==1)&&(bm.istricoins==1))
					{
					reward="\nrecompensa "+(dt.level*600f)/4f;
					}
					}
		else if (dt.langbyte==3)
			{
				if ((bm.isdcoins==0)&&(bm.istricoins==0))
				{
				reward="\nrécompense "+(dt.level*100f)/4f;
				}
			
					else if ((bm.isdcoins==1)&&(bm.istricoins==0))
					{
					reward="\nrécompense "+(dt.level*200f)/4f;
					}
				else if ((bm.isdcoins==0)&&(bm.istricoins==1))
					{
					reward="\nrécompense "+(dt.level*300f)/4f;
					}
				else if ((bm.isdcoins==1)&&(bm.istricoins==1))
					{
					reward="\nrécompense "+(dt.level*600f)/4f;
					}
					}
		else if (dt.langbyte==4)
			{
				if ((bm.isdcoins==0)&&(bm.istricoins==0))
		{
		reward="\n奖励 "+(dt.level*100f)/4f;
		}
	
			else if ((bm.isdcoins==1)&&(bm.istricoins==0))
			{
			reward="\n奖励 "+(dt.level*200f)/4f;
			}
		else if ((bm.isdcoins==0)&&(bm.istricoins==1))
			{
			reward="\n奖励 "+(dt.level*300f)/4f;
			}
		else if ((bm.isdcoins==1)&&(bm.istricoins==1))
			{
			reward="\n奖励 "+(dt.level*600f)/4f;
			}
				}
			
			}
	
	/// <summary>
	/// Rebuilds the label every frame from the datetime state, so any text set elsewhere on this
	/// Text is overwritten while no menu is open.
	/// </summary>
	void Update () {
	
	
	
	
	
	
		// Any open menu freezes the label; the refresh resumes on the first frame after all three
		// menus are inactive.
		if ((!charmenu.activeSelf)&&(!shopmenu1.activeSelf)&&(!shopmenu2.activeSelf))
	
	{
			// Only mission indexes 0–16 are handled. Any other value matches no case, so the text
			// and colour keep whatever they last held. The cases differ only in whether a progress
			// counter is appended; the pause and colour logic is the same in each.
			switch (dat.mch){
		
			
				case 0:
					
					// The text is rebuilt from missionexplain before the reward is added, so the
					// reward appears once instead of piling up over frames.
					txt.text = dat.missionexplain;
					// Only a time scale of exactly 0 counts as paused; any other value, even a
					// slowed one, hides the reward.
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					// Colour changes only while paused. Either completion flag dims the label to
					// the dark shade, and it returns to light only when both are false. While time
					// runs, the colour is left as last set, so a dimmed label stays dim after
					// unpausing.
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					break;						
		
				case 1:
				
					
					txt.text = dat.missionexplain;
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;
		
				case 2:

					// Shows live progress as description, " / " and the value returned by
					// dat.Pirate(). When paused, the reward line follows on a new line after the
					// counter.
					txt.text = dat.missionexplain + " / " + dat.Pirate().ToString() ;
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;
		
				case 3:

					
					txt.text = dat.missionexplain;
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;
		
				case 4:
				
					
					txt.text = dat.missionexplain;
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;
				
				case 5:
			
			
				
					// Progress here comes from dat.LongJumps(). Like the other counter cases, the
					// method is called on every frame this case is active and no menu is open.
					txt.text = dat.missionexplain + " / " + dat.LongJumps().ToString();
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;			
		
				case 6:
				
					txt.text = dat.missionexplain;
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;


				case 7:
					// Counter from dat.Football(), formatted the same way as the other progress
					// cases.
					txt.text = dat.missionexplain + " / " + dat.Football().ToString();
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;

				
				case 8:
					txt.text = dat.missionexplain + " / " + dat.Valleball().ToString();
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;

				case 9:
					txt.text = dat.missionexplain + " / " + dat.ChineseMarket().ToString();
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;

				case 10:
					
					txt.text = dat.missionexplain;
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;

				
				case 11:
					txt.text = dat.missionexplain + " / " + dat.Savage().ToString();
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;

							
				case 12:
					txt.text = dat.missionexplain + " / " + dat.SauteRuisseau().ToString();
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;

					
				case 13:
					txt.text = dat.missionexplain + " / " + dat.OldMansFate().ToString();
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;

			
				case 14:
					
					
					txt.text = dat.missionexplain;
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;
		
				case 15:
					
					txt.text = dat.missionexplain + " / " + dat.ManTrampoline().ToString();
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;

				case 16:
					// Case 16 shows the same Pirate() counter as case 2.
					txt.text = dat.missionexplain + " / " + dat.Pirate().ToString();
					if (Time.timeScale == 0f)
					{
					txt.text = txt.text + reward;
					}
					if ((Time.timeScale == 0f)&&(dat.iscomplit))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else
					if ((Time.timeScale == 0f)&&(dat.iscomplif))
					{
					txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
					}
					else if ((Time.timeScale == 0f)&&(!dat.iscomplit)&&(!dat.iscomplif))
					{
					txt.color = new Color(0.255f,0.255f,0.255f,1f);
					}
					
					break;
		
					
				
			}
			
		}
	
	}
}
