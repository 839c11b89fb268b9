/*
 * Runs the menu scene: main, car and stage panels, a rotating car showroom, stage locks read from
 * PlayerPrefs, and a loading screen before the race. Choices pass to the race scene through static
 * fields: CheckCarSelection for the car and StageIndicator for the stage, both read by GameManager
 * and CarCollision. Start also honors GameManager.NextStageChecker to open straight on the stage
 * list. The car handlers form a carousel from blue to green, each showing one car and its
 * navigation buttons.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using StartApp;
using admob;



public class MenuManager : MonoBehaviour {

	//Panels
	public GameObject MainPanel;
	public GameObject StagesPanel;
	public GameObject CarsPanel;

	//Selection Buttons
	public GameObject BlueNextBtn;
	public GameObject WhiteNextBtn;
	public GameObject YellowNextBtn ;
	public GameObject RedNextBtn;
	public GameObject WhiteBackBtn;
	public GameObject YellowBackBtn;
	public GameObject RedBackBtn;
	public GameObject GreenBackBtn;

	//Objects
	public GameObject CarTable;

	//Car to Select
	public GameObject BlueCar;
	public GameObject WhiteCar;
	public GameObject YellowCar;
	public GameObject RedCar;
	public GameObject GreenCar;

	//Stage Select

	public GameObject StageLock2;
	public GameObject StageLock3;
	public GameObject StageLock4 ;
	public GameObject StageLock5;
	public GameObject StageLock6;
	public GameObject StageLock7;
	public GameObject StageLock8;
	public GameObject StageLock9;
	public GameObject StageLock10;
	public GameObject StageLock11;
	public GameObject StageLock12;
	public GameObject StageLock13;
	public GameObject StageLock14;
	public GameObject StageLock15;

	public GameObject LoadingCar;
	public GameObject LoadingObject;


	/// <summary>
	/// The Stage1 to Stage15 handlers set this just before the race scene loads.
	/// </summary>
	public static int StageIndicator;
	/// <summary>
	/// Car codes are 1 blue, 2 white, 3 yellow, 4 red and 5 green, matching the mapping in
	/// GameManager.Start.
	/// </summary>
	public static int CheckCarSelection = 1;

	void Start () {
		//For Loading Activation And Deactivation False True
		LoadingObject.SetActive(false);
		LoadingCar.SetActive(false);
		// Stage Visibility Inactive
		StageLock2.SetActive(true);
		// Every lock from stage 2 to 15 starts shown; stage 1 has no lock and is always playable.
		StageLock3.SetActive(true);
		StageLock4.SetActive(true);
		StageLock5.SetActive(true);
		StageLock6.SetActive(true);
		StageLock7.SetActive(true);
		StageLock8.SetActive(true);
		StageLock9.SetActive(true);
		StageLock10.SetActive(true);
		StageLock11.SetActive(true);
		StageLock12.SetActive(true);
		StageLock13.SetActive(true);
		StageLock14.SetActive(true);
		StageLock15.SetActive(true);

		//Stages enable By User
		if (PlayerPrefs.GetInt ("Stage1") == 1) {
			// Completing stage n makes CarCollision store PlayerPrefs key "Stage" plus n as 1,
			// which hides lock n+1; for example, Stage7 hides StageLock8. GetInt returns 0 for a
			// missing key, so on a fresh install only stage 1 is open.
			StageLock2.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Stage2") == 1) {
			StageLock3.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Stage3") == 1) {
			StageLock4.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Stage4") == 1) {
			StageLock5.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Stage5") == 1) {
			StageLock6.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Stage6") == 1) {
			StageLock7.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Stage7") == 1) {
			StageLock8.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Stage8") == 1) {
			StageLock9.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Stage9") == 1) {
			StageLock10.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Stage10") == 1) {
			StageLock11.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Stage11") == 1) {
			StageLock12.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Stage12") == 1) {
			StageLock13.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Stage13") == 1) {
			StageLock14.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Stage14") == 1) {
			StageLock15.SetActive (false);
		}
			

		//Car Selections Buttons
		BlueNextBtn.SetActive (true);
		// Blue is the default car, so only its next button starts visible.
		YellowNextBtn.SetActive (false);
		RedNextBtn.SetActive (false);
		WhiteNextBtn.SetActive (false);
		WhiteBackBtn.SetActive (false);
		YellowBackBtn.SetActive (false);
		RedBackBtn.SetActive (false);
		GreenBackBtn.SetActive (false);

		//Hiding Cars And Cars Table
		CarTable.SetActive(false);
		BlueCar.SetActive(false);
		WhiteCar.SetActive(false);
		YellowCar.SetActive(false);
		RedCar.SetActive(false);
		GreenCar.SetActive(false);


		//Next Stage
		//Call MainPanel of StagePanel when Press
		if (GameManager.NextStageChecker == 1) {
			// Arriving from GameManager.NextStage opens the stage list and clears the flag, so a
			// later visit shows the main panel.
			MainPanel.SetActive (false);
			StagesPanel.SetActive (true);
			CarsPanel.SetActive (false);
			GameManager.NextStageChecker = 0;
		} else {
			MainPanel.SetActive (true);
			StagesPanel.SetActive (false);
			CarsPanel.SetActive (false);
		}

		admob.Admob.Instance().removeNativeBanner("defaultNativeBanner");

		// AdMob is initialized here, and a smart banner named "defaultBanner" is shown at the top;
		// ShowLoading later reuses that name.
		admob.Admob.Instance().initAdmob("ADMOB_BANNER_UNIT_ID","ADMOB_INTERSTITIAL_UNIT_ID");
		admob.Admob.Instance().loadInterstitial();
		admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner,admob.AdPosition.TOP_CENTER,0,"defaultBanner");


	}
	

	void Update () {

		// Escape, which is also the Android back key, quits the app.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}
		// Each object turns 20 degrees per second about the Y axis, scaled by deltaTime so the
		// speed does not depend on frame rate; hidden cars keep turning too.
		CarTable.transform.Rotate (0, 20*Time.deltaTime, 0);
		BlueCar.transform.Rotate (0, 20*Time.deltaTime, 0);
		WhiteCar.transform.Rotate (0, 20*Time.deltaTime, 0);
		YellowCar.transform.Rotate (0, 20*Time.deltaTime, 0);
		RedCar.transform.Rotate (0, 20*Time.deltaTime, 0);
		GreenCar.transform.Rotate (0, 20*Time.deltaTime, 0);

	}

	/// <summary>
	/// Shows only the white car, with its next and back buttons, and sets code 2. Every car handler
	/// follows this pattern: blue shows only a next button, green only a back button, and the
	/// others both.
	/// </summary>
	public void WhiteCarF(){
		BlueCar.SetActive (false);
		WhiteCar.SetActive (true);
		YellowCar.SetActive (false);
		RedCar.SetActive (false);
		GreenCar.SetActive (false);

		BlueNextBtn.SetActive (false);
		YellowNextBtn.SetActive (false);
		RedNextBtn.SetActive (false);
		WhiteNextBtn.SetActive (true);
		WhiteBackBtn.SetActive (true);
		YellowBackBtn.SetActive (false);
		RedBackBtn.SetActive (false);
		GreenBackBtn.SetActive (false);
		CheckCarSelection = 2;
	}
	public void BlueCarF(){
		BlueCar.SetActive (true);
		WhiteCar.SetActive (false);
		YellowCar.SetActive (false);
		RedCar.SetActive (false);
		GreenCar.SetActive (false);

		BlueNextBtn.SetActive (true);
		YellowNextBtn.SetActive (false);
		RedNextBtn.SetActive (false);
		WhiteNextBtn.SetActive (false);
		WhiteBackBtn.SetActive (false);
		YellowBackBtn.SetActive (false);
		RedBackBtn.SetActive (false);
		GreenBackBtn.SetActive (false);
		CheckCarSelection = 1;
	}
	public void YellowCarF(){
		BlueCar.SetActive (false);
		WhiteCar.SetActive (false);
		YellowCar.SetActive (true);
		RedCar.SetActive (false);
		GreenCar.SetActive (false);
		CheckCarSelection = 3;

		BlueNextBtn.SetActive (false);
		YellowNextBtn.SetActive (true);
		RedNextBtn.SetActive (false);
		WhiteNextBtn.SetActive (false);
		WhiteBackBtn.SetActive (false);
		YellowBackBtn.SetActive (true);
		RedBackBtn.SetActive (false);
		GreenBackBtn.SetActive (false);
	}
	public void RedCarF(){
		BlueCar.SetActive (false);
		WhiteCar.SetActive (false);
		YellowCar.SetActive (false);
		RedCar.SetActive (true);
		GreenCar.SetActive (false);
		CheckCarSelection = 4;

		BlueNextBtn.SetActive (false);
		YellowNextBtn.SetActive (false);
		RedNextBtn.SetActive (true);
		WhiteNextBtn.SetActive (false);
		WhiteBackBtn.SetActive (false);
		YellowBackBtn.SetActive (false);
		RedBackBtn.SetActive (true);
		GreenBackBtn.SetActive (false);
	}
	public void GreenCarF(){
		BlueCar.SetActive (false);
		WhiteCar.SetActive (false);
		YellowCar.SetActive (false);
		RedCar.SetActive (false);
		GreenCar.SetActive (true);
		CheckCarSelection = 5;

		BlueNextBtn.SetActive (false);
		YellowNextBtn.SetActive (false);
		RedNextBtn.SetActive (false);
		WhiteNextBtn.SetActive (false);
		WhiteBackBtn.SetActive (false);
		YellowBackBtn.SetActive (false);
		RedBackBtn.SetActive (false);
		GreenBackBtn.SetActive (true);
	}

	//Cars To Stages Panel
	public void CarSelect(){
		// Leaves the car panel for the stage list, and CheckCarSelection keeps the last car shown.
		BlueCar.SetActive (false);
		WhiteCar.SetActive (false);
		YellowCar.SetActive (false);
		RedCar.SetActive (false);
		GreenCar.SetActive (false);
		CarTable.SetActive(false);
		StagesPanel.SetActive (true);
		CarsPanel.SetActive (false);
	}


	public void ReturnToMenu(){
		// Initializes StartApp, loads an ad and shows one each time the stage list is closed.
		StartAppWrapper.init();
		StartAppWrapper.loadAd();
		StartAppWrapper.showAd ();
		MainPanel.SetActive (true);
		StagesPanel.SetActive (false);
	}
	//Call Cars From Main Panel to Cars Panel
	public void GoToStages(){
		// Opens the car panel, not the stage list, starting on the blue car with code 1 so the
		// selection matches the car shown.
		BlueCar.SetActive (true);
		CarTable.SetActive (true);
		CheckCarSelection = 1;
		MainPanel.SetActive (false);
		StagesPanel.SetActive (false);
		CarsPanel.SetActive (true);
	}

	//Levels Indicator
	public void Stage1(){
		// Each stage handler stores its number and starts the loading screen. That number picks
		// which stage GameManager activates and which PlayerPrefs key CarCollision sets on finish.
		StageIndicator = 1;
		LoadGameScene ();
	}
	public void Stage2(){
		StageIndicator = 2;
		LoadGameScene ();
	}
	public void Stage3(){
		StageIndicator = 3;
		LoadGameScene ();
	}
	public void Stage4(){
		StageIndicator = 4;
		LoadGameScene ();
	}
	public void Stage5(){
		StageIndicator = 5;
		LoadGameScene ();
	}
	public void Stage6(){
		StageIndicator = 6;
		LoadGameScene ();
	}
	public void Stage7(){
		StageIndicator = 7;
		LoadGameScene ();
	}
	public 	void Stage8(){
		StageIndicator = 8;
		LoadGameScene ();
	}
	public void Stage9(){
		StageIndicator = 9;
		LoadGameScene ();
	}
	public void Stage10(){
		StageIndicator = 10;
		LoadGameScene ();
	}
	public void Stage11(){
		StageIndicator = 11;
		LoadGameScene ();
	}
	public void Stage12(){
		StageIndicator = 12;
		LoadGameScene ();
	}
	public void Stage13(){
		StageIndicator = 13;
		LoadGameScene ();
	}
	public void Stage14(){
		StageIndicator = 14;
		LoadGameScene ();
	}
	public void Stage15(){
		StageIndicator = 15;
		LoadGameScene ();
	}
	//Loading Screen
	void LoadGameScene(){
		// Shows the loading objects before ShowLoading switches scene.
		admob.Admob.Instance().removeNativeBanner("defaultNativeBanner");
		LoadingObject.SetActive(true);
		LoadingCar.SetActive (true);
		StartCoroutine (ShowLoading ());
	}

	IEnumerator ShowLoading(){
		// Reuses the name "defaultBanner" at a 500x240 size, then after the wait loads build index
		// 2, the race scene that GameManager.Restart also reloads.
		admob.Admob.Instance().showBannerRelative(new admob.AdSize(500,240), admob.AdPosition.TOP_CENTER ,0,"defaultBanner");
		yield return new WaitForSeconds (3);
		Application.LoadLevel(2);
	}
	//For Stats
	public void RateUs(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.roaddriver");
	}

	/// <summary>
	/// Shows the AdMob interstitial loaded in Start if it is ready, otherwise a StartApp splash.
	/// </summary>
	public void awae(){
		if (admob.Admob.Instance ().isInterstitialReady ()) {
			admob.Admob.Instance ().showInterstitial ();
		} else {
			StartApp.StartAppWrapper.showSplash ();
		}
	}

}
