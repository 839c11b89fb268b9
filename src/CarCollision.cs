/*
 * Reacts to the trigger volumes the player car drives through. Tagged colliders swap between the
 * main, slow-motion and stage-4 cameras, end the run on a fail, or record a completed stage. Start
 * initializes the ad libraries and puts the cameras and panels in their driving state. Everything
 * after that happens in OnTriggerEnter and OnTriggerExit. A completed stage is saved to
 * PlayerPrefs under "Stage" plus MenuManager.StageIndicator, which MenuManager reads to unlock
 * stages, and slow motion is done through the global Time.timeScale.
 */
using UnityEngine;
using System.Collections;

public class CarCollision : MonoBehaviour {

	public GameObject MainCam;
	public GameObject SecondCam;
	public GameObject SecondCam2;
	public GameObject SecondCam3;
	public GameObject Stage4Camera;

	int CallRandomCam;

	public GameObject FailPanel;
	public GameObject GamePanel;
	public GameObject FinishPanel;

	void Start () {
		UnityEngine.Advertisements.Advertisement.Initialize ("UNITY_ADS_GAME_ID");
		Heyzap.HeyzapAds.start ("HEYZAP_PUBLISHER_ID",Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZVideoAd.fetch ();
		Heyzap.HZInterstitialAd.fetch();
		AppLovin.SetSdkKey ("APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();
		admob.Admob.Instance().initAdmob("ADMOB_BANNER_UNIT_ID","ADMOB_INTERSTITIAL_UNIT_ID");
		admob.Admob.Instance().loadInterstitial();

		Stage4Camera.SetActive (false);

		//Panels Visibility
		FailPanel.SetActive (false);
		GamePanel.SetActive (true);
		FinishPanel.SetActive (false);

		//Random Generator For Camera Calling
		CallRandomCam = Random.Range (0, 2);
		// The value drawn in Start is only printed; each entry into a SecondCamera trigger draws a
		// new one.
		print (CallRandomCam + " : ");

		MainCam.SetActive (true);
		SecondCam.SetActive (false);
		SecondCam2.SetActive (false);
		SecondCam3.SetActive (false);

	}


	/// <summary>
	/// Because this handler returns IEnumerator, Unity runs it as a coroutine, so the Finish branch
	/// can yield mid-way. A GameObject has one tag, so at most one branch runs per contact.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col){

		//For Breaker Stage
		if (col.gameObject.tag=="BrickBreaker") {
			// This deactivates the whole main camera object, whereas the SecondCamera branch only
			// disables its Camera component.
			Stage4Camera.SetActive (true);
			MainCam.SetActive (false);
		}
		if (col.gameObject.tag=="BackTomainCamera") {
			Stage4Camera.SetActive (false);
			MainCam.SetActive (true);
		}
		//Second Camera Activation
		if (col.gameObject.tag=="SecondCamera") {

			// Random.Range with int bounds excludes the maximum, so this yields 0 or 1: 0 shows
			// SecondCam and 1 shows SecondCam2.
			CallRandomCam = Random.Range (0, 2);

			Time.timeScale = 0.5f;
			MainCam.gameObject.GetComponent<Camera> ().enabled = false;

			if (CallRandomCam == 0) {
				SecondCam.gameObject.SetActive (true);
			}
			if (CallRandomCam == 1 || CallRandomCam == 2) {
				SecondCam2.gameObject.SetActive (true);
			}

		}
		//Fail Or Wrong Collision
		if (col.gameObject.tag == "GameOver") {
			// Fail ads fall back in order: Heyzap interstitial, then Heyzap video, then Unity Ads,
			// and otherwise AppLovin, which is preloaded again for the next show.
			if (Heyzap.HZInterstitialAd.isAvailable ()) {
				Heyzap.HZInterstitialAd.show();
			} else if (Heyzap.HZVideoAd.isAvailable ()) {
				Heyzap.HZVideoAd.show();
			} else if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				UnityEngine.Advertisements.Advertisement.Show ();
			}
			else
			{
				AppLovin.ShowInterstitial ();								
				AppLovin.PreloadInterstitial ();
			}
			// These banners are keyed "Native3" and "Native2", and GameManager.Resume and Restart
			// remove them by these names.
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250), admob.AdPosition.BOTTOM_LEFT ,0,"ADMOB_NATIVE_UNIT_ID_3","Native3");
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80), admob.AdPosition.TOP_RIGHT ,0,"ADMOB_NATIVE_UNIT_ID_2","Native2");
			FailPanel.SetActive (true);
			GamePanel.SetActive (false);
			Time.timeScale = 0.3f;
		}
		//Stage Complete
		if (col.gameObject.tag=="Finish") {

			// Stage n stores key "Stage" plus n as 1; for example, StageIndicator 3 writes Stage3,
			// which MenuManager.Start uses to hide StageLock4. Values outside 1 to 15 write
			// nothing.
			if (MenuManager.StageIndicator == 1) {
				PlayerPrefs.SetInt ("Stage1", 1);
			}
			if (MenuManager.StageIndicator == 2) {
				PlayerPrefs.SetInt ("Stage2", 1);
			}
			if (MenuManager.StageIndicator == 3) {
				PlayerPrefs.SetInt ("Stage3", 1);
			}
			if (MenuManager.StageIndicator == 4) {
				PlayerPrefs.SetInt ("Stage4", 1);
			}
			if (MenuManager.StageIndicator == 5) {
				PlayerPrefs.SetInt ("Stage5", 1);
			}
			if (MenuManager.StageIndicator == 6) {
				PlayerPrefs.SetInt ("Stage6", 1);
			}
			if (MenuManager.StageIndicator == 7) {
				PlayerPrefs.SetInt ("Stage7", 1);
			}
			if (MenuManager.StageIndicator == 8) {
				PlayerPrefs.SetInt ("Stage8", 1);
			}
			if (MenuManager.StageIndicator == 9) {
				PlayerPrefs.SetInt ("Stage9", 1);
			}
			if (MenuManager.StageIndicator == 10) {
				PlayerPrefs.SetInt ("Stage10", 1);
			}
			if (MenuManager.StageIndicator == 11) {
				PlayerPrefs.SetInt ("Stage11", 1);
			}
			if (MenuManager.StageIndicator == 12) {
				PlayerPrefs.SetInt ("Stage12", 1);
			}
			if (MenuManager.StageIndicator == 13) {
				PlayerPrefs.SetInt ("Stage13", 1);
			}
			if (MenuManager.StageIndicator == 14) {
				PlayerPrefs.SetInt ("Stage14", 1);
			}
			if (MenuManager.StageIndicator == 15) {
				PlayerPrefs.SetInt ("Stage15", 1);
			}

			SecondCam3.SetActive (true);
			Time.timeScale = 0.2f;
			GamePanel.SetActive (false);
			// WaitForSeconds counts scaled time, so at timeScale 0.2 this one-second pause lasts
			// about five real seconds before the ads and the finish panel appear.
			yield return new WaitForSeconds (1);
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250), admob.AdPosition.BOTTOM_LEFT ,0,"ADMOB_NATIVE_UNIT_ID_3","Native3");
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80), admob.AdPosition.TOP_RIGHT ,0,"ADMOB_NATIVE_UNIT_ID_2","Native2");
			// Finish ads try Unity Ads, then AppLovin, then AdMob, then Heyzap; if none is ready,
			// no full-screen ad is shown.
			if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				UnityEngine.Advertisements.Advertisement.Show ();
			}
			else if (AppLovin.IsPreloadedInterstitialVideo ()) {
				AppLovin.ShowInterstitial ();								
				AppLovin.PreloadInterstitial ();
			} else if (admob.Admob.Instance ().isInterstitialReady ()) {
				admob.Admob.Instance ().showInterstitial ();
			} else if (Heyzap.HZInterstitialAd.isAvailable ()) {
				Heyzap.HZInterstitialAd.show();
			} 
			else if (Heyzap.HZVideoAd.isAvailable ()) {
				Heyzap.HZVideoAd.show();
			} 
			FinishPanel.SetActive (true);
			Time.timeScale = 0.02f;
		}
	}
		

	/// <summary>
	/// Leaving a SecondCamera trigger undoes its entry: speed returns to normal, the main Camera
	/// component is back on, and both random cameras are off.
	/// </summary>
	void OnTriggerExit(Collider col){
		//Second Camera Back
		if (col.gameObject.tag=="SecondCamera") {
			Time.timeScale = 1;
			MainCam.gameObject.GetComponent<Camera> ().enabled = true;
			SecondCam.SetActive (false);
			SecondCam2.SetActive (false);
		}
	}
}
