/*
 * Drives the main menu scene: panel navigation, the stage unlock display, car selection and the
 * ad-backed move into gameplay. It passes choices to the gameplay scene through static fields:
 * CheckStage holds the stage or free mode, and trigger_car_selection holds the car.
 * Countdown_timer and CameraSwitch read these. Stage progress lives in PlayerPrefs. Update turns
 * lock icons into unlocked ones from it each frame, and the Stage methods ignore locked stages.
 * Every stage start goes through loadingPanelView, which shows ads and then loads scene index 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using admob;
using StartApp;

public class Menu_Manager : MonoBehaviour
{
    public GameObject mainmenupanel;
    public GameObject StagesPanel;
    public GameObject mode_panel;
    public GameObject loading_panel;


    public static int Check = 0;
    /// <summary>
    /// Holds the chosen stage: 1 to 15 for levels and 16 for free mode. Countdown_timer maps it to
    /// a time limit.
    /// </summary>
    public static int CheckStage = 0;

    public static int trigger2 = 0;



    public GameObject locked2;
    public GameObject locked3;
    public GameObject locked4;
    public GameObject locked5;
    public GameObject locked6;
    public GameObject locked7;
    public GameObject locked8;
    public GameObject locked9;
    public GameObject locked10;
    public GameObject locked11;
    public GameObject locked12;
    public GameObject locked13;
    public GameObject locked14;
    public GameObject locked15;

    public GameObject unlocked2;
    public GameObject unlocked3;
    public GameObject unlocked4;
    public GameObject unlocked5;
    public GameObject unlocked6;
    public GameObject unlocked7;
    public GameObject unlocked8;
    public GameObject unlocked9;
    public GameObject unlocked10;
    public GameObject unlocked11;
    public GameObject unlocked12;
    public GameObject unlocked13;
    public GameObject unlocked14;
    public GameObject unlocked15;

    public GameObject nextakela;
    public GameObject nextdusra;
    public GameObject previousdusra;
    public GameObject previousteesra;

    public GameObject jeep;
    public GameObject yellowcar;
    public GameObject bluedala;


    int countproof = 0;
    public UnityEngine.UI.Text prooftxt;

    public UnityEngine.UI.Text speedtxt;
    public UnityEngine.UI.Text controltxt;
    public UnityEngine.UI.Text braketxt;

    public GameObject phatta;
    public GameObject carselectpanel;


    /// <summary>
    /// Holds the selected car for the next scene: 0 for jeep, 1 for yellowcar, 2 for bluedala. This
    /// matches the order CameraSwitch uses for Car1 to Car3.
    /// </summary>
    public static int trigger_car_selection =0;


    /// <summary>
    /// Is 0 while the car-select panel is open and is set back to 1 when leaving it for the mode
    /// panel.
    /// </summary>
    public static int garage_indicator = 1;



    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
        mainmenupanel.SetActive(true);
        StagesPanel.SetActive(false);

        jeep.SetActive(false);
        yellowcar.SetActive(false);
        bluedala.SetActive(false);
        phatta.SetActive(false);

        // When gamePanelMenu.nxt is 1, the menu opens straight on the stages panel. Clearing it
        // keeps later loads on the main menu.
        if(gamePanelMenu.nxt ==1)
        {
            mainmenupanel.SetActive(false);
            StagesPanel.SetActive(true);
            gamePanelMenu.nxt = 0;
        }
        Admob.Instance().removeNativeBanner("defaultNativeBanner"); 


        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        // Loads an interstitial now so that ShowInterstitial can find one ready during
        // loadingPanelView.
        Admob.Instance().loadInterstitial();
        Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.TOP_CENTER, 0, "defaultBanner");

    }

    // Update is called once per frame
    void Update()
    {

        // Stage N+1 counts as unlocked when PlayerPrefs key "StageN" holds N. A missing key reads
        // 0, so with no saved progress only stage 1 shows as open. These checks run every frame,
        // so any change to the keys shows on the next frame.
        if (PlayerPrefs.GetInt("Stage1") == 1)
        {
            locked2.SetActive(false);
            unlocked2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Stage2") == 2)
        {
            locked3.SetActive(false);
            unlocked3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Stage3") == 3)
        {
            locked4.SetActive(false);
            unlocked4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Stage4") == 4)
        {
            locked5.SetActive(false);
            unlocked5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Stage5") == 5)
        {
            locked6.SetActive(false);
            unlocked6.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Stage6") == 6)
        {
            locked7.SetActive(false);
            unlocked7.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Stage7") == 7)
        {
            locked8.SetActive(false);
            unlocked8.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Stage8") == 8)
        {
            locked9.SetActive(false);
            unlocked9.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Stage9") == 9)
        {
            locked10.SetActive(false);
            unlocked10.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Stage10") == 10)
        {
            locked11.SetActive(false);
            unlocked11.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Stage11") == 11)
        {
            locked12.SetActive(false);
            unlocked12.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Stage12") == 12)
        {
            locked13.SetActive(false);
            unlocked13.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Stage13") == 13)
        {
            locked14.SetActive(false);
            unlocked14.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Stage14") == 14)
        {
            locked15.SetActive(false);
            unlocked15.SetActive(true);
        }

    }

    /// <summary>
    /// Opens car selection with the jeep model and the phatta object shown and the other car models
    /// hidden. garage_indicator 0 marks this panel as open.
    /// </summary>
    public void GotoNextPanel()
    {
        carselectpanel.SetActive(true);
        jeep.SetActive(true);
        phatta.SetActive(true);
        yellowcar.SetActive(false);
        bluedala.SetActive(false);
        mainmenupanel.SetActive(false);

        garage_indicator = 0;
    }

    public void ReturnToMainMenu()
    {
        mainmenupanel.SetActive(true);
        StagesPanel.SetActive(false);

    }
    /// <summary>
    /// Stage 1 needs no unlock check, so it can always be started.
    /// </summary>
    public void Stage1()
    {
        CheckStage = 1;
        StartCoroutine(loadingPanelView());
       
    }
    public void Stage2()
    {
        // Each later stage checks the key of the stage before it, the same rule Update uses for
        // the icons. Pressing a locked stage does nothing.
        if (PlayerPrefs.GetInt("Stage1") == 1)
        {
            StartCoroutine(loadingPanelView());
            // Setting CheckStage after starting the coroutine is enough, because the scene that
            // reads it loads about five seconds later.
            CheckStage = 2;
        }

    }
    public void Stage3()
    {
        if (PlayerPrefs.GetInt("Stage2") == 2)
        {
            StartCoroutine(loadingPanelView());
            CheckStage = 3;
        }
    }
    public void Stage4()
    {
        if (PlayerPrefs.GetInt("Stage3") == 3)
        {
            StartCoroutine(loadingPanelView());
            CheckStage = 4;
        }
    }
    public void Stage5()
    {
        if (PlayerPrefs.GetInt("Stage4") == 4)
        {
            StartCoroutine(loadingPanelView());
            CheckStage = 5;
        }
    }
    public void Stage6()
    {
        if (PlayerPrefs.GetInt("Stage5") == 5)
        {
            StartCoroutine(loadingPanelView());
            CheckStage = 6;
        }
    }
    public void Stage7()
    {
        if (PlayerPrefs.GetInt("Stage6") == 6)
        {
            StartCoroutine(loadingPanelView());
            CheckStage = 7;
        }
    }
    public void Stage8()
    {
        if (PlayerPrefs.GetInt("Stage7") == 7)
        {
            StartCoroutine(loadingPanelView());
            CheckStage = 8;
        }
    }
    public void Stage9()
    {
        if (PlayerPrefs.GetInt("Stage8") == 8)
        {
            StartCoroutine(loadingPanelView());
            CheckStage = 9;
        }
    }
    public void Stage10()
    {
        if (PlayerPrefs.GetInt("Stage9") == 9)
        {
            StartCoroutine(loadingPanelView());
            CheckStage = 10;
        }
    }
    public void Stage11()
    {
        if (PlayerPrefs.GetInt("Stage10") == 10)
        {
            StartCoroutine(loadingPanelView());
            CheckStage = 11;
        }
    }
    public void Stage12()
    {
        if (PlayerPrefs.GetInt("Stage11") == 11)
        {
            StartCoroutine(loadingPanelView());
            CheckStage = 12;
        }
    }
    public void Stage13()
    {
        if (PlayerPrefs.GetInt("Stage12") == 12)
        {
            StartCoroutine(loadingPanelView());
            CheckStage = 13;
        }
    }
    public void Stage14()
    {
        if (PlayerPrefs.GetInt("Stage13") == 13)
        {
            StartCoroutine(loadingPanelView());
            CheckStage = 14;
        }
    }
    public void Stage15()
    {
        if (PlayerPrefs.GetInt("Stage14") == 14)
        {
            StartCoroutine(loadingPanelView());
            CheckStage = 15;
        }
    }

    /// <summary>
    /// Free mode uses stage 16, for which Countdown_timer starts no countdown.
    /// </summary>
    public void free_mode()
    {
        CheckStage = 16;
        StartCoroutine(loadingPanelView());  
        Time.timeScale = 1;
    }

    /// <summary>
    /// Leaves car selection for the mode panel, hides all car models and the phatta object, and
    /// sets garage_indicator back to 1. trigger_car_selection keeps the last car shown.
    /// </summary>
    public void selectmode()
    {
        mode_panel.SetActive(true);
        carselectpanel.SetActive(false);
        jeep.SetActive(false);
        yellowcar.SetActive(false);
        bluedala.SetActive(false);
        phatta.SetActive(false);
        garage_indicator = 1;
    }

    public void level_mode()
    {
        mode_panel.SetActive(false);
        StagesPanel.SetActive(true);
    }

    /// <summary>
    /// Returns from the stage list to the mode panel and calls StartAppWrapper.showSplash.
    /// </summary>
    public void back()
    {
        StagesPanel.SetActive(false);
        mode_panel.SetActive(true);
        StartAppWrapper.showSplash();
    }

    /// <summary>
    /// Timeline from the call: the native banner is removed and the loading panel is shown at once.
    /// The smart banner returns at 3 seconds, ShowInterstitial runs at 4 through Invoke, and scene
    /// index 2 loads at 5, all in scaled time.
    /// </summary>
    IEnumerator loadingPanelView()
    {
        Admob.Instance().removeNativeBanner("defaultNativeBanner"); 
        loading_panel.SetActive(true);
        yield return new WaitForSeconds(3);
        Invoke("ShowInterstitial", 1f);
        Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.TOP_CENTER, 0, "defaultBanner");
        yield return new WaitForSeconds(2);
        Application.LoadLevel(2);
    }

    /// <summary>
    /// Shows the interstitial only if one is loaded, then loads the next so a later call can show
    /// one. If none is ready, nothing happens.
    /// </summary>
    public void ShowInterstitial()
    {

        if (Admob.Instance().isInterstitialReady())
        {
            Admob.Instance().showInterstitial();
            Admob.Instance().loadInterstitial();
        }
    }

    public void rateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.uni.transport.road.driver.modern.apps");
    }


    /// <summary>
    /// Cycles a tap counter: the ninth tap puts a fixed message in prooftxt, and the twelfth clears
    /// it and resets the count so the cycle can repeat.
    /// </summary>
    public void proof()
    {
        countproof++;
        if (countproof == 9)
        {
            prooftxt.text = ("Developer: Alex Carter");
        }
        if(countproof == 12)
        {
            prooftxt.text = ("");
            countproof = 0;
        }
    }






    /// <summary>
    /// The four arrow handlers step through three cars: jeep 0, yellowcar 1, bluedala 2. Next goes
    /// from 0 to 1 and from 1 to 2; previous goes from 1 to 0 and from 2 to 1. Each handler sets
    /// trigger_car_selection, shows the new model and its arrows, hides the old ones and rewrites
    /// the stat bars.
    /// </summary>
    public void nextAkela()
    {
        trigger_car_selection = 1;


        yellowcar.SetActive(true);
        nextdusra.SetActive(true);
        previousdusra.SetActive(true);

        // The stat bars are text, where more pipe characters mean a higher rating. Here they read
        // speed 5, control 5, brake 4.
        speedtxt.text = ("SPEED    |||||");
        controltxt.text = ("control |||||");
        braketxt.text = ("brake       ||||");
        

        jeep.SetActive(false);
        nextakela.SetActive(false);
    }

    public void nextDusra()
    {
        trigger_car_selection = 2;

        bluedala.SetActive(true);
        // The last car shows only a back arrow.
        previousteesra.SetActive(true);

        speedtxt.text = ("SPEED    |||");
        controltxt.text = ("control ||||");
        braketxt.text = ("brake       |||");
        

        yellowcar.SetActive(false);
        nextdusra.SetActive(false);
        previousdusra.SetActive(false);
    }

    public void previousDusra()
    {
        trigger_car_selection = 0;

        jeep.SetActive(true);
        // Returning to the first car shows its forward arrow again; the first car has no back
        // arrow.
        nextakela.SetActive(true);

        speedtxt.text = ("SPEED    ||||");
        controltxt.text = ("control |||");
        braketxt.text = ("brake       ||||");
        

        previousdusra.SetActive(false);
        yellowcar.SetActive(false);
        nextdusra.SetActive(false);
    }

    public void previousTeesra()
    {
        trigger_car_selection = 1;

        yellowcar.SetActive(true);
        nextdusra.SetActive(true);
        previousdusra.SetActive(true);

        speedtxt.text = ("SPEED    |||||");
        controltxt.text = ("control |||||");
        braketxt.text = ("brake       ||||");

        bluedala.SetActive(false);
        previousteesra.SetActive(false);
    }
}
