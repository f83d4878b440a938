/*
 * Plays the shared jump sound once each time the player enters this trigger, unless the shared
 * willwin flag is set.
 */
using UnityEngine;

public class asianaud : MonoBehaviour 
{
	NewBehaviourScript1 dt;
	void Start () 
	{
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1>();
	}

	void Update () 
	{
		
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag ("Player")) 
		{
			if(dt.willwin == false)
			{
				dt.aah.PlayOneShot (dt.asianjump);
			}
		}
	}
}
