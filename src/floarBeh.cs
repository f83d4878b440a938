/*
 * Keeps a raised position a, 0.7 above the start, and the start position b. Mover and UnMover each
 * move a Time.deltaTime fraction of the remaining distance, so they must be called repeatedly.
 * Update enables ra once the position matches b within Vector3's equality tolerance.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class floarBeh : MonoBehaviour {
    public Vector3 a;
    public Vector3 b;
    int counter;
    public RigidbodyFirstPersonController ra;
    // Use this for initialization
    void Start () {
        a = new Vector3(transform.position.x, (transform.position.y+.7f), transform.position.z);
        b = new Vector3(transform.position.x, transform.position.y, transform.position.z);
    }
	
	// Update is called once per frame
	void Update () {
	if(transform.position == b)
        {
            ra.enabled = true;
        }
	}
    public void Mover()
    {
        transform.position = Vector3.Lerp(transform.position, a, Time.deltaTime);
    }
    public void UnMover()
    {
        transform.position = Vector3.Lerp(transform.position, b, Time.deltaTime);
    }
}
