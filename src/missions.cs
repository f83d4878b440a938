/*
 * Fills a mission label's Text once at start with progress toward a target, read from the shared
 * data component after LoadResultsGlobal is called. Each boolean flag set in the inspector selects
 * one counter field and is checked on its own, so several set flags append several fragments. A
 * mission that has reached maxval also raises dt.status by a fixed amount, so status grows with
 * each finished mission label that starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class missions : MonoBehaviour {
	
	Text txt;
	public bool castlem;
	public bool chickm;
	public bool runm;
	public bool jumpoverm;
	public bool batyam;
	public bool waterwalkm;
	public bool sharkm;
	public int minval;
	public int maxval;
	
	//0.15f, 0.15f, 0.15f, 0.5f - dark
	//0.255f, 0.255f, 0.255f, 1f - light
	public string donesign;
	private NewBehaviourScript1 dt;       
	
	
	void Start () {
	
		
	
	txt = GetComponent<Text> ();
	dt=GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
	      dt.LoadResultsGlobal();
	///==========условия выполнения миссии по убийству замков=========
	if (castlem==true)
	{
		// A counter in [minval, maxval) appends " n / maxval" and uses the light shade; for
		// example, minval 0, maxval 10 and castleshit 4 append " 4 / 10". At or past maxval,
		// donesign is appended and the colour is left alone. Below minval, nothing is appended and
		// only the dark shade is applied.
		if ((dt.castleshit<maxval)&&(dt.castleshit>=minval))
		{
	txt.text = txt.text + " " + dt.castleshit.ToString() + " / " + maxval.ToString();
	txt.color = new Color(0.255f,0.255f,0.255f,1f);
		}
		else	if (dt.castleshit>=maxval)
		{
		txt.text = txt.text + donesign;
		// Added every time this Start runs with the mission done; nothing here caps or resets
		// status.
		dt.status=dt.status+0.1f;
		}
		else 	if (dt.castleshit<minval)
		{
	txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
		}
		
	}
		///==========условия выполнения миссии по убийству кур=========
	if (chickm==true)
	{
		if ((dt.asshit<maxval)&&(dt.asshit>=minval))
		{
	txt.text = txt.text + " " + dt.asshit.ToString() + " / " + maxval.ToString();
	txt.color = new Color(0.255f,0.255f,0.255f,1f);
		}
		else	if (dt.asshit>=maxval)
		{
		txt.text = txt.text + donesign;
		dt.status=dt.status+0.1f;
		}
		else 	if (dt.asshit<minval)
		{
	txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
		}
		
	}
		///==========условия выполнения миссии по бегу=========
	if (runm==true)
	{
		if ((dt.ameters<maxval)&&(dt.ameters>=minval))
		{
	// Convert.ToInt32 rounds the distance to the nearest integer, with ties going to even, so 12.6
	// shows as 13. The range test above still uses the unrounded value.
	txt.text = txt.text + " " + System.Convert.ToInt32(dt.ameters).ToString() + " / " + maxval.ToString();
	txt.color = new Color(0.255f,0.255f,0.255f,1f);
		}
		else	if (dt.ameters>=maxval)
		{
		txt.text = txt.text + donesign;
		// The run mission adds 0.4, four times the 0.1 the other missions add.
		dt.status=dt.status+0.4f;
		}
		
		else 	if (dt.ameters<minval)
		{
	txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
		}
		
	}
	///==========условия выполнения миссии по прыжкам в кровать=========
	if (jumpoverm==true)
	{
		if ((dt.bedsjump<maxval)&&(dt.bedsjump>=minval))
		{
	txt.text = txt.text + " " + dt.bedsjump.ToString() + " / " + maxval.ToString();
	txt.color = new Color(0.255f,0.255f,0.255f,1f);
		}
		else	if (dt.bedsjump>=maxval)
		{
		txt.text = txt.text + donesign;
		dt.status=dt.status+0.1f;
		}
		else 	if (dt.bedsjump<minval)
		{
	txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
		}
		
	}
	///==========условия выполнения миссии по убийству бати=========
	if (batyam==true)
	{
		if ((dt.batyahit<maxval)&&(dt.batyahit>=minval))
		{
	txt.text = txt.text + " " + dt.batyahit.ToString() + " / " + maxval.ToString();
	txt.color = new Color(0.255f,0.255f,0.255f,1f);
		}
		else	if (dt.batyahit>=maxval)
		{
		txt.text = txt.text + donesign;
		dt.status=dt.status+0.1f;
		}
		else 	if (dt.batyahit<minval)
		{
	txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
		}
		
	}
	///==========условия выполнения миссии по бегу по воде=========
	if (waterwalkm==true)
	{
		if ((dt.watermeters<maxval)&&(dt.watermeters>=minval))
		{
	txt.text = txt.text + " " + System.Convert.ToInt32(dt.watermeters).ToString() + " / " + maxval.ToString();
	txt.color = new Color(0.255f,0.255f,0.255f,1f);
		}
		else	if (dt.watermeters>=maxval)
		{
		txt.text = txt.text + donesign;
		dt.status=dt.status+0.1f;
		}
		
		else 	if (dt.watermeters<minval)
		{
	txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
		}
		
	}
	///==========условия выполнения миссии с акулой=========
	if (sharkm==true)
	{
		if ((dt.sharkhit<maxval)&&(dt.sharkhit>=minval))
		{
	txt.text = txt.text + " " + dt.sharkhit.ToString() + " / " + maxval.ToString();
	txt.color = new Color(0.255f,0.255f,0.255f,1f);
		}
		else	if (dt.sharkhit>=maxval)
		{
		txt.text = txt.text + donesign;
		dt.status=dt.status+0.1f;
		}
		
		else 	if (dt.sharkhit<minval)
		{
	txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
		}
		
	}

	
}
	
	/// <summary>
	/// Empty; the label is set only in Start, so later counter changes appear only after a restart.
	/// </summary>
	void Update () {
	
	
	
}
}
