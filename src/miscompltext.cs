/*
 * Sets the localized success message once at Start from langbyte. Values outside 0–4 keep whatever
 * text the component already had.
 */
using UnityEngine;
using UnityEngine.UI;

public class miscompltext : MonoBehaviour {
	Text txt;
	NewBehaviourScript1 dt;
	void Start () {
		txt = GetComponent<Text> ();
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1> ();
		switch (dt.langbyte) {
		case 0:
			txt.text = "mission accomplished";
			break;
		case 1:
			txt.text = "миссия выполнена";
			break;
		case 2:
			txt.text = "misión completada";
			break;
		case 3:
			txt.text = "mission accomplie";
			break;
		case 4:
			txt.text = "任务完成";
			break;
		default:
			break;
		}
	}

	void Update () {
	}
}
