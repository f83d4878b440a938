/*
 * Spawns one of three ship prefabs at point on start and parents it to this object.
 */
using UnityEngine;

public class randsapwnship : MonoBehaviour
{
	public GameObject ship0;
	public GameObject ship1;
	public GameObject ship2;
	public int rand;

	public Transform point;

	void Start () 
	{
		// The integer upper bound is exclusive, so rand is 0, 1 or 2, each equally likely.
		rand = Random.Range(0, 3);

		if (rand == 0)
		{
			GameObject ships = Instantiate (ship0, point.position, point.rotation);
			ships.transform.parent = gameObject.transform;
		}

		if (rand == 1)
		{
			GameObject ships = Instantiate (ship1, point.position, point.rotation);
			ships.transform.parent = gameObject.transform;
		}

		if (rand == 2)
		{
			GameObject ships = Instantiate (ship2, point.position, point.rotation);
			ships.transform.parent = gameObject.transform;
		}
	}
	
	void Update () 
	{
		
	}
}
