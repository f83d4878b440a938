/*
 * Sets the localized failure message once at Start from langbyte. Values outside 0–4 keep whatever
 * text the component already had.
 */
using UnityEngine;
using UnityEngine.UI;

public class miscompltext1 : MonoBehaviour {
	Text txt;
	NewBehaviourScript1 dt;
	void Start () {
		txt = GetComponent<Text> ();
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1> ();
		switch (dt.langbyte) {
		case 0:
			txt.text = "mission failed";
			break;
		case 1:
			txt.text = "миссия провалена";
			break;
		case 2:
			txt.text = "misión fallida";
			break;
		case 3:
			txt.text = "mission échouée";
			break;
		case 4:
			txt.text = "任务失败";
			break;
		default:
			break;
		}
	}

	void Update () {
	}
}
