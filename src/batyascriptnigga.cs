/*
 * Keeps retrying each frame to find the component on the object tagged Datas, so it copes with
 * that object appearing after this one starts.
 */
using UnityEngine;

public class batyascriptnigga : MonoBehaviour 
{
	NewBehaviourScript1 dt;
	void Start () 
	{
		
	}

	void Update () 
	{
		if (dt == null) 
		{
			GameObject data = GameObject.FindGameObjectWithTag ("Datas");
			if (data != null) dt = data.GetComponent<NewBehaviourScript1> ();
		}
	}

	void OnTriggerEnter(Collider other)
	{
		
	}
}
