/*
 * Shows two native banners, starts StartApp and, after a 4.7-second wait, loads scene 1.
 */
using UnityEngine;
using System.Collections;
using StartApp;

public class LoadingAds : MonoBehaviour {

	public static int checkLoading = 0;

	void Start () {
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250), admob.AdPosition.TOP_LEFT ,0,"ADMOB_NATIVE_UNIT_ID_3","Native3");
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250), admob.AdPosition.TOP_RIGHT ,0,"ADMOB_NATIVE_UNIT_ID_4","Native4");

		// Full speed makes the 4.7-second wait in LevelLoading last 4.7 real seconds.
		Time.timeScale = 1;
		StartAppWrapper.init();

	}

	void Update () {
		// Starts a new LevelLoading coroutine on every frame, and the first one to end its wait
		// loads scene 1.
		StartCoroutine (LevelLoading());
	}

	IEnumerator LevelLoading(){

		print ("Waiting for Loading . . . ");
		yield return new WaitForSeconds(4.7f);
		print ("Loading New Menu Level");
		Application.LoadLevel(1);

	}
	public void StartApp(){

		StartAppWrapper.showAd ();
		StartAppWrapper.loadAd ();
	}
	}
