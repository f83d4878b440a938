/*
 * Holds a speed and counter behind plain property wrappers, adding 1 to speed each frame the
 * counter reaches 1 and then resetting it.
 */
using UnityEngine;

public class propertiesofgame : MonoBehaviour 
{
	public float speed;
	public int counter;

	public float Speed 
	{
		get 
		{
			return speed;
		}
		set 
		{
			speed = value;
		}
	}

	public int Counter
	{
		get
		{
			return counter;
		}
		set
		{
			counter = value;
		}
	}

	void Start () 
	{
		
	}

	void Update () 
	{
		if (counter >= 1)
		{
			speed += 1;
			counter = 0;
		}
	}
}
