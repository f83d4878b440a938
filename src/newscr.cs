using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows dt.status every frame. That value includes the bonuses that missions adds for finished
/// missions.
/// </summary>
public class newscr : MonoBehaviour {

	NewBehaviourScript1 dt;
	// Use this for initialization
	void Start () {
	
	dt=GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
		
		
	}
	
	// Update is called once per frame
	void Update () {
	// Looks up the Text component again every frame.
	gameObject.GetComponent<Text>().text = dt.status.ToString();
	}
}
