/*
 * Disables its own BoxCollider once at most one child remains; nothing here re-enables it.
 */
using UnityEngine;

public class lastconts : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		if (transform.childCount <= 1) {
			gameObject.GetComponent<BoxCollider> ().enabled = false;
		}
	}
}
