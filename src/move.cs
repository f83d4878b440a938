/*
 * Drives the runner's Rigidbody along its right axis at the shared speed, raising speed and music
 * pitch each time the shared counter reaches 1.
 */
using UnityEngine;

public class move : MonoBehaviour 
{
	public NewBehaviourScript1 spd;

	AudioSource ausor;

	public Rigidbody a;

	void Start () 
	{
		ausor = GameObject.Find ("maintheme0").GetComponent<AudioSource> ();
	}

	void Update () 
	{

		// Example: a speed of 4.8 steps to 5.34, after which each step adds 0.2; from 10 up, speed
		// and counter are left alone.
		if (spd.counter >= 1 && spd.speed < 5) {
			spd.speed += 0.54f;
			spd.counter = 0;
			if (ausor.pitch <= 1.2f) 
			{
				ausor.pitch += 0.007f;
			}
		} 
		else if (spd.counter >= 1 && spd.speed >= 5 && spd.speed < 10) {
			spd.speed += 0.2f;
			spd.counter = 0;
			if (ausor.pitch <= 1.2f) 
			{
				ausor.pitch += 0.0035f;
			}
		}
		a.velocity = transform.right * spd.speed;
	}
}
