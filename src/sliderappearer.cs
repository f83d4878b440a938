/*
 * Shows the objects me and me1 exactly while the shared lasthit flag is true, and hides them at
 * start and whenever it is false.
 */
using UnityEngine;

public class sliderappearer : MonoBehaviour 
{
	public GameObject me;
	public GameObject me1;
	NewBehaviourScript1 dt;
	Animator anim;

	void Start ()
	{
		me.SetActive (false);
		me1.SetActive (false);
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1>();
		}

	void Update () 
	{
		if (dt.lasthit == true) 
		{
			me.SetActive (true);
			me1.SetActive (true);
		} 
		else if (dt.lasthit == false) 
		{
			me.SetActive (false);
			me1.SetActive (false);
		}
	}
}
