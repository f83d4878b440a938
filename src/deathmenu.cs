/*
 * Runs the death menu and revive flow each frame. It opens the menu when the player's Animator
 * "death" flag is set and handles restart, leaderboard, achievements and home input. Revives come
 * from rewarded ads: Unity Ads first, with AppLovin as the fallback. After two rewards, or after
 * an ad failure, a revive costs 300 coins instead. Pressing "Nice" clears the death and starts a
 * 3.5 second countdown that holds boostMenu.isgodmode at 1. Counter b tracks rewards and failures,
 * and counter a counts home presses.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using GooglePlayGames;
using UnityEngine.Advertisements;

public class deathmenu : MonoBehaviour {
	public GameObject warn;
	public Sprite newsprite;
	private AudioSource ausor;
	public AudioClip err;
	/// <summary>
	/// Counts home presses: the first reports the mission result, the second saves, resets boosts
	/// and reloads.
	/// </summary>
	private byte a;
	public Sprite homesprite1;
	public Image homb;
	public GameObject timerdigit;
	/// <summary>
	/// Set by the "Nice" revive and cleared when the god-mode countdown runs out.
	/// </summary>
	private bool wasdead;
	public GameObject paubutt;
	/// <summary>
	/// Because timer is decremented before display, RoundToInt shows 3, 2, 1, then 0 for the last
	/// half second.
	/// </summary>
	float timer = 3.5f;
	datetime dat;
	public GameObject dmenu;
	private Animator anim;
	public GameObject vbutton;
	public GameObject resbutton;
	public GameObject homebutton;
	public GameObject nice;
	NewBehaviourScript1 dt;
	boostMenu bm;

	/// <summary>
	/// Reaches 2 after two rewarded revives or at once on an ad failure, switching the revive to
	/// the coin price.
	/// </summary>
	private byte b;

	private string achiev1, achiev2, achiev3, achiev4, achiev5, achiev6, achiev7, achiev8, achiev9, achiev10;
	private string leaderscore = "YOUR_LEADERBOARD_ID";

	void Start () {
		bm = GameObject.FindGameObjectWithTag ("shopdata").GetComponent<boostMenu> ();
		warn.SetActive (false);
		b = 0;
		ausor = GameObject.Find ("ahN").GetComponent<AudioSource> ();
		timerdigit.SetActive (false);
		vbutton.SetActive (true);
		resbutton.SetActive (true);
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1> ();
		dat = GameObject.FindGameObjectWithTag ("menudata").GetComponent<datetime> ();
		AppLovin.InitializeSdk ();
		AppLovin.LoadRewardedInterstitial ();


		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		GooglePlayGames.PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate ((bool success) => {
			if (success) {  
				// the call was successful  
				print("hello");
			} else {  
				// the call wasn't successful  
				print("nohello");
			} 
		});  
	}

	void Update () {
		// God mode is reasserted every frame while the countdown runs.
		if (wasdead && timer > 0) {
			timer -= Time.deltaTime;
			timerdigit.SetActive (true);
			timerdigit.GetComponent<Text>().text = Convert.ToString(Mathf.RoundToInt(timer));
			GameObject.FindGameObjectWithTag ("shopdata").GetComponent<boostMenu> ().isgodmode = 1;
		}
		else if (wasdead && timer <= 0) {
			// On expiry god mode is cleared and the timer is reset so the next revive gets a full
			// countdown.
			GameObject.FindGameObjectWithTag ("shopdata").GetComponent<boostMenu> ().isgodmode = 0;
			timerdigit.SetActive (false);
			timer = 3.5f;
			wasdead = false;
		}
		// A death shows the death menu.
		if (GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator> ().GetBool ("death")) {
			dmenu.SetActive (true);
		}
		// Runs once per opening, because hiding the pause button makes the condition false; the
		// tap areas are renamed so they stop sending Jump and React.
		if (dmenu.activeSelf && paubutt.activeSelf) {
			GameObject.Find ("TapSpace").GetComponent<ButtonHandler> ().Name = "non";
			GameObject.Find ("TapSpacePunch").GetComponent<ButtonHandler> ().Name = "non";
			paubutt.SetActive (false);
		}
		// Scene 0 loads only when SaveResultsGlobal reports success.
		if (CrossPlatformInputManager.GetButtonDown ("restartS")) {
			PlayerPrefs.SetInt ("restart", 1);
			dt.SaveResultsGlobal ();
			if (PlayerPrefs.GetInt ("restart") == 1 && dt.SaveResultsGlobal ()) {
				SceneManager.LoadScene (0);
			}
		}
		if (CrossPlatformInputManager.GetButtonDown ("restart")) {
			PlayerPrefs.SetInt ("restart", 1);
			if (PlayerPrefs.GetInt ("restart") == 1) {
				SceneManager.LoadScene (0);
			}
		}

		if (CrossPlatformInputManager.GetButtonDown ("LeaderBar")) {
			Social.ShowLeaderboardUI ();
		}
		if (CrossPlatformInputManager.GetButtonDown ("AchievBar")) {
			Social.ShowAchievementsUI ();
		}
		if (CrossPlatformInputManager.GetButtonDown ("HomeMenu1")) {
			// The leaderboard callback ignores the outcome.
			Social.ReportScore (Convert.ToInt64 (dt.record), leaderscore, (bool success) => {  
				if (success) {  
				} else {  
				}  
			});  
			// Keeps record as the larger of the stored record and this run's distance.
			if (dt.record < dt.meters) {
				dt.record = dt.meters;
			}
			homb.sprite = homesprite1;
			dt.SaveResultsGlobal ();
			a++;
			if (a == 1) {
				// Only one of the two flags may be set: iscomplit alone calls win, iscomplif alone
				// calls Lose, and any other combination does nothing.
				if (dat.iscomplit && !dat.iscomplif)
					dat.win ();
				else if (dat.iscomplif && !dat.iscomplit)
					dat.Lose ();
			} else if (a == 2) {
				// Boost keys are cleared only after a successful save; "sd" is kept while isspeedd
				// is nonzero, and the reload waits for "dg" to be 0.
				if (dt.SaveResultsGlobal ()) {
					if (bm.isspeedd == 0)
						PlayerPrefs.SetInt ("sd", 0);
					PlayerPrefs.SetInt ("dc", 0);
					PlayerPrefs.SetInt ("tc", 0);
					PlayerPrefs.SetInt ("sr", 0);
					PlayerPrefs.SetInt ("pw", 0);
					PlayerPrefs.SetInt ("gd", 0);
					if (PlayerPrefs.GetInt ("dg") == 0)
						SceneManager.LoadScene (0);
				}
			}
		}

		if (CrossPlatformInputManager.GetButtonDown ("LifeVideo")) {
			// At b 0 or 1 a rewarded ad is tried; from b 2 onward the revive is bought.
			if (b == 0) {
				ShowRewardedAd ();
			} else if (b == 1) {
				ShowRewardedAd ();
			} else if (b == 2) {
				// With 300 coins or more the price is deducted and the "Nice" button replaces the
				// menu buttons; otherwise only the error sound plays.
				if (dt.coins >= 300) {
					dt.coins -= 300;
					nice.SetActive (true);
					vbutton.SetActive (false);
					resbutton.SetActive (false);
					homebutton.SetActive (false);
				} else ausor.PlayOneShot (err);
			}

		}
		// The sprite comparison keeps the image from being reassigned every frame once b is 2 or
		// more.
		if (b >= 2 && vbutton.GetComponent<Image> ().sprite != newsprite) {
			vbutton.GetComponent<Image> ().sprite = newsprite;
		}

		// Revive: restores the tap button names, the pause button and the menu buttons, clears the
		// death flag and sets health to 1.
		if (CrossPlatformInputManager.GetButtonDown ("Nice")) {
			wasdead = true;
			GameObject.Find ("TapSpace").GetComponent<ButtonHandler> ().Name = "Jump";
			GameObject.Find ("TapSpacePunch").GetComponent<ButtonHandler> ().Name = "React";
			paubutt.SetActive (true);
			vbutton.SetActive (true);
			resbutton.SetActive (true);
			homebutton.SetActive (true);
			nice.SetActive (false);
			GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator> ().SetBool ("death", false);
			dt.anim.SetBool ("Stopped", false);
			dt.health = 1;
			if (!GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator> ().GetBool ("death")) {
				dmenu.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Matches by substring, so any event text containing a key triggers its branch; ShowRewardedAd
	/// also calls this directly with these keys.
	/// </summary>
	private void onAppLovinEventReceived(string ev)
	{
		if (ev.Contains("LOADEDREWARDED"))
		{
			nice.SetActive (true);
			vbutton.SetActive (false);
			resbutton.SetActive (false);
			homebutton.SetActive (false);
			b++;
		}
		else if(ev.Contains("LOADREWARDEDFAILED")){
			b = 2;
			ausor.PlayOneShot (err);
			warn.SetActive (true);
		} else if (ev.Contains ("HIDDENREWARDED")) {
			AppLovin.LoadRewardedInterstitial ();
			AppLovin.ShowRewardedInterstitial ();
		}
	}

	/// <summary>
	/// Prefers the Unity Ads "rewardedVideo" placement; the AppLovin path grants the reward
	/// immediately on show, and if neither is ready it is treated as a failure, setting b to 2.
	/// </summary>
	public void ShowRewardedAd ()
	{
		if (Advertisement.IsReady ("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		} else {
			if (AppLovin.IsIncentInterstitialReady ()) {
				AppLovin.ShowRewardedInterstitial ();
				onAppLovinEventReceived("LOADEDREWARDED");
			} else if(!AppLovin.IsIncentInterstitialReady ())
			{
				onAppLovinEventReceived("LOADREWARDEDFAILED");
			}
			Debug.Log(String.Format("Ads not ready for placement '{0}'", "rewardedVideo"));
		}
	}

	/// <summary>
	/// Finished grants a revive and raises b; Skipped grants nothing and leaves b as is; Failed
	/// plays the error, shows the warning and sets b to 2.
	/// </summary>
	private void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			nice.SetActive (true);
			vbutton.SetActive (false);
			resbutton.SetActive (false);
			homebutton.SetActive (false);
			b++;

			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			ausor.PlayOneShot (err);
			warn.SetActive (true);
			b = 2;
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}


}
