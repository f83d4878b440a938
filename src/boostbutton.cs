/*
 * Mirrors one shop item's state from the boost menu every frame. It shows sprite s and its text
 * while its key myww is the pending selection, shows sprite f when nothing is pending, and hides
 * the price once PlayerPrefs marks the item owned.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class boostbutton : MonoBehaviour 
{
	public Sprite f;
	public Sprite s;
	public Image img;
	public Text txt;
	public Text pricetxt;

	public string myww;

	boostMenu bm;

	void Start () 
	{
		bm = GameObject.FindGameObjectWithTag ("shopdata").GetComponent<boostMenu>();
	}

	// Update is called once per frame
	void Update ()
	{
		if (bm.counter == 0 && bm.workwith == "")
		{
			img.sprite = f;
			txt.gameObject.SetActive (false);
		}
		else if (bm.counter == 1 && bm.workwith == myww) 
		{
			img.sprite = s;
			txt.gameObject.SetActive (true);
		}

		// The reset button clears any pending selection on the boost menu.
		if (CrossPlatformInputManager.GetButtonDown ("resetbutt")) 
		{
			bm.counter = 0;
			bm.workwith = "";
		}

		if (PlayerPrefs.GetInt (myww) == 1 && pricetxt.gameObject) 
		{
			pricetxt.gameObject.SetActive (false);
		}
		else if (PlayerPrefs.GetInt (myww) == 0 && !pricetxt.gameObject)
		{
			pricetxt.gameObject.SetActive (true);
		}
	}
}
