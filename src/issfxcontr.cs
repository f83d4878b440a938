/*
 * Follows the sfx setting each frame: 0 mutes the source and 1 restores 0.9 volume. The volume
 * checks make each write happen only on a change.
 */
using UnityEngine;

public class issfxcontr : MonoBehaviour {
	AudioSource source;
	NewBehaviourScript1 dt;
	void Start () {
		source = GetComponent<AudioSource> ();
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1> ();
	
	}
	
	void Update () {
		if (dt.issfx == 0 && source.volume != 0f) {
			source.volume = 0f;
		} else if (dt.issfx == 1 && source.volume == 0f) {
			source.volume = 0.9f;
		}
	}
}
