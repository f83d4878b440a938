/*
 * Plays the shared punch clip when a "Father"-tagged collider enters this trigger while willwin is
 * set.
 */
using UnityEngine;

public class hoboaud : MonoBehaviour {
	NewBehaviourScript1 dt;

	void Start () {
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1> ();
	}

	void Update () {

	}
	void OnTriggerEnter(Collider other){
		if (other.CompareTag ("Father") && dt.willwin) {
			dt.aah.PlayOneShot (dt.punch);
		}
	}
}
