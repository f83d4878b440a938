/*
 * Sets the Rigidbody's velocity along this object's right axis at speed, every frame.
 */
using UnityEngine;

public class moving : MonoBehaviour 
{
	public Rigidbody rb;
	public float speed;

	void Start ()
	{
	
	}

	void Update () 
	{
		rb.velocity = transform.right * speed;
	}
}
