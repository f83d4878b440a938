/*
 * Makes an obstacle appear once when the player comes within 9 units, and lets the player hit it
 * with React while inside its trigger, once per visit.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class sharkBehave : MonoBehaviour 
{
	public AudioClip hitteds;

	public GameObject s1;
	public GameObject s2;

	NewBehaviourScript1 dt;

	Animator anim;

	bool PleayhIn;
	byte counter;
	byte secounter;

	void Start () 
	{
		anim = GetComponent<Animator> ();
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1> ();
	}
	
	void Update()
	{
		// counter is only ever incremented in this class, so the appear animation and sound happen
		// once per instance.
		if (Vector3.Distance(transform.position, GameObject.FindGameObjectWithTag("Player").transform.position) <= 9 && counter == 0)
		{
			anim.SetTrigger ("Appear");
			if (dt.issfx == 1)
			{
				dt.klaz.Play ();
			}
			counter += 1;
		}

		if (CrossPlatformInputManager.GetButtonDown ("React") && PleayhIn == true && secounter == 0) 
		{
			anim.SetTrigger ("Hitted");
			dt.sharkhit++;
			// The integer upper bound 2 is excluded, so s1 and s2 each spawn half the time.
			int temp = Random.Range (0, 2);
			if (temp == 0) 
			{
				Instantiate(s1, gameObject.transform.position, gameObject.transform.rotation);
			} 
			else if (temp == 1) 
			{
				Instantiate (s2, gameObject.transform.position, gameObject.transform.rotation);
			}
			if (dt.issfx == 1) 
			{
				dt.klaz.PlayOneShot (hitteds);
			}
			secounter += 1;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag ("Player")) 
		{
			PleayhIn = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.CompareTag ("Player"))
		{
			PleayhIn = false;
			// Clearing secounter on exit lets the next entry allow another hit.
			secounter = 0;
		}
	}
}
