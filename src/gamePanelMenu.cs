/*
 * Runs an in-game stage. On start it enables the car chosen in the menu, places all three cars at
 * the chosen stage's fixed spot and leaves only that stage's checkpoint object active. It then
 * initialises several ad networks and shows a top-left banner. The public methods pause, resume,
 * restart, goToMainMenu and next swap the game and pause panels, set Time.timeScale, and
 * reposition or remove that banner. Choices arrive through Menu_Manager's static fields, and
 * results leave through static fields here and on CP_col_player, since statics outlive the scene
 * loads these methods trigger.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class gamePanelMenu : MonoBehaviour {

	public GameObject YellowCar;
	public GameObject blueDaala;
	public GameObject jeep;

	Vector3 temppos;

	/// <summary>
	/// There is one object per stage, numbered 1 to 15 to match Menu_Manager.CheckStage. Start
	/// leaves exactly one of them active, or none when CheckStage is outside that range.
	/// </summary>
	public GameObject CpStage1;
	public GameObject CpStage2;
	public GameObject CpStage3;
	public GameObject CpStage4;
	public GameObject CpStage5;
	public GameObject CpStage6;
	public GameObject CpStage7;
	public GameObject CpStage8;
	public GameObject CpStage9;
	public GameObject CpStage10;
	public GameObject CpStage11;
	public GameObject CpStage12;
	public GameObject CpStage13;
	public GameObject CpStage14;
	public GameObject CpStage15;

	public GameObject GamePanel;
	public GameObject pausePanel;
	public GameObject loading__panel;

	/// <summary>
	/// Set to 1 by resume and never cleared here. Because it is static, the value persists across
	/// scene loads.
	/// </summary>
	public static int CheckResume;
	/// <summary>
	/// Set to 1 by next just before scene index 1 is loaded. It is static, so it survives that
	/// load, and nothing here resets it.
	/// </summary>
	public static int nxt = 0;
    
	// Use this for initialization
	void Start() {
		
		// Car choice: 0 enables the jeep, 1 YellowCar and 2 blueDaala. Any other value leaves the
		// three cars in whatever active state the scene saved.
		if (Menu_Manager.trigger_car_selection == 0) {
			jeep.SetActive(true);
			YellowCar.SetActive(false);
			blueDaala.SetActive(false);
		} else if (Menu_Manager.trigger_car_selection == 1) {
			YellowCar.SetActive(true);
			jeep.SetActive(false);
			blueDaala.SetActive(false);
		} else if (Menu_Manager.trigger_car_selection == 2) {
			blueDaala.SetActive(true);
			jeep.SetActive(false);
			YellowCar.SetActive(false);
		}

		// Every checkpoint object is switched off first, so the branch below can enable a single
		// one.
		CpStage1.SetActive(false);
		CpStage2.SetActive(false);
		CpStage3.SetActive(false);
		CpStage4.SetActive(false);
		CpStage5.SetActive(false);
		CpStage6.SetActive(false);
		CpStage7.SetActive(false);
		CpStage8.SetActive(false);
		CpStage9.SetActive(false);
		CpStage10.SetActive(false);
		CpStage11.SetActive(false);
		CpStage12.SetActive(false);
		CpStage13.SetActive(false);
		CpStage14.SetActive(false);
		CpStage15.SetActive(false);


		// Each stage branch enables its checkpoint and moves all three cars, active or not, to the
		// same position and yaw, so the chosen car starts there whichever it is. Yaws above 360
		// wrap around: 402.6 gives the same heading as 42.6 degrees.
		if (Menu_Manager.CheckStage == 1) {
			CpStage1.SetActive(true);

			// All three components of the copied position are overwritten next, so the cars end at
			// the literal coordinates no matter where this object sits.
			temppos = transform.position;
			temppos.x = -659.3f;
			temppos.y = 23.7f;
			temppos.z = -535.5f;
			YellowCar.transform.position=temppos;
			YellowCar.transform.eulerAngles=new Vector3(0 , 402.6f , 0);

			blueDaala.transform.position=temppos;
			blueDaala.transform.eulerAngles=new Vector3(0 , 402.6f , 0);

			jeep.transform.position=temppos;
			jeep.transform.eulerAngles=new Vector3(0 , 402.6f , 0);
		} else if (Menu_Manager.CheckStage == 2) {
			CpStage2.SetActive(true);
			temppos = transform.position;
			temppos.x = -618.0f;
			temppos.y = 23.14f;
			temppos.z = -493.7f;
			YellowCar.transform.position=temppos;
			YellowCar.transform.eulerAngles=new Vector3(0 , 451.484f , 0);

			blueDaala.transform.position=temppos;
			blueDaala.transform.eulerAngles=new Vector3(0 , 451.484f , 0);

			jeep.transform.position=temppos;
			jeep.transform.eulerAngles=new Vector3(0 , 451.484f , 0);
		} else if (Menu_Manager.CheckStage == 3) {
			CpStage3.SetActive(true);
			temppos = transform.position;
			temppos.x = 131.31f;
			temppos.y = 53.14f;
			temppos.z = -510.1f;
			YellowCar.transform.position=temppos;
			YellowCar.transform.eulerAngles=new Vector3(0 , 371.61f , 0);

			blueDaala.transform.position=temppos;
			blueDaala.transform.eulerAngles=new Vector3(0 , 371.61f , 0);

			jeep.transform.position=temppos;
			jeep.transform.eulerAngles=new Vector3(0 , 371.61f , 0);
		} else if (Menu_Manager.CheckStage == 4) {
			CpStage4.SetActive(true);
			temppos = transform.position;
			temppos.x = -626.5f;
			temppos.y = 23.47f;
			temppos.z = -637.7f;
			YellowCar.transform.position=temppos;
			YellowCar.transform.eulerAngles=new Vector3(0 , 453.27f , 0);

			blueDaala.transform.position=temppos;
			blueDaala.transform.eulerAngles=new Vector3(0 , 453.27f , 0);

			jeep.transform.position=temppos;
			jeep.transform.eulerAngles=new Vector3(0 , 453.27f , 0);
		} else if (Menu_Manager.CheckStage == 5) {
			CpStage5.SetActive(true);
			temppos = transform.position;
			temppos.x = -298.2f;
			temppos.y = 52.42f;
			temppos.z = -1082.6f;
			YellowCar.transform.position=temppos;
			YellowCar.transform.eulerAngles=new Vector3(0 , 434.66f , 0);

			blueDaala.transform.position=temppos;
			blueDaala.transform.eulerAngles=new Vector3(0 , 434.66f , 0);

			jeep.transform.position=temppos;
			jeep.transform.eulerAngles=new Vector3(0 , 434.66f , 0);
		} else if (Menu_Manager.CheckStage == 6) {
			CpStage6.SetActive(true);
			temppos = transform.position;
			temppos.x = 534.7f;
			temppos.y = 47.65f;
			temppos.z = 28.0f;
			YellowCar.transform.position=temppos;
			YellowCar.transform.eulerAngles=new Vector3(0 , 389.22f , 0);

			blueDaala.transform.position=temppos;
			blueDaala.transform.eulerAngles=new Vector3(0 , 389.22f , 0);

			jeep.transform.position=temppos;
			jeep.transform.eulerAngles=new Vector3(0 , 389.22f , 0);
		} else if (Menu_Manager.CheckStage == 7) {
			CpStage7.SetActive(true);
			temppos = transform.position;
			temppos.x = -750.5f;
			temppos.y = 23.4f;
			temppos.z = -145.73f;
			YellowCar.transform.position=temppos;
			YellowCar.transform.eulerAngles=new Vector3(0 , 43.41f , 0);

			blueDaala.transform.position=temppos;
			blueDaala.transform.eulerAngles=new Vector3(0 , 43.41f , 0);

			jeep.transform.position=temppos;
			jeep.transform.eulerAngles=new Vector3(0 , 43.41f , 0);
		} else if (Menu_Manager.CheckStage == 8) {
			CpStage8.SetActive(true);
			temppos = transform.position;
			temppos.x = 322.01f;
			temppos.y = 47.2f;
			temppos.z = -182.53f;
			YellowCar.transform.position=temppos;
			YellowCar.transform.eulerAngles=new Vector3(0 , 286.08f , 0);

			blueDaala.transform.position=temppos;
			blueDaala.transform.eulerAngles=new Vector3(0 , 286.08f , 0);

			jeep.transform.position=temppos;
			jeep.transform.eulerAngles=new Vector3(0 , 286.08f , 0);
		} else if (Menu_Manager.CheckStage == 9) {
			CpStage9.SetActive(true);
			temppos = transform.position;
			temppos.x = -852.75f;
			temppos.y = 22.99f;
			temppos.z = 227.33f;
			YellowCar.transform.position=temppos;
			YellowCar.transform.eulerAngles=new Vector3(0 , 163.85f , 0);

			blueDaala.transform.position=temppos;
			blueDaala.transform.eulerAngles=new Vector3(0 , 163.85f , 0);

			jeep.transform.position=temppos;
			jeep.transform.eulerAngles=new Vector3(0 , 163.85f , 0);
		} else if (Menu_Manager.CheckStage == 10) {
			CpStage10.SetActive(true);
			temppos = transform.position;
			temppos.x = -974.63f;
			temppos.y = 48.56f;
			temppos.z = 400.50f;
			YellowCar.transform.position=temppos;
			YellowCar.transform.eulerAngles=new Vector3(0 , 333.49f , 0);

			blueDaala.transform.position=temppos;
			blueDaala.transform.eulerAngles=new Vector3(0 , 333.49f , 0);

			jeep.transform.position=temppos;
			jeep.transform.eulerAngles=new Vector3(0 , 333.49f , 0);
		} else if (Menu_Manager.CheckStage == 11) {
			CpStage11.SetActive(true);
			temppos = transform.position;
			temppos.x = -1035.8f;
			temppos.y = 49.40f;
			temppos.z = 324.67f;
			YellowCar.transform.position=temppos;
			YellowCar.transform.eulerAngles=new Vector3(0 , 210.93f , 0);

			blueDaala.transform.position=temppos;
			blueDaala.transform.eulerAngles=new Vector3(0 , 210.93f , 0);

			jeep.transform.position=temppos;
			jeep.transform.eulerAngles=new Vector3(0 , 210.93f , 0);
		} else if (Menu_Manager.CheckStage == 12) {
			CpStage12.SetActive(true);
			temppos = transform.position;
			temppos.x = 148.83f;
			temppos.y = 48.50f;
			temppos.z = -9.39f;
			YellowCar.transform.position=temppos;
			YellowCar.transform.eulerAngles=new Vector3(0 , 275.39f , 0);

			blueDaala.transform.position=temppos;
			blueDaala.transform.eulerAngles=new Vector3(0 , 275.39f , 0);

			jeep.transform.position=temppos;
			jeep.transform.eulerAngles=new Vector3(0 , 275.39f , 0);
		} else if (Menu_Manager.CheckStage == 13) {
			CpStage13.SetActive(true);
			temppos = transform.position;
			temppos.x = 372.49f;
			temppos.y = 116.18f;
			temppos.z = 1208.0f;
			YellowCar.transform.position=temppos;
			YellowCar.transform.eulerAngles=new Vector3(0 , 275.39f , 0);

			blueDaala.transform.position=temppos;
			blueDaala.transform.eulerAngles=new Vector3(0 , 275.39f , 0);

			jeep.transform.position=temppos;
			jeep.transform.eulerAngles=new Vector3(0 , 275.39f , 0);
		} else if (Menu_Manager.CheckStage == 14) {
			CpStage14.SetActive(true);
			temppos = transform.position;
			temppos.x = 448.25f;
			temppos.y = 38.72f;
			temppos.z = -1090.69f;
			YellowCar.transform.position=temppos;
			YellowCar.transform.eulerAngles=new Vector3(0 , 393.34f , 0);

			blueDaala.transform.position=temppos;
			blueDaala.transform.eulerAngles=new Vector3(0 , 393.34f , 0);

			jeep.transform.position=temppos;
			jeep.transform.eulerAngles=new Vector3(0 , 393.34f , 0);
		} else if (Menu_Manager.CheckStage == 15) {
			CpStage15.SetActive(true);
			temppos = transform.position;
			temppos.x = -309.6f;
			temppos.y = 19.96f;
			temppos.z = -500.0f;
			YellowCar.transform.position=temppos;
			YellowCar.transform.eulerAngles=new Vector3(0 , 449.43f , 0);

			blueDaala.transform.position=temppos;
			blueDaala.transform.eulerAngles=new Vector3(0 , 449.43f , 0);

			jeep.transform.position=temppos;
			jeep.transform.eulerAngles=new Vector3(0 , 449.43f , 0);
		}

		// This ad setup runs every time the scene starts. Each network is initialised and an
		// interstitial or video is fetched, so that fpc has something to show later.
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");

		Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZVideoAd.fetch ();
		Heyzap.HZInterstitialAd.fetch ();


		AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();

		admob.Admob.Instance ().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID" , "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		admob.Admob.Instance ().loadInterstitial ();

		// The banner is registered under the name defaultBanner, and later calls remove or
		// reposition it by that same name.
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0 , "defaultBanner");
	}

	/// <summary>
	/// Time is slowed rather than stopped. At 0.0001, a 60 fps frame advances scaled time by about
	/// 0.0000017 s, so physics and anything driven by Time.deltaTime effectively freezes.
	/// </summary>
	public void pause (){
		Time.timeScale = 0.0001f;
		pausePanel.SetActive (true);
		GamePanel.SetActive (false);
		// Runs after the panels swap. It replaces the top banner with a bottom-right medium
		// rectangle and tries to show one full-screen ad.
		fpc ();

	}

	/// <summary>
	/// Undoes pause: restores normal time, swaps the panels back and returns the banner to its
	/// standard size at the top left.
	/// </summary>
	public void resume(){
		CheckResume = 1;
		Time.timeScale = 1;
		GamePanel.SetActive (true);
		pausePanel.SetActive (false);
		admob.Admob.Instance().removeNativeBanner("defaultNativeBanner");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0 , "defaultBanner");
		// Resets the static flag on CP_col_player to 0. Resume and restart both do this, while
		// goToMainMenu and next do not.
		CP_col_player.trigger = 0;
	}

	public void restart(){
		// The coroutine shows the loading panel and loads scene index 2 after one second.
		// Time.timeScale is set back to 1 in this same call because WaitForSeconds counts scaled
		// time. Called from the pause panel with the scale still at 0.0001, the wait would last
		// about 10000 real seconds.
		StartCoroutine (loadingPanelView2 ());
		Time.timeScale = 1;
		admob.Admob.Instance().removeNativeBanner("defaultNativeBanner");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0 , "defaultBanner");
		CP_col_player.trigger = 0;
	}

	/// <summary>
	/// Loads build index 1 and removes the banner entirely. The statements after the load call
	/// still run, and they matter: Time.timeScale is global and survives scene loads. The car
	/// choice is reset to 0, so Start picks the jeep unless the menu sets another value.
	/// </summary>
	public void goToMainMenu(){
		Application.LoadLevel (1);
		Time.timeScale = 1;
		admob.Admob.Instance ().removeBanner ("defaultBanner");
		Menu_Manager.trigger_car_selection = 0;
	}

	/// <summary>
	/// Works like goToMainMenu, but it keeps the car choice and raises nxt instead.
	/// </summary>
	public void next(){
		Application.LoadLevel (1);
		nxt = 1;
		Time.timeScale = 1;
		admob.Admob.Instance().removeBanner("defaultBanner");
	}

	/// <summary>
	/// The panel is switched on before the one-second wait and is never switched off, so it stays
	/// visible until build index 2 replaces the scene.
	/// </summary>
	IEnumerator loadingPanelView2(){
		loading__panel.SetActive (true);
		yield return new WaitForSeconds (1);
		Application.LoadLevel (2);
	}

	/// <summary>
	/// Tries ad sources in a fixed order and shows at most one: Unity Ads when ready, else a
	/// preloaded AppLovin interstitial, else a Heyzap interstitial, else a Heyzap video. If none is
	/// ready, only the banner changes.
	/// </summary>
	public void fpc(){
		admob.Admob.Instance().removeNativeBanner("defaultNativeBanner");
		// Reuses the defaultBanner name, so resume and restart can put it back at banner size in
		// the top-left corner.
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0 , "defaultBanner");
		if(Advertisement.IsReady()){
			Advertisement.Show();
		}else if(AppLovin.IsPreloadedInterstitialVideo()){
			AppLovin.ShowInterstitial();
			// AppLovin is preloaded again right after showing, so a later call can find an
			// interstitial. The Heyzap ads are fetched only in Start.
			AppLovin.PreloadInterstitial();
		}else if(Heyzap.HZInterstitialAd.isAvailable()){
			Heyzap.HZInterstitialAd.show();
		}else if (Heyzap.HZVideoAd.isAvailable()) {
			Heyzap.HZVideoAd.show ();
		}
	}
}
