using UnityEngine;

public class chairscounter : MonoBehaviour
{
    NewBehaviourScript1 dt;
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        anim = GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Counts one jump when the tagged runner leaves this trigger while the player is not dead.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player1") &&  anim.GetBool("death") == false)
        {
            dt.bedsjump++;
            Debug.Log("jumpover");
        }
    }
}
