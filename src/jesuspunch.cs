/*
 * Moves a projectile along its local right at 1.5 times temp_speed, resetting velocity every
 * frame. It is destroyed after 2 seconds or when it touches a "Father"-tagged collider.
 */
using UnityEngine;

public class jesuspunch : MonoBehaviour {
	NewBehaviourScript1 dt;
	Rigidbody selfbody;
	float timer = 2f;

	void Start () {
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1> ();
		selfbody = GetComponent<Rigidbody> ();
	}

	void Update () {
		selfbody.velocity = transform.right * dt.temp_speed * 1.5f;
		timer -= Time.deltaTime;
		if (timer < 0) {
			Destroy (gameObject);
		}
	}
	void OnTriggerEnter(Collider other){
		if(other.CompareTag("Father"))
		Destroy (gameObject);
	}
}
