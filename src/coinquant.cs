using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the coin balance, rewritten from dt.coins every frame.
/// </summary>
public class coinquant : MonoBehaviour
{
    Text txt;
    NewBehaviourScript1 dt;
    // Start is called before the first frame update
    void Start()
    {
        txt = GetComponent<Text>();
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
    }

    // Update is called once per frame
    void Update()
    {
        txt.text = System.Convert.ToString(dt.coins);
    }
}
