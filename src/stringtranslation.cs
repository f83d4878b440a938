/*
 * Sets this Text once at start to one of five inspector strings chosen by langbyte in the Datas
 * component: 0 to 4 in the order eng, rus, esp, fra, chi. Any other value keeps the scene text.
 * Later language changes are not applied, because Update does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class stringtranslation : MonoBehaviour
{
    public string eng;
    public string rus;
    public string esp;
    public string fra;
    public string chi;
    private NewBehaviourScript1 dt;
    private Text txt;
    // Start is called before the first frame update
    void Start()
    {
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        txt = GetComponent<Text>();
        switch (dt.langbyte)
        {
            case 0:
                txt.text = eng;
                break;
            case 1:
                txt.text = rus;
                break;
            case 2:
                txt.text = esp;
                break;
            case 3:
                txt.text = fra;
                break;
            case 4:
                txt.text = chi;
                break;
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
