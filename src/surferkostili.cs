using UnityEngine;

/// <summary>
/// Sinks the surfer after death.
/// </summary>
public class surferkostili : MonoBehaviour
{
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (anim.GetBool("death"))
        {
            Debug.Log("dead");
            // The move is 0.3 units per frame with no deltaTime, so the sinking speed depends on
            // the frame rate.
            transform.position = new Vector3(transform.position.x, transform.position.y-0.3f, transform.position.z);
        }
    }
}
