using UnityEngine;

public class lifetime : MonoBehaviour {
	/// <summary>
	/// Seconds left before this object destroys itself; at zero or below it goes on the first
	/// frame.
	/// </summary>
	public float timel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timel -= Time.deltaTime;
		if (timel <= 0)
			Destroy (gameObject);
	}
}
