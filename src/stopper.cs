/*
 * Sets the speed of the moving component on the same object every frame: speed while the shared
 * animator's Stopped bool is true, speed0 otherwise.
 */
using UnityEngine;

public class stopper : MonoBehaviour 
{
	moving mv;
	NewBehaviourScript1 dt;
	public float speed;
	public float speed0;
	void Start ()
	{
		mv = GetComponent<moving> ();
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1>();
	}

	void Update () 
	{
		if (dt.anim.GetBool("Stopped") == true)
		{
			mv.speed = speed;
		}
		else 
		{
			mv.speed = speed0;
		}
	}
}
