/*
 * Sets up and controls a race scene. Start activates the car and stage chosen in the menu, read
 * from MenuManager's static CheckCarSelection and StageIndicator. Public handlers pause, resume,
 * restart or leave the race, navigating by build index, and the static NextStageChecker tells the
 * menu scene to open its stage list. Native ad banners are shown and removed by string names
 * shared with CarCollision and LoadingAds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour {

	//Stages
	public GameObject Stage1;
	public GameObject Stage2;
	public GameObject Stage3;
	public GameObject Stage4;
	public GameObject Stage5;
	public GameObject Stage6;
	public GameObject Stage7;
	public GameObject Stage8;
	public GameObject Stage9;
	public GameObject Stage10;
	public GameObject Stage11;
	public GameObject Stage12;
	public GameObject Stage13;
	public GameObject Stage14;
	public GameObject Stage15;

	//Cars
	public GameObject BlueCar;
	public GameObject WhiteCar;
	public GameObject YellowCar;
	public GameObject RedCar;
	public GameObject GreenCar;

	//Panels
	public GameObject GamePlayPanel;
	public GameObject PausePanel;

	/// <summary>
	/// NextStage sets this to 1; MenuManager.Start opens the stage panel when it sees 1 and then
	/// sets it back to 0.
	/// </summary>
	public static int NextStageChecker = 0;


	void Start () {
		// Removes the two banners that LoadingAds shows before the race.
		admob.Admob.Instance().removeNativeBanner("Native3");
		admob.Admob.Instance().removeNativeBanner("Native4");

		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80), admob.AdPosition.TOP_LEFT ,0,"ADMOB_NATIVE_UNIT_ID_1","Native1");
		UnityEngine.Advertisements.Advertisement.Initialize ("UNITY_ADS_GAME_ID");
		Heyzap.HeyzapAds.start ("HEYZAP_PUBLISHER_ID",Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZVideoAd.fetch ();
		Heyzap.HZInterstitialAd.fetch();
		AppLovin.SetSdkKey ("APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();
		admob.Admob.Instance().initAdmob("ADMOB_BANNER_UNIT_ID","ADMOB_INTERSTITIAL_UNIT_ID");
		admob.Admob.Instance().loadInterstitial();


		//For Hiding Cars
		BlueCar.SetActive(false);
		WhiteCar.SetActive(false);
		YellowCar.SetActive(false);
		RedCar.SetActive(false);
		// All cars are hidden first, so exactly one is shown below for codes 1 blue, 2 white, 3
		// yellow, 4 red and 5 green; any other code leaves none shown.
		GreenCar.SetActive (false);

		//Call Car Scene No Which User Want
		if (MenuManager.CheckCarSelection == 1) {
			BlueCar.SetActive (true);
		}
		if (MenuManager.CheckCarSelection == 2) {
			WhiteCar.SetActive (true);
		}
		if (MenuManager.CheckCarSelection == 3) {
			YellowCar.SetActive (true);
		}
		if (MenuManager.CheckCarSelection == 4) {
			RedCar.SetActive (true);
		}
		if (MenuManager.CheckCarSelection == 5) {
			GreenCar.SetActive (true);
		}


		//Make Pause Button Visible
		//Time Scale = Need To set one for action
		Time.timeScale = 1;
		// Time.timeScale is global and survives scene loads, so it is reset here in case the
		// previous scene left the slowed fail, finish or pause speed.
		GamePlayPanel.SetActive(true);
		PausePanel.SetActive (false);

		//For Making All Stage Inactive
		Stage1.SetActive (false);
		Stage2.SetActive (false);
		Stage3.SetActive (false);
		Stage4.SetActive (false);
		Stage5.SetActive (false);
		Stage6.SetActive (false);
		Stage7.SetActive (false);
		Stage8.SetActive (false);
		Stage9.SetActive (false);
		Stage10.SetActive (false);
		Stage11.SetActive (false);
		Stage12.SetActive (false);
		Stage13.SetActive (false);
		Stage14.SetActive (false);
		// With every stage off, only the one numbered StageIndicator is switched on; a value
		// outside 1 to 15 leaves no stage active.
		Stage15.SetActive (false);
		//Call Stage No Which User Want
		if (MenuManager.StageIndicator == 1) {
			Stage1.SetActive (true);
		}
		if (MenuManager.StageIndicator == 2) {
			Stage2.SetActive (true);
		}
		if (MenuManager.StageIndicator == 3) {
			Stage3.SetActive (true);
		}
		if (MenuManager.StageIndicator == 4) {
			Stage4.SetActive (true);
		}
		if (MenuManager.StageIndicator == 5) {
			Stage5.SetActive (true);
		}
		if (MenuManager.StageIndicator == 6) {
			Stage6.SetActive (true);
		}
		if (MenuManager.StageIndicator == 7) {
			Stage7.SetActive (true);
		}
		if (MenuManager.StageIndicator == 8) {
			Stage8.SetActive (true);
		}
		if (MenuManager.StageIndicator == 9) {
			Stage9.SetActive (true);
		}
		if (MenuManager.StageIndicator == 10) {
			Stage10.SetActive (true);
		}
		if (MenuManager.StageIndicator == 11) {
			Stage11.SetActive (true);
		}
		if (MenuManager.StageIndicator == 12) {
			Stage12.SetActive (true);
		}
		if (MenuManager.StageIndicator == 13) {
			Stage13.SetActive (true);
		}
		if (MenuManager.StageIndicator == 14) {
			Stage14.SetActive (true);
		}
		if (MenuManager.StageIndicator == 15) {
			Stage15.SetActive (true);
		}
	}


	/// <summary>
	/// Shows the two native banners that Resume and Restart remove, then tries Unity Ads, AppLovin
	/// and Heyzap in that order. Finally it slows the game to 2% speed rather than stopping it.
	/// </summary>
	public void Puase(){
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250), admob.AdPosition.BOTTOM_LEFT ,0,"ADMOB_NATIVE_UNIT_ID_3","Native3");
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80), admob.AdPosition.TOP_RIGHT ,0,"ADMOB_NATIVE_UNIT_ID_2","Native2");
		if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
			UnityEngine.Advertisements.Advertisement.Show ();
		}
		else if (AppLovin.IsPreloadedInterstitialVideo ()) {
			AppLovin.ShowInterstitial ();								
			AppLovin.PreloadInterstitial ();
		} 
		else if (Heyzap.HZInterstitialAd.isAvailable ()) {
			Heyzap.HZInterstitialAd.show();
		} 
		else if (Heyzap.HZVideoAd.isAvailable ()) {
			Heyzap.HZVideoAd.show();
		} 
		GamePlayPanel.SetActive(false);
		PausePanel.SetActive (true);
		Time.timeScale = 0.02f;
	}
	/// <summary>
	/// Undoes Puase by removing its banners and returning to full speed.
	/// </summary>
	public void Resume(){
		admob.Admob.Instance().removeNativeBanner("Native3");
		admob.Admob.Instance().removeNativeBanner("Native2");
		GamePlayPanel.SetActive(true);
		PausePanel.SetActive (false);
		Time.timeScale = 1;
	}
	public void Restart(){
		admob.Admob.Instance().removeNativeBanner("Native3");
		admob.Admob.Instance().removeNativeBanner("Native2");
		Time.timeScale = 1;
		// Reloads build index 2, the scene MenuManager loads for a race; the static stage and car
		// choices are unchanged, so the same stage starts again.
		Application.LoadLevel(2);
	}

	public void NextStage(){
		Time.timeScale = 1;
		NextStageChecker = 1;
		// Scene 1 is the scene LoadingAds loads after its wait; the flag set above makes it open
		// on the stage list.
		Application.LoadLevel(1);
	}
	public void MainMenu(){
		// Removes every native banner name used in these scripts before going to scene 0.
		admob.Admob.Instance().removeNativeBanner("Native1");
		admob.Admob.Instance().removeNativeBanner("Native2");
		admob.Admob.Instance().removeNativeBanner("Native3");
		admob.Admob.Instance().removeNativeBanner("Native4");
		Time.timeScale = 1;
		Application.LoadLevel (0);
	}

	public void RateUs(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.extremestunts");
	}

}
