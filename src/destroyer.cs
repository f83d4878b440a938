using UnityEngine;

public class destroyer : MonoBehaviour {
    public string tag0;
    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        // Destroys any object carrying the tag0 tag that enters this trigger.
        if(other.CompareTag(tag0))
        {
            Destroy(other.gameObject);
        }
    }
}
