using UnityEngine;

public class batyascriptnigga : MonoBehaviour 
{
	/// <summary>
	/// The data reference is fetched lazily in Update until it is found.
	/// </summary>
	NewBehaviourScript1 dt;
	void Start () 
	{
		
	}

	void Update () 
	{
		if (dt == null) 
		{
			dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1> ();
		}
	}

	void OnTriggerEnter(Collider other)
	{
		
	}
}
