/*
 * Handles a roadside stop trigger. Once the player is inside, a React press counts the event in
 * the shared data, adds health, sets the shared animator's Stopped flag and starts a countdown.
 * The effect spawns partway through the countdown, and when it runs out the state is restored.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class pissingBehave : MonoBehaviour 
{
	public bool plin;
	public float speed;
	NewBehaviourScript1 dt;
	public GameObject pisses;
	public bool washit;

	bool waspissed;

	Animator anim;

	public float timer = 6.5f;

	void Start () 
	{
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1> ();
		anim = GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator> ();
		plin = false;
		washit = false;
		waspissed = false;
	}

	void Update() 
	{
		if (plin == true) 
		{
			if (CrossPlatformInputManager.GetButtonDown ("React") && washit == false)
			{
				dt.pissing += 1;
				if (dt.issfx == 1)
				{
					dt.piss.PlayDelayed (1);
				}
				// The higher of current and saved speed is kept in temp_speed for the restore at
				// the end.
				if (dt.speed > dt.temp_speed) 
				{
					dt.temp_speed = dt.speed;
				}
				anim.SetTrigger ("run2");
				anim.SetBool ("pissing", true);
				dt.anim.SetBool ("Stopped", true);
				washit = true;
				// A player object named homeless gets 3 health in total instead of 1.
				if (anim.gameObject.name == "homeless") 
				{
					dt.health += 2;
				}
				dt.health += 1;
			}
			// waspissed limits the spawn to once per event; from 6.5 it fires about 2.5 s after
			// the press.
			if (timer < 4 && timer > 2 && waspissed == false) 
			{
				Instantiate (pisses, anim.gameObject.transform.position, anim.gameObject.transform.rotation);
				waspissed = true;
			}
		}

		if (washit == true && timer >= 0) 
		{
			timer -= Time.deltaTime;
		}
		else if (timer < 0)
		{
			dt.anim.SetBool ("Stopped", false);
			plin = false;
			washit = false;
			anim.SetBool ("pissing", false);
			waspissed = false;
			if (dt.anim.enabled == false) 
			{
				dt.speed = dt.temp_speed;
				timer = 5;
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag ("Player"))
		{
			plin = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		// Leaving the trigger during an event does not cancel it.
		if (other.CompareTag ("Player") && washit == false) 
		{
			plin = false;
		}
	}
}
