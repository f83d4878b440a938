/*
 * Writes the level number and a localized word for "level" once at Start. A langbyte outside 0–4
 * leaves uroven null, so the label becomes the number and a trailing space, such as "5 ".
 */
using UnityEngine;
using UnityEngine.UI;

public class leveltext : MonoBehaviour {
	NewBehaviourScript1 dt;
	Text txt;
	string uroven;

	void Start () {
		txt = GetComponent<Text> ();
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1> ();
		switch (dt.langbyte) {
		case 0:
			uroven = "level";
			break;
		case 1:
			uroven = "уровень";
			break;
		case 2:
			uroven = "nivel";
			break;
		case 3:
			uroven = "degré";
			break;
		case 4:
			uroven = "等级";
			break;
		default:
			break;
		}
		txt.text = dt.level.ToString()+" "+uroven;
	}

	void Update () {
	}
}
