using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Copies dt.speed into the Text every frame.
/// </summary>
public class newforspeed : MonoBehaviour {

	NewBehaviourScript1 dt;
	// Use this for initialization
	Text txt;
	void Start () {
	dt=GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
	txt=GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
	// Uses the default ToString formatting, so no number of decimals is fixed.
	txt.text=dt.speed.ToString();
	}
}
