/*
 * Shows the character portrait and the language panel that match the saved settings, once, when
 * the object starts. The portrait comes from PlayerPrefs flags. The language comes from langbyte
 * on the component of the object tagged Datas, which must exist when Start runs. Update does
 * nothing.
 */
using UnityEngine;

public class onpers : MonoBehaviour
{
    public GameObject guypic;
    public GameObject hobopic;
    public GameObject polipic;
    public GameObject jesuspic;
    public GameObject russianwin;
    public GameObject engwin;
    public GameObject espwin;
    public GameObject franwin;
    public GameObject chinwin;
    private NewBehaviourScript1 dt;

    // Start is called before the first frame update
    void Start()
    {
        dt = GameObject.FindGameObjectWithTag("Datas").GetComponent<NewBehaviourScript1>();
        // The flags are checked in a fixed order (guy, hobo, police, jesus), so the first flag
        // equal to 1 wins. If none is 1, which includes keys that are absent and read as 0, the
        // guy portrait is shown. Only one portrait is switched on; the others keep their scene
        // state.
        if (PlayerPrefs.GetInt("isguy") == 1)
        {
            guypic.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("ishobo") == 1)
        {
            hobopic.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("ispolice") == 1)
        {
            polipic.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("isjesus") == 1)
        {
            jesuspic.SetActive(true);
        }
        else
        {
            guypic.SetActive(true);
        }
        // Each case turns on one language panel and turns off the other four, so exactly one is
        // visible. A langbyte outside 0 to 4 matches no case and leaves all five as they were in
        // the scene. Example: langbyte 3 shows franwin only.
        switch (dt.langbyte)
        {
            case 0:
                engwin.SetActive(true);
                russianwin.SetActive(false);
                espwin.SetActive(false);
                franwin.SetActive(false);
                chinwin.SetActive(false);
                break;
            case 1:
                engwin.SetActive(false);
                russianwin.SetActive(true);
                espwin.SetActive(false);
                franwin.SetActive(false);
                chinwin.SetActive(false);
                break;
            case 2:
                engwin.SetActive(false);
                russianwin.SetActive(false);
                espwin.SetActive(true);
                franwin.SetActive(false);
                chinwin.SetActive(false);
                break;
            case 3:
                engwin.SetActive(false);
                russianwin.SetActive(false);
                espwin.SetActive(false);
                franwin.SetActive(true);
                chinwin.SetActive(false);
                break;
            case 4:
                engwin.SetActive(false);
                russianwin.SetActive(false);
                espwin.SetActive(false);
                franwin.SetActive(false);
                chinwin.SetActive(true);
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
