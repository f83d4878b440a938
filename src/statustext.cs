/*
 * Every frame, writes the player's status rank into this Text in the language chosen by langbyte
 * in the Datas component. status is split into bands of width 1, and each band maps to one word
 * per language 0 to 4. Any other langbyte leaves the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class statustext : MonoBehaviour
{
    Text txt;
    private NewBehaviourScript1 dt;
    private byte a;
    private byte b;
    // Start is called before the first frame update
    void Start()
    {
        a = 0;
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        txt = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {

        // The lowest band is written only while the text still equals this exact literal, so it
        // replaces that starting text once. Status at or below 1 with any other text leaves the
        // text as it is.
        if (dt.status <= 1f && txt.text == "новичк")
        {
            switch (dt.langbyte)
            {
                case 0:
                    txt.text = "novice";
                    break;
                case 1:
                    txt.text = "новичок";
                    break;
                case 2:
                    txt.text = "principiante";
                    break;
                case 3:
                    txt.text = "débutant";
                    break;
                case 4:
                    txt.text = "初学者";
                    break;
            }
        }
        // Bands are open below and closed above: 1 < status <= 2 gives amateur, up to 3 gives
        // expert, and up to 4 gives professional. Example: status 2.0 shows amateur and 2.01 shows
        // expert. Status above 4 matches no band and keeps whatever text was last written.
        if (dt.status <= 2f && dt.status > 1f)
        {
            Debug.Log("hello");
            switch (dt.langbyte)
            {
                case 0:
                    txt.text = "amateur";
                    break;
                case 1:
                    txt.text = "любитель";
                    break;
                case 2:
                    txt.text = "aficionado";
                    break;
                case 3:
                    txt.text = "amateur";
                    break;
                case 4:
                    txt.text = "业务的情人";
                    break;
            }
        }
        if (dt.status <= 3f && dt.status > 2f)
        {
            switch (dt.langbyte)
            {
                case 0:
                    txt.text = "expert";
                    break;
                case 1:
                    txt.text = "бывалый";
                    break;
                case 2:
                    txt.text = "experto";
                    break;
                case 3:
                    txt.text = "habile";
                    break;
                case 4:
                    txt.text = "熟练";
                    break;
            }
        }
        if (dt.status <= 4f && dt.status > 3f)
        {
            switch (dt.langbyte)
            {
                case 0:
                    txt.text = "professional";
                    break;
                case 1:
                    txt.text = "профессионал";
                    break;
                case 2:
                    txt.text = "profesional";
                    break;
                case 3:
                    txt.text = "professionnel";
                    break;
                case 4:
                    txt.text = "专业的";
                    break;
            }
        }
    }
}
