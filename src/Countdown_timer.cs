/*
 * Runs a level's time limit and ends the level as a win or a loss. Start initializes the ad SDKs
 * and sets a starting count from Menu_Manager.CheckStage. The LoseTime coroutine lowers that
 * count. Each frame, Update shows the count, watches CP_col_player.trigger for a finish and
 * watches gamePanelMenu.CheckResume to restart the countdown. Either outcome slows time to 0.1,
 * swaps the panels and calls fpc.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using admob;

public class Countdown_timer : MonoBehaviour
{

    /// <summary>
    /// Counts LoseTime ticks, not seconds. If CheckStage matches no case in Start, it stays 0 and
    /// the first Update shows the failed panel.
    /// </summary>
    int timeleft;
    public Text countdownText;


    public GameObject Failed_panel;
    public GameObject PlayPanel;
    public GameObject successpanel;


    void Start()
    {

        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        // Fetching and preloading here lets fpc find an ad already ready when the level ends.
        Heyzap.HZVideoAd.fetch();
        Heyzap.HZInterstitialAd.fetch();

        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();

        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");




        // Clears any finish flag left from an earlier run, so Update does not count a win on the
        // first frame.
        CP_col_player.trigger = 0;

        if (Menu_Manager.CheckStage == 1)
        {
            // Each tick lasts two scaled seconds, so 16 ticks give 32 seconds at a time scale of
            // 1.
            timeleft = 16;
            StartCoroutine("LoseTime");
        }
        if (Menu_Manager.CheckStage == 2)
        {
            timeleft = 25;
            StartCoroutine("LoseTime");
        }
        if (Menu_Manager.CheckStage == 3)
        {
            timeleft = 20;
            StartCoroutine("LoseTime");
        }
        if (Menu_Manager.CheckStage == 4)
        {
            timeleft = 30;
            StartCoroutine("LoseTime");
        }
        if (Menu_Manager.CheckStage == 5)
        {
            timeleft = 25;
            StartCoroutine("LoseTime");
        }
        if (Menu_Manager.CheckStage == 6)
        {
            timeleft = 30;
            StartCoroutine("LoseTime");
        }
        if (Menu_Manager.CheckStage == 7)
        {
            timeleft = 30;
            StartCoroutine("LoseTime");
        }
        if (Menu_Manager.CheckStage == 8)
        {
            timeleft = 25;
            StartCoroutine("LoseTime");
        }
        if (Menu_Manager.CheckStage == 9)
        {
            timeleft = 30;
            StartCoroutine("LoseTime");
        }
        if (Menu_Manager.CheckStage == 10)
        {
            timeleft = 35;
            StartCoroutine("LoseTime");
        }
        if (Menu_Manager.CheckStage == 11)
        {
            timeleft = 34;
            StartCoroutine("LoseTime");
        }
        if (Menu_Manager.CheckStage == 12)
        {
            timeleft = 37;
            StartCoroutine("LoseTime");
        }
        if (Menu_Manager.CheckStage == 13)
        {
            timeleft = 35;
            StartCoroutine("LoseTime");
        }
        if (Menu_Manager.CheckStage == 14)
        {
            timeleft = 42;
            StartCoroutine("LoseTime");
        }
        if (Menu_Manager.CheckStage == 15)
        {
            timeleft = 50;
            StartCoroutine("LoseTime");
        }

        if (Menu_Manager.CheckStage == 16)
        {
            // Free mode starts no countdown here, so the count holds at 3301 unless the resume
            // path in Update starts LoseTime.
            timeleft = 3301;
        }
        Failed_panel.SetActive(false);
        successpanel.SetActive(false);
    }


    void Update()
    {
        // Restarts the countdown when CheckResume is 1, then clears it so the restart happens only
        // once.
        if (gamePanelMenu.CheckResume == 1)
        {
            StartCoroutine("LoseTime");
            gamePanelMenu.CheckResume = 0;
        }
        countdownText.text = ("" + timeleft);

        if (CP_col_player.trigger == 1 && timeleft > 0)
        {
            StopCoroutine("LoseTime");
            Time.timeScale = 0.1f;
            PlayPanel.SetActive(false);
            successpanel.SetActive(true);
            // Resetting the flag keeps this win block from running again on later frames.
            CP_col_player.trigger = 0;
            fpc();
        }
        // The activeSelf check makes the loss block run only once. A count at 0 with no finish
        // ends the level.
        if (timeleft <= 0 && CP_col_player.trigger == 0 && !Failed_panel.activeSelf)
        {
            Time.timeScale = 0.1f;
            StopCoroutine("LoseTime");
            Failed_panel.SetActive(true);
            successpanel.SetActive(false);
            PlayPanel.SetActive(false);
            fpc();
        }
    }

    IEnumerator LoseTime()            
    {
        while (true)
        {
            yield return new WaitForSeconds(2);
            timeleft -= 1;
        }

    }

    public void fpc()                            //  FULL SCREEN AD CODE
    {
        Admob.Instance().removeNativeBanner("defaultNativeBanner");

        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");

        // Shows only the first full-screen source that is ready, in this order: Advertisement,
        // then the AppLovin interstitial, then the Heyzap interstitial, then the Heyzap video. If
        // none is ready, no full-screen ad appears.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            if (AppLovin.IsPreloadedInterstitialVideo())
            {

                AppLovin.ShowInterstitial();
                AppLovin.PreloadInterstitial();

            }
            else
            {
                if (Heyzap.HZInterstitialAd.isAvailable())
                {
                    Heyzap.HZInterstitialAd.show();

                }
                else
                {
                    if (Heyzap.HZVideoAd.isAvailable())
                    {
                        Heyzap.HZVideoAd.show();
                    }

                }
            }
        }


    }
}
