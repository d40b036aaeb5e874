/*
 * Shows the end-of-wave panel through OnGUI while final is true, with a free-coin button, a "Next
 * Wave" button and the gold total, sized by screen-width band. timesTriedToShowInterstitial acts
 * as a small state counter shared with the ad callbacks: 0 means the offer is available, 1 asks
 * Update to show a rewarded video, and any value of 1 or more runs a 60-second cooldown that
 * returns it to 0. Start sets up the ad SDK and registers this object for rewarded-video
 * callbacks, and the banner is hidden every frame.
 */
using UnityEngine;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class finalStage : MonoBehaviour, IRewardedVideoAdListener {

	public Font font;

	public Texture button;

	public Texture bg;

	public bool final;

	private GameObject pinfoplayer;

	private int timesTriedToShowInterstitial;

	public float temporecarga;

	private string btnFreeCoin;

	private int wdt;
	private int height;
	private int lx;
	private int ly;
	private int lwdt;
	private int lh;
	private int llx;
	private int lly;

	private int wnx;
	private int hnx;
	private int nlx;
	private int nly;
	private int lwnx;
	private int lhnx;
	private int lnlx;
	private int lnly;

	private int tw;
	private int th;
	private int tlx;
	private int tly;
	private int ltw;
	private int lth;


	void Start () {

		// Cooldown length in seconds, used again when the countdown expires.
		temporecarga = 60;

		string AppKey = "YOUR_APPODEAL_APP_KEY";
		Appodeal.initialize(AppKey, 135);

		// Registers this component so the onRewardedVideo methods below receive SDK events.
		Appodeal.setRewardedVideoCallbacks(this);

		HideBanner();
	}

	void Update () {

		pinfoplayer = GameObject.FindWithTag ("posplayer");

		// A count of 0 shows the offer. Any positive count shows the rounded seconds left, for
		// example 42.6 becomes "43 sec for more".
		if (timesTriedToShowInterstitial == 0) {

			btnFreeCoin = "Free 100 Coin";
		}else if (timesTriedToShowInterstitial > 0) {
			btnFreeCoin = Mathf.Round (temporecarga) +  " sec for more";
		}

		// Shown on every frame the count is exactly 1 and a video is loaded.
		// onRewardedVideoFinished moves the count to 2, which stops it repeating.
		if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO) && timesTriedToShowInterstitial == 1) {
			
			Appodeal.show(Appodeal.REWARDED_VIDEO);


		}


		// The countdown runs for any count of 1 or more. Reaching 0 restores the offer and rearms
		// the 60 seconds.
		if (timesTriedToShowInterstitial >= 1) {
			temporecarga -= 1 * Time.deltaTime;

			if (temporecarga <= 0) {

				timesTriedToShowInterstitial = 0;
				temporecarga = 60;
			}
		}



		HideBanner();
			
	}


	void OnGUI () {

		if (final) {
			
			GUIStyle style = new GUIStyle ();
			style.normal.textColor = Color.white;
			style.font = font;
			GUI.depth = 3;
			GUI.color = new Color (0.85f, 0.7f, 0.7f, 1f);

			// Width bands are 1100 and up, 900–1099, 700–899 and 280–699. Other widths set
			// nothing, and fields keep earlier values or 0. tw, th, tlx, tly, ltw and lth are set
			// only in some bands and persist.
			if (Screen.width >= 1100) {

				style.fontSize = 70;

				GUI.DrawTexture (new Rect ((Screen.width / 2) - 235, (Screen.height / 2) - 255, 505, 610), bg);

				wdt = 370;
				height = 100;
				lx = 175;
				ly = 185;
				lwdt = 140;
				lh = 180;
				llx = 100;
				lly = 100;

				wnx = 160;
				hnx = 200;
				nlx = 340;
				nly = 100;
				lwnx = 125;
				lhnx = 200;
				lnlx = 100;
				lnly = 100;



			}else if (Screen.width >= 900 && Screen.width < 1100) {

				style.fontSize = 70;

				GUI.DrawTexture (new Rect ((Screen.width / 2) - 220, (Screen.height / 2) - 270, 455, 560), bg);

				wdt = 370;
				height = 100;
				lx = 175;
				ly = 185;
				lwdt = 140;
				lh = 180;
				llx = 100;
				lly = 100;

				wnx = 160;
				hnx = 160;
				nlx = 340;
				nly = 100;
				lwnx = 125;
				lhnx = 160;
				lnlx = 100;
				lnly = 100;





			}else if (Screen.width < 900 && Screen.width >= 700) {

				style.fontSize = 50;

				GUI.DrawTexture (new Rect ((Screen.width / 2) - 160, (Screen.height / 2) - 200, 355, 460), bg);

				wdt = 300;
				height = 70;
				lx = 145;
				ly = 125;
				lwdt = 100;
				lh = 120;
				llx = 50;
				lly = 40;

				wnx = 130;
				hnx = 140;
				nlx = 280;
				nly = 70;
				lwnx = 85;
				lhnx = 140;
				lnlx = 100;
				lnly = 100;

				tw = 50;
				lth = -20;









			}else if (Screen.width < 700 && Screen.width >= 280) {

				style.fontSize = 30;

				GUI.DrawTexture (new Rect ((Screen.width / 2) - 100, (Screen.height / 2) - 120, 225, 260), bg);

				wdt = 170;
				height = 50;
				lx = 75;
				ly = 95;
				lwdt = 55;
				lh = 90;
				llx = 50;
				lly = 50;

				wnx = 65;
				hnx = 50;
				nlx = 150;
				nly = 50;
				lwnx = 45;
				lhnx = 53;
				lnlx = 50;
				lnly = 50;

				tw = 90;
				th = 10;
				tlx = 50;
				tly = 70;

				ltw = 15;
				lth = 30;

			}

			GUI.color = new Color (1, 1, 1, 1f);
			// Both buttons are placed relative to screen centre with the band values set above.
			// The click is taken on MouseUp inside the rect, which also greys the button while
			// hovered.
			Rect r1 = new Rect ((Screen.width / 2) - (lx), (Screen.height / 2) - ly, wdt, height);

			if (r1.Contains (Event.current.mousePosition)) {
				GUI.color = new Color (0.5f, 0.5f, 0.5f, 1f);

				if (Event.current.type == EventType.MouseUp) {
					//Chamar a função desejada abaixo
					ShowRewarded ();
			
				}
			}

			GUI.DrawTexture (r1, button);

			GUI.color = new Color (1, 1, 1, 1f);
			GUI.Label (new Rect ((Screen.width / 2) - (lwdt), (Screen.height / 2) - (lh), llx, lly), btnFreeCoin, style);



			GUI.color = new Color (1, 1, 1, 1f);
			// Next Wave closes the panel and resets the spawner's nextlevel and tempo. "spawn" is
			// preferred over "spawn2". At nivel 25 the saved level drops back to 1.
			Rect r2 = new Rect ((Screen.width / 2) - (wnx), (Screen.height / 2) + (hnx), nlx, nly);

			if (r2.Contains (Event.current.mousePosition)) {
				GUI.color = new Color (0.5f, 0.5f, 0.5f, 1f);
				if (Event.current.type == EventType.MouseUp) {
					final = false;
					if (GameObject.Find ("spawn")) {
						
						GameObject.Find ("spawn").GetComponent<spawn> ().nextlevel = false;
						GameObject.Find ("spawn").GetComponent<spawn> ().tempo = 0;

						if (GameObject.Find ("spawn").GetComponent<spawn> ().nivel == 25) {
							pinfoplayer.GetComponent<pinfo> ().level = 1;
							PlayerPrefs.SetInt ("level", pinfoplayer.GetComponent<pinfo> ().level);
						}
					} else if (GameObject.Find ("spawn2")) {

						GameObject.Find ("spawn2").GetComponent<spawn2> ().nextlevel = false;
						GameObject.Find ("spawn2").GetComponent<spawn2> ().tempo = 0;

						if (GameObject.Find ("spawn2").GetComponent<spawn2> ().nivel == 25) {
							pinfoplayer.GetComponent<pinfo> ().level = 1;
							PlayerPrefs.SetInt ("level", pinfoplayer.GetComponent<pinfo> ().level);
						}

					}
				}
			}

			GUI.DrawTexture (r2, button);

			GUI.color = new Color (1, 1, 1, 1f);
			GUI.Label (new Rect ((Screen.width / 2) - (lwnx), (Screen.height / 2) + (lhnx), lnlx, lnly), "Next Wave", style);

			// tw, th, ltw and lth shift these labels per band. tlx shrinks their size, for example
			// 100 - 50 gives 50 by 50.
			GUI.Label (new Rect ((Screen.width / 2) - (145) + (tw), (Screen.height / 2) - (40) + (th), 100 - tlx, 100 - tlx), "Total Gold:", style);
			GUI.Label (new Rect ((Screen.width / 2) - (15) + (ltw), (Screen.height / 2) + (40) - (lth), 100 - tlx, 100 - tlx), pinfoplayer.GetComponent<pinfo>().gold.ToString(), style);

			// Each GUI pass while the panel is open replaces the in-memory gold with the saved
			// "gold" pref.
			pinfoplayer.GetComponent<pinfo>().gold = PlayerPrefs.GetInt ("gold");

		}

	}

	public void ShowBanner()
	{
		// The banner is shown at the top only if one has already loaded. Otherwise the call does
		// nothing.
		if (Appodeal.isLoaded(Appodeal.BANNER)) //If banner is loaded
		{
			Appodeal.show(Appodeal.BANNER_TOP); //Show banner on top of the screen
		}



	}

	public void HideBanner()
	{
		Appodeal.hide(Appodeal.BANNER);
	}

	public void ShowInterstitial()
	{

		// Every call counts up. At 5 or more with an interstitial loaded it shows the ad and sets
		// the count to 1, which also triggers the rewarded video in Update and starts the
		// cooldown.
		timesTriedToShowInterstitial += 1; 

		if (Appodeal.isLoaded(Appodeal.INTERSTITIAL) && timesTriedToShowInterstitial >= 5 )//If interstitial is loaded and showing was tried at least 5 times
		{
			Appodeal.show(Appodeal.INTERSTITIAL); //Show interstitial
			timesTriedToShowInterstitial = 1; 
		}
	}

	public void ShowRewarded()
	{
		
		// Only sets the state. Update does the actual show once a rewarded video is loaded.
		timesTriedToShowInterstitial = 1; 
		
	}

	//Rewarded video callback methods
	public void onRewardedVideoLoaded()
	{
		print("Video loaded");
	}
	public void onRewardedVideoFailedToLoad()
	{
		print("Video failed");
	}
	public void onRewardedVideoShown()     
	{ 
		print("Video shown");
	}
	public void onRewardedVideoClosed(bool finished)
	{   
		print("Video closed");

	}
	public void onRewardedVideoFinished(int amount, string name)
	{
		// Assigns 100 coins rather than adding them, then bumps the count past 1 so Update does
		// not show the video again while the cooldown runs.
		manager.Instance.Coins = 100;

		timesTriedToShowInterstitial += 1; 
		//Reward player...
	}

}
