/*
 * Holds this scene for about four seconds with a banner ad showing, then loads scene index 1.
 */
using UnityEngine;
using System.Collections;
using admob;

public class Loadingaddsscript : MonoBehaviour {

    public static int checkLoading = 0;

    void Start()
    {
        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().loadInterstitial();


        Admob.Instance().showBannerRelative(new admob.AdSize(500, 240), AdPosition.TOP_CENTER, 0, "defaultBanner");
        // Restores normal speed, because the time scale persists across scene loads.
        Time.timeScale = 1;

        
    }

	void Update () {
        StartCoroutine(LevelLoading());

	}

    IEnumerator LevelLoading()
    {
        // The static checkLoading is 0 only until the first delayed load completes. After that,
        // entering this scene loads scene 1 without the four-second wait.
        if (checkLoading == 0)
        {
            print("Waiting for Loading . . . ");
            yield return new WaitForSeconds(4);
            print("Loading New Menu Level");
            Admob.Instance().removeNativeBanner("Native2");
            Application.LoadLevel(1);
            checkLoading = 1;
        }
        else
        {
            Application.LoadLevel(1);
        }
    }

    public void StartApp()
    {
    }
}
