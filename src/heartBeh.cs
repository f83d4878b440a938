/*
 * Mirrors health into three heart icons, hiding heart first and heart2 last. Health 2 shows heart1
 * and heart2, and 0 or below hides all three. Values above 3 leave the icons as they were.
 */
using UnityEngine;

public class heartBeh : MonoBehaviour {
	public GameObject heart, heart1, heart2;
	NewBehaviourScript1 dt;

	void Start () {
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1> ();
	}

	void Update () {
		if (dt.health == 3) {
			heart.SetActive (true);
			heart1.SetActive (true);
			heart2.SetActive (true);
		} else if (dt.health == 2) {
			heart.SetActive (false);
			heart1.SetActive (true);
			heart2.SetActive (true);
		} else if (dt.health == 1) {
			heart.SetActive (false);
			heart1.SetActive (false);
			heart2.SetActive (true);
		} else if (dt.health <= 0) {
			heart.SetActive (false);
			heart1.SetActive (false);
			heart2.SetActive (false);
		}
	}
}
