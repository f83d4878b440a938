/*
 * Fills a mission label once at start, like missions, but the flags form an else-if chain in a
 * fixed order: castlem, chickm, runm, jumpoverm, batyam, waterwalkm, sharkm. Only the first flag
 * set is evaluated. Reaching maxval appends donesign without touching dt.status, so this label can
 * be refreshed without changing status.
 */
using UnityEngine;
using UnityEngine.UI;

public class missions1 : MonoBehaviour {
	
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
	      // LoadResultsGlobal is called before any counter is read, so the comparisons below use
	      // whatever it leaves in dt.
	      dt.LoadResultsGlobal();
	///==========условия выполнения миссии по убийству замков=========
	if (castlem==true)
	{
		// These are the same three bands as in missions: [minval, maxval) shows " n / maxval" in
		// light, maxval or more appends donesign, and below minval applies dark. With castlem set,
		// the other flags are never checked.
		if ((dt.castleshit<maxval)&&(dt.castleshit>=minval))
		{
	txt.text = txt.text + " " + dt.castleshit.ToString() + " / " + maxval.ToString();
	txt.color = new Color(0.255f,0.255f,0.255f,1f);
		}
		else	if (dt.castleshit>=maxval)
		{
		txt.text = txt.text + donesign;
		}
		else 	if (dt.castleshit<minval)
		{
	txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
		}
		
	}
	else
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
		}
		else 	if (dt.asshit<minval)
		{
	txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
		}
		
	}
	else
		///==========условия выполнения миссии по бегу=========
	if (runm==true)
	{
		if ((dt.ameters<maxval)&&(dt.ameters>=minval))
		{
	txt.text = txt.text + " " + System.Convert.ToInt32(dt.ameters).ToString() + " / " + maxval.ToString();
	txt.color = new Color(0.255f,0.255f,0.255f,1f);
		}
		else	if (dt.ameters>=maxval)
		{
		txt.text = txt.text + donesign;
		// Logs the raw distance when the run mission is done.
		Debug.Log(dt.ameters);
		}
		
		else 	if (dt.ameters<minval)
		{
	txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
		}
		
	}
	else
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
		}
		else 	if (dt.bedsjump<minval)
		{
	txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
		}
		
	}
	else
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
		}
		else 	if (dt.batyahit<minval)
		{
	txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
		}
		
	}
	else
	///==========условия выполнения миссии по бегу по воде=========
	if (waterwalkm==true)
	{
		if ((dt.watermeters<maxval)&&(dt.watermeters>=minval))
		{
		
	// Water distance is printed with its own ToString and no integer conversion, unlike the run
	// counter above, so a fractional value appears as stored.
	txt.text = txt.text + " " + dt.watermeters.ToString() + " / " + maxval.ToString();
	txt.color = new Color(0.255f,0.255f,0.255f,1f);
		}
		else	if (dt.watermeters>=maxval)
		{
		txt.text = txt.text + donesign;
		}
		
		else 	if (dt.watermeters<minval)
		{
	txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
		}
		
	}
	else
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
		}
		
		else 	if (dt.sharkhit<minval)
		{
	txt.color = new Color(0.15f, 0.15f, 0.15f, 0.5f);
		}
		
	}

	
}
	
	/// <summary>
	/// Empty; the text stays fixed after Start.
	/// </summary>
	void Update () {
	
	
	
}
}
