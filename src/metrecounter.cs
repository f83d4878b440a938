/*
 * Shows the rounded distance each frame, so 123.6 reads "124 m". The text is half transparent
 * while god mode is on within the first 500 meters, and fully opaque otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class metrecounter : MonoBehaviour {

	public Text txt;
	NewBehaviourScript1 dt;
	boostMenu bm;
	// Use this for initialization
	void Start () {
		bm = GameObject.FindGameObjectWithTag ("shopdata").GetComponent<boostMenu> ();
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1> ();
	}

	// Update is called once per frame
	void Update () {
		if (dt.meters <= 500 && bm.isgodmode == 1) {
			txt.color = new Color (1f,1f,1f, 0.5f);
		} else {
			txt.color = new Color (1f,1f,1f, 1f);
		}
		txt.text = Mathf.Round (dt.meters).ToString() + " m";
	}
}
