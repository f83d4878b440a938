using UnityEngine;

/// <summary>
/// Plays the punch sound when a Father-tagged collider enters this trigger, but only while willwin
/// is set.
/// </summary>
public class serferaud : MonoBehaviour
{
    private NewBehaviourScript1 dt;
    // Start is called before the first frame update
    void Start()
    {
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Father") && dt.willwin)
        {
            dt.aah.PlayOneShot(dt.guybpunch);
        }
    }
}
