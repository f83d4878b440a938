using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// The language menu: a press saves that language's flag as 1 and the others as 0, then reloads the
/// scene so every text is set again in the chosen language.
/// </summary>
public class language : MonoBehaviour
{
    private string[] langs = { "eng", "rus", "esp", "frs", "chs" };

    void Start()
    {

    }

    void Update()
    {
        foreach (string lang in langs)
        {
            if (CrossPlatformInputManager.GetButtonDown(lang))
            {
                foreach (string other in langs)
                {
                    PlayerPrefs.SetInt(other, other == lang ? 1 : 0);
                }
                SceneManager.LoadScene(0);
            }
        }
    }
}
