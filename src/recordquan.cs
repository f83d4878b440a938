using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Appends the rounded record distance to the label's existing text, for example 123.6 becomes "124
/// m".
/// </summary>
public class recordquan : MonoBehaviour
{
    private NewBehaviourScript1 dt;
    Text txt;
    private byte a;
    // Start is called before the first frame update
    void Start()
    {
        txt = GetComponent<Text>();
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
    }

    // Update is called once per frame
    void Update()
    {
        // The guard makes the append happen once. Without it the text would grow every frame.
        if (a == 0)
        {
            txt.text = txt.text + System.Convert.ToString(Mathf.RoundToInt(dt.record)) + " m";
            a += 1;
        }

    }
}
