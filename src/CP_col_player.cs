/*
 * Tracks a player's progress through an ordered series of trigger volumes in each of 15 stages,
 * and declares the stage cleared once the finish trigger is reached after all of them. Unity calls
 * OnTriggerEnter when this object's collider meets a trigger. The method picks the block whose
 * number equals Menu_Manager.CheckStage, then matches the other collider's tag against Ctag1,
 * Ctag2 and so on. The static indicator counts checkpoints passed in order, and each step is
 * accepted only when indicator equals the previous step, so triggers entered out of order are
 * ignored. Each accepted step hides the marker just reached and shows the next one from the
 * CheckPoint fields, and an Ftag reached with the full count sets the static trigger flag and
 * slows game time.
 */
using UnityEngine;

/// <summary>
/// Start and Update are empty, so everything runs from physics trigger events. The object needs a
/// collider, and Unity only sends these events when one of the two colliders is a trigger and at
/// least one of the objects has a Rigidbody.
/// </summary>
public class CP_col_player : MonoBehaviour {
    /// <summary>
    /// Marker objects assigned in the Inspector, used in runs per stage: 1-3 for stage 1, 4-6 for
    /// stage 2, 6-9 for stage 3, then 10-14, 15-19, 20-25, 26-32, 33-39, 40-47, 48-55, 56-63,
    /// 64-71, 72-80, 81-89 and 90-98 for stages 4 to 15. Only the fields of the running stage are
    /// dereferenced, so those must be assigned. An unassigned one throws when its branch runs and
    /// stops the rest of that trigger event.
    /// </summary>
    public GameObject CheckPoint1;
    public GameObject CheckPoint2;
    public GameObject CheckPoint3;
    public GameObject CheckPoint4;
    public GameObject CheckPoint5;
    public GameObject CheckPoint6;
    public GameObject CheckPoint7;
    public GameObject CheckPoint8;
    public GameObject CheckPoint9;
    public GameObject CheckPoint10;
    public GameObject CheckPoint11;
    public GameObject CheckPoint12;
    public GameObject CheckPoint13;
    public GameObject CheckPoint14;
    public GameObject CheckPoint15;
    public GameObject CheckPoint16;
    public GameObject CheckPoint17;
    public GameObject CheckPoint18;
    public GameObject CheckPoint19;
    public GameObject CheckPoint20;
    public GameObject CheckPoint21;
    public GameObject CheckPoint22;
    public GameObject CheckPoint23;
    public GameObject CheckPoint24;
    public GameObject CheckPoint25;
    public GameObject CheckPoint26;
    public GameObject CheckPoint27;
    public GameObject CheckPoint28;
    public GameObject CheckPoint29;
    public GameObject CheckPoint30;
    public GameObject CheckPoint31;
    public GameObject CheckPoint32;
    public GameObject CheckPoint33;
    public GameObject CheckPoint34;
    public GameObject CheckPoint35;
    public GameObject CheckPoint36;
    public GameObject CheckPoint37;
    public GameObject CheckPoint38;
    public GameObject CheckPoint39;
    public GameObject CheckPoint40;
    public GameObject CheckPoint41;
    public GameObject CheckPoint42;
    public GameObject CheckPoint43;
    public GameObject CheckPoint44;
    public GameObject CheckPoint45;
    public GameObject CheckPoint46;
    public GameObject CheckPoint47;
    public GameObject CheckPoint48;
    public GameObject CheckPoint49;
    public GameObject CheckPoint50;
    public GameObject CheckPoint51;
    public GameObject CheckPoint52;
    public GameObject CheckPoint53;
    public GameObject CheckPoint54;
    public GameObject CheckPoint55;
    public GameObject CheckPoint56;
    public GameObject CheckPoint57;
    public GameObject CheckPoint58;
    public GameObject CheckPoint59;
    public GameObject CheckPoint60;
    public GameObject CheckPoint61;
    public GameObject CheckPoint62;
    public GameObject CheckPoint63;
    public GameObject CheckPoint64;
    public GameObject CheckPoint65;
    public GameObject CheckPoint66;
    public GameObject CheckPoint67;
    public GameObject CheckPoint68;
    public GameObject CheckPoint69;
    public GameObject CheckPoint70;
    public GameObject CheckPoint71;
    public GameObject CheckPoint72;
    public GameObject CheckPoint73;
    public GameObject CheckPoint74;
    public GameObject CheckPoint75;
    public GameObject CheckPoint76;
    public GameObject CheckPoint77;
    public GameObject CheckPoint78;
    public GameObject CheckPoint79;
    public GameObject CheckPoint80;
    public GameObject CheckPoint81;
    public GameObject CheckPoint82;
    public GameObject CheckPoint83;
    public GameObject CheckPoint84;
    public GameObject CheckPoint85;
    public GameObject CheckPoint86;
    public GameObject CheckPoint87;
    public GameObject CheckPoint88;
    public GameObject CheckPoint89;
    public GameObject CheckPoint90;
    public GameObject CheckPoint91;
    public GameObject CheckPoint92;
    public GameObject CheckPoint93;
    public GameObject CheckPoint94;
    public GameObject CheckPoint95;
    public GameObject CheckPoint96;
    public GameObject CheckPoint97;
    public GameObject CheckPoint98;

    /// <summary>
    /// Number of checkpoints passed in order in the current stage: 0 before the first, 1 after
    /// Ctag1, and so on up to the stage's last Ctag, at which point Ftag is accepted. Being static,
    /// it is shared by every instance of this component and is not reset by this class when the
    /// stage changes. Within this class, only a Ctag1 trigger sets it back to 1.
    /// </summary>
    public static int indicator;
    /// <summary>
    /// Static flag set to 1 by each finish branch. Nothing in this class sets it back to 0, so
    /// after a clear it stays 1 unless other code changes it.
    /// </summary>
    public static int trigger = 0; //1Stage Clear 
    // Use this for initialization
    void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Each stage block is a chain of separate if statements rather than else-if, but every branch
    /// tests a different tag, so at most one branch can match per call and one event never advances
    /// indicator by more than one step. For example, in stage 1, entering Ctag2 with indicator 1
    /// sets it to 2; the Ctag3 test right after still fails because the tag is Ctag2. A CheckStage
    /// value outside 1 to 15 matches no block and the event is ignored.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        //checkpoint stage1
        if (Menu_Manager.CheckStage == 1)
        {
            // Ctag1 has no indicator condition, so it restarts the chain from any state. Entering
            // it again mid-stage drops indicator back to 1, for example from 3 to 1 here, and
            // Ctag2 and Ctag3 must then be passed again before Ftag counts.
            if (col.gameObject.tag == "Ctag1")
            {
                indicator = 1;
                CheckPoint1.SetActive(false);
                CheckPoint2.SetActive(true);
                // Hiding CheckPoint3 as well as showing CheckPoint2 returns the markers to the
                // step-1 layout, even when Ctag1 is entered again after a later step had shown
                // CheckPoint3.
                CheckPoint3.SetActive(false);
            }

            // Accepted only directly after Ctag1; entering Ctag2 with indicator 0, 2 or 3 changes
            // nothing, which keeps checkpoints from being skipped or counted twice.
            if (col.gameObject.tag == "Ctag2" && indicator == 1)
            {
                CheckPoint2.SetActive(false);
                CheckPoint3.SetActive(true);
                indicator = 2;

            }

            // The last stage-1 checkpoint only hides its marker and shows none, since the next
            // target is the finish trigger.
            if (col.gameObject.tag == "Ctag3" && indicator == 2)
            {
                CheckPoint3.SetActive(false);

                indicator = 3;
            }

            // The finish counts only when indicator equals this stage's number of Ctags, 3 here;
            // an Ftag entered earlier is ignored. indicator is left at 3, so entering Ftag again
            // repeats the same writes with the same values.
            if (col.gameObject.tag == "Ftag" && indicator == 3)
            {
                trigger = 1; //Stage Clear
                // Stores the stage number itself under a per-stage key, Stage1 = 1 here, and later
                // stages follow the same pattern, for example Stage4 = 4. PlayerPrefs keeps the
                // value between sessions of the game.
                PlayerPrefs.SetInt("Stage1", 1);
                print("Stage Clear");
                // A timeScale of 0.2 makes scaled game time run at a fifth of normal speed. This
                // class never sets it back, so it stays in effect until other code changes it.
                Time.timeScale = 0.2f; //Time Slow
            }
        }
        //checkpoint stage2
        if (Menu_Manager.CheckStage == 2)
        {
            // Stage 2 starts on CheckPoint4 and CheckPoint5. Unlike stage 1, its Ctag1 step
            // touches only those two objects.
            if (col.gameObject.tag == "Ctag1")
            {
                indicator = 1;
                CheckPoint4.SetActive(false);
                CheckPoint5.SetActive(true);

            }

            // Only hides CheckPoint5 and shows no next marker; the Ctag3 step works on CheckPoint6
            // through its renderer instead of SetActive.
            if (col.gameObject.tag == "Ctag2" && indicator == 1)
            {
                CheckPoint5.SetActive(false);
                indicator = 2;
            }

            if (col.gameObject.tag == "Ctag3" && indicator == 2)
            {
                // Turning off just the MeshRenderer makes CheckPoint6 invisible while its
                // GameObject stays active, so its other components and any collider on it keep
                // working. CheckPoint6 is also the object that stage 3 deactivates in its own
                // Ctag1 step.
                CheckPoint6.GetComponent<MeshRenderer>().enabled= false;

                indicator = 3;
            }

            // Needs all three stage-2 checkpoints, indicator 3, before the finish counts, and then
            // saves Stage2 = 2.
            if (col.gameObject.tag == "Ftag" && indicator == 3)
            {
                trigger = 1; //Stage Clear
                PlayerPrefs.SetInt("Stage2", 2);
                print("Stage Clear");
                Time.timeScale = 0.2f; //Time Slow
            }
        }

        //checkpoint stage3
        if (Menu_Manager.CheckStage == 3)
        {
            // Stage 3 has four checkpoints, so indicator runs from 1 to 4 and Ftag needs 4. Like
            // stage 1, its Ctag1 step resets the whole marker set: CheckPoint7 shown, CheckPoint6,
            // 8 and 9 hidden.
            if (col.gameObject.tag == "Ctag1")
            {
                indicator = 1;
                CheckPoint6.SetActive(false);
                CheckPoint7.SetActive(true);
                CheckPoint8.SetActive(false);
                CheckPoint9.SetActive(false);

            }

            // Also hides CheckPoint9, so the layout after step 2 is the same however the markers
            // were left before.
            if (col.gameObject.tag == "Ctag2" && indicator == 1)
            {
                CheckPoint7.SetActive(false);
                CheckPoint8.SetActive(true);
                CheckPoint9.SetActive(false);
                indicator = 2;
            }

            if (col.gameObject.tag == "Ctag3" && indicator == 2)
            {
                CheckPoint8.SetActive(false);
                CheckPoint9.SetActive(true);
                indicator = 3;
            }

            // The fourth and last checkpoint only hides CheckPoint9, leaving no stage-3 marker
            // shown before the finish.
            if (col.gameObject.tag == "Ctag4" && indicator == 3)
            {
                CheckPoint9.SetActive(false);

                indicator = 4;
            }

            // Finish accepted at indicator 4, saving Stage3 = 3.
            if (col.gameObject.tag == "Ftag" && indicator == 4)
            {
                trigger = 1; //Stage Clear
                PlayerPrefs.SetInt("Stage3", 3);
                print("Stage Clear");
                Time.timeScale = 0.2f; //Time Slow
            }
        }

        //checkpoint stage4
        if (Menu_Manager.CheckStage == 4)
        {
            // Stage 4 has five checkpoints on CheckPoint10 to 14. Steps 1 to 3 each hide every
            // later marker except the one they show, so a repeated Ctag1 entry also clears markers
            // left visible by later steps.
            if (col.gameObject.tag == "Ctag1")
            {
                indicator = 1;
                CheckPoint10.SetActive(false);
                CheckPoint11.SetActive(true);
                CheckPoint12.SetActive(false);
                CheckPoint13.SetActive(false);
                CheckPoint14.SetActive(false);

            }

            if (col.gameObject.tag == "Ctag2" && indicator == 1)
            {
                CheckPoint11.SetActive(false);
                CheckPoint12.SetActive(true);
                CheckPoint13.SetActive(false);
                CheckPoint14.SetActive(false);
                indicator = 2;
            }

            if (col.gameObject.tag == "Ctag3" && indicator == 2)
            {
                CheckPoint12.SetActive(false);
                CheckPoint13.SetActive(true);
                CheckPoint14.SetActive(false);
                indicator = 3;
            }

            if (col.gameObject.tag == "Ctag4" && indicator == 3)
            {
                CheckPoint13.SetActive(false);
                CheckPoint14.SetActive(true);

                indicator = 4;
            }

            // The fifth checkpoint brings indicator to 5, the count that the stage-4 finish
            // checks.
            if (col.gameObject.tag == "Ctag5" && indicator == 4)
            {
                CheckPoint14.SetActive(false);

                indicator = 5;
            }

            // Saves Stage4 = 4 once the finish is reached at indicator 5.
            if (col.gameObject.tag == "Ftag" && indicator == 5)
            {
                trigger = 1; //Stage Clear
                PlayerPrefs.SetInt("Stage4", 4);
                print("Stage Clear");
                Time.timeScale = 0.2f; //Time Slow
            }
        }

        //checkpoint stage5
        if (Menu_Manager.CheckStage == 5)
        {
            // Stage 5 also has five checkpoints, on CheckPoint15 to 19. From this stage on, each
            // step only hides the marker just reached and shows the next; later markers are not
            // hidden, so their visibility before they are reached depends on how the scene sets
            // them up.
            if (col.gameObject.tag == "Ctag1")
            {
                indicator = 1;
                CheckPoint15.SetActive(false);
                CheckPoint16.SetActive(true);

            }

            // For example, at indicator 1 this hides CheckPoint16, shows CheckPoint17 and moves
            // indicator to 2.
            if (col.gameObject.tag == "Ctag2" && indicator == 1)
            {
                CheckPoint16.SetActive(false);

                CheckPoint17.SetActive(true);
                indicator = 2;
            }

            if (col.gameObject.tag == "Ctag3" && indicator == 2)
            {
                CheckPoint17.SetActive(false);
                CheckPoint18.SetActive(true);
                indicator = 3;
            }

            if (col.gameObject.tag == "Ctag4" && indicator == 3)
            {
                CheckPoint18.SetActive(false);
                CheckPoint19.SetActive(true);

                indicator = 4;
            }

            if (col.gameObject.tag == "Ctag5" && indicator == 4)
            {
                // Last stage-5 checkpoint: nothing is shown next, and indicator 5 unlocks Ftag.
                CheckPoint19.SetActive(false);

                indicator = 5;
            }

            if (col.gameObject.tag == "Ftag" && indicator == 5)
            {
                trigger = 1; //Stage Clear
                PlayerPrefs.SetInt("Stage5", 5);
                print("Stage Clear");
                Time.timeScale = 0.2f; //Time Slow
            }
        }

        //checkpoint stage6
        if (Menu_Manager.CheckStage == 6)
        {
            // Stage 6 runs six checkpoints across CheckPoint20 to 25. CheckPoint20 is only ever
            // hidden, and CheckPoint25 is the last marker shown.
            if (col.gameObject.tag == "Ctag1")
            {
                indicator = 1;
                CheckPoint20.SetActive(false);
                CheckPoint21.SetActive(true);

            }

            if (col.gameObject.tag == "Ctag2" && indicator == 1)
            {
                CheckPoint21.SetActive(false);
                CheckPoint22.SetActive(true);
                indicator = 2;
            }

            if (col.gameObject.tag == "Ctag3" && indicator == 2)
            {
                CheckPoint22.SetActive(false);

                CheckPoint23.SetActive(true);
                indicator = 3;
            }

            if (col.gameObject.tag == "Ctag4" && indicator == 3)
            {
                CheckPoint23.SetActive(false);

                CheckPoint24.SetActive(true);
                indicator = 4;
            }

            if (col.gameObject.tag == "Ctag5" && indicator == 4)
            {
                CheckPoint24.SetActive(false);
                CheckPoint25.SetActive(true);

                indicator = 5;
            }

            // Ctag6 first appears in stage 6. It hides CheckPoint25 and sets indicator to 6, the
            // value the finish below requires.
            if (col.gameObject.tag == "Ctag6" && indicator == 5)
            {
                CheckPoint25.SetActive(false);

                indicator = 6;
            }

            // Saves Stage6 = 6. Entering Ftag at indicator 5, with Ctag6 not yet passed, leaves
            // trigger, the key and timeScale unchanged.
            if (col.gameObject.tag == "Ftag" && indicator == 6)
            {
                trigger = 1; //Stage Clear
                PlayerPrefs.SetInt("Stage6", 6);
                print("Stage Clear");
                Time.timeScale = 0.2f; //Time Slow
            }
        }
        //checkpoint stage7
        if (Menu_Manager.CheckStage == 7)
        {
            // Stage 7 uses seven checkpoints on CheckPoint26 to 32. It follows the stage-6
            // sequence with one more step, Ctag7.
            if (col.gameObject.tag == "Ctag1")
            {
                indicator = 1;
                CheckPoint26.SetActive(false);
                CheckPoint27.SetActive(true);

            }

            if (col.gameObject.tag == "Ctag2" && indicator == 1)
            {
                CheckPoint27.SetActive(false);
                CheckPoint28.SetActive(true);
                indicator = 2;
            }

            if (col.gameObject.tag == "Ctag3" && indicator == 2)
            {
                CheckPoint28.SetActive(false);

                CheckPoint29.SetActive(true);
                indicator = 3;
            }

            if (col.gameObject.tag == "Ctag4" && indicator == 3)
            {
                CheckPoint29.SetActive(false);

                CheckPoint30.SetActive(true);
                indicator = 4;
            }

            if (col.gameObject.tag == "Ctag5" && indicator == 4)
            {
                CheckPoint30.SetActive(false);
                CheckPoint31.SetActive(true);

                indicator = 5;
            }

            if (col.gameObject.tag == "Ctag6" && indicator == 5)
            {
                CheckPoint31.SetActive(false);

                CheckPoint32.SetActive(true);

                indicator = 6;
            }

            // Seventh and last step: hides CheckPoint32 and sets indicator to 7, which the finish
            // requires.
            if (col.gameObject.tag == "Ctag7" && indicator == 6)
            {
                CheckPoint32.SetActive(false);

                indicator = 7;
            }

            if (col.gameObject.tag == "Ftag" && indicator == 7)
            {
                trigger = 1; //Stage Clear
                PlayerPrefs.SetInt("Stage7", 7);
                print("Stage Clear");
                Time.timeScale = 0.2f; //Time Slow
            }
        }

        //checkpoint stage8
        if (Menu_Manager.CheckStage == 8)
        {
            // Stage 8 has the same seven-step layout as stage 7, on CheckPoint33 to 39; only the
            // marker fields and the saved key differ.
            if (col.gameObject.tag == "Ctag1")
            {
                indicator = 1;
                CheckPoint33.SetActive(false);
                CheckPoint34.SetActive(true);

            }

            if (col.gameObject.tag == "Ctag2" && indicator == 1)
            {
                CheckPoint34.SetActive(false);
                CheckPoint35.SetActive(true);
                indicator = 2;
            }

            if (col.gameObject.tag == "Ctag3" && indicator == 2)
            {
                CheckPoint35.SetActive(false);

                CheckPoint36.SetActive(true);
                indicator = 3;
            }

            if (col.gameObject.tag == "Ctag4" && indicator == 3)
            {
                CheckPoint36.SetActive(false);

                CheckPoint37.SetActive(true);
                indicator = 4;
            }

            if (col.gameObject.tag == "Ctag5" && indicator == 4)
            {
                CheckPoint37.SetActive(false);
                CheckPoint38.SetActive(true);

                indicator = 5;
            }

            if (col.gameObject.tag == "Ctag6" && indicator == 5)
            {
                CheckPoint38.SetActive(false);

                CheckPoint39.SetActive(true);

                indicator = 6;
            }

            // Final stage-8 checkpoint; after it, indicator 7 lets Ftag count.
            if (col.gameObject.tag == "Ctag7" && indicator == 6)
            {
                CheckPoint39.SetActive(false);

                indicator = 7;
            }

            // Saves Stage8 = 8 at indicator 7. Tag names Ctag1 to Ctag7 are shared with stage 7,
            // so which chain a tagged trigger advances depends only on the CheckStage value at the
            // time of the event.
            if (col.gameObject.tag == "Ftag" && indicator == 7)
            {
                trigger = 1; //Stage Clear
                PlayerPrefs.SetInt("Stage8", 8);
                print("Stage Clear");
                Time.timeScale = 0.2f; //Time Slow
            }
        }

        //checkpoint stage9
        if (Menu_Manager.CheckStage == 9)
        {
            // Stage 9 adds Ctag8: eight checkpoints on CheckPoint40 to 47, with the finish needing
            // indicator 8.
            if (col.gameObject.tag == "Ctag1")
            {
                indicator = 1;
                CheckPoint40.SetActive(false);
                CheckPoint41.SetActive(true);

            }

            if (col.gameObject.tag == "Ctag2" && indicator == 1)
            {
                CheckPoint41.SetActive(false);
                CheckPoint42.SetActive(true);
                indicator = 2;
            }

            if (col.gameObject.tag == "Ctag3" && indicator == 2)
            {
                CheckPoint42.SetActive(false);

                CheckPoint43.SetActive(true);
                indicator = 3;
            }

            if (col.gameObject.tag == "Ctag4" && indicator == 3)
            {
                CheckPoint43.SetActive(false);

                CheckPoint44.SetActive(true);
                indicator = 4;
            }

            if (col.gameObject.tag == "Ctag5" && indicator == 4)
            {
                CheckPoint44.SetActive(false);
                CheckPoint45.SetActive(true);

                indicator = 5;
            }

            if (col.gameObject.tag == "Ctag6" && indicator == 5)
            {
                CheckPoint45.SetActive(false);

                CheckPoint46.SetActive(true);
                indicator = 6;
            }

            if (col.gameObject.tag == "Ctag7" && indicator == 6)
            {
                CheckPoint46.SetActive(false);

                CheckPoint47.SetActive(true);

                indicator = 7;
            }

            // Ctag8 hides CheckPoint47, the last stage-9 marker, and moves indicator from 7 to 8.
            if (col.gameObject.tag == "Ctag8" && indicator == 7)
            {
                CheckPoint47.SetActive(false);

                indicator = 8;
            }

            // Saves Stage9 = 9 once all eight steps are done.
            if (col.gameObject.tag == "Ftag" && indicator == 8)
            {
                trigger = 1; //Stage Clear
                PlayerPrefs.SetInt("Stage9", 9);
                print("Stage Clear");
                Time.timeScale = 0.2f; //Time Slow
            }
        }

        //checkpoint stage10
        if (Menu_Manager.CheckStage == 10)
        {
            // Stages 10, 11 and 12 each use this eight-step sequence, on CheckPoint48 to 55, 56 to
            // 63 and 64 to 71 respectively.
            if (col.gameObject.tag == "Ctag1")
            {
                indicator = 1;
                CheckPoint48.SetActive(false);
                CheckPoint49.SetActive(true);

            }

            if (col.gameObject.tag == "Ctag2" && indicator == 1)
            {
                CheckPoint49.SetActive(false);
                CheckPoint50.SetActive(true);
                indicator = 2;
            }

            if (col.gameObject.tag == "Ctag3" && indicator == 2)
            {
                CheckPoint50.SetActive(false);

                CheckPoint51.SetActive(true);
                indicator = 3;
            }

            if (col.gameObject.tag == "Ctag4" && indicator == 3)
            {
                CheckPoint51.SetActive(false);

                CheckPoint52.SetActive(true);
                indicator = 4;
            }

            if (col.gameObject.tag == "Ctag5" && indicator == 4)
            {
                CheckPoint52.SetActive(false);
                CheckPoint53.SetActive(true);
                indicator = 5;
            }

            if (col.gameObject.tag == "Ctag6" && indicator == 5)
            {
                CheckPoint53.SetActive(false);
                CheckPoint54.SetActive(true);

                indicator = 6;
            }

            if (col.gameObject.tag == "Ctag7" && indicator == 6)
            {
                CheckPoint54.SetActive(false);

                CheckPoint55.SetActive(true);
                indicator = 7;
            }

            // Last stage-10 step. Entering Ctag8 again at indicator 8 does nothing, because this
            // branch needs 7.
            if (col.gameObject.tag == "Ctag8" && indicator == 7)
            {
                CheckPoint55.SetActive(false);

                indicator = 8;
            }

            // Saves Stage10 = 10 at indicator 8.
            if (col.gameObject.tag == "Ftag" && indicator == 8)
            {
                trigger = 1; //Stage Clear
                PlayerPrefs.SetInt("Stage10", 10);
                print("Stage Clear");
                Time.timeScale = 0.2f; //Time Slow
            }
        }

        //checkpoint stage11
        if (Menu_Manager.CheckStage == 11)
        {
            // Stage 11 runs the same eight-step chain on markers CheckPoint56 to 63.
            if (col.gameObject.tag == "Ctag1")
            {
                indicator = 1;
                CheckPoint56.SetActive(false);
                CheckPoint57.SetActive(true);

            }

            if (col.gameObject.tag == "Ctag2" && indicator == 1)
            {
                CheckPoint57.SetActive(false);
                CheckPoint58.SetActive(true);
                indicator = 2;
            }

            if (col.gameObject.tag == "Ctag3" && indicator == 2)
            {
                CheckPoint58.SetActive(false);

                CheckPoint59.SetActive(true);
                indicator = 3;
            }

            if (col.gameObject.tag == "Ctag4" && indicator == 3)
            {
                CheckPoint59.SetActive(false);

                CheckPoint60.SetActive(true);
                indicator = 4;
            }

            if (col.gameObject.tag == "Ctag5" && indicator == 4)
            {
                CheckPoint60.SetActive(false);
                CheckPoint61.SetActive(true);

                indicator = 5;
            }

            if (col.gameObject.tag == "Ctag6" && indicator == 5)
            {
                CheckPoint61.SetActive(false);

                CheckPoint62.SetActive(true);
                indicator = 6;
            }

            if (col.gameObject.tag == "Ctag7" && indicator == 6)
            {
                CheckPoint62.SetActive(false);

                CheckPoint63.SetActive(true);

                indicator = 7;
            }

            if (col.gameObject.tag == "Ctag8" && indicator == 7)
            {
                CheckPoint63.SetActive(false);

                indicator = 8;
            }

            // Writes Stage11 = 11. Clearing the stage again rewrites the same value, so repeated
            // clears leave the stored value unchanged.
            if (col.gameObject.tag == "Ftag" && indicator == 8)
            {
                trigger = 1; //Stage Clear
                PlayerPrefs.SetInt("Stage11", 11);
                print("Stage Clear");
                Time.timeScale = 0.2f; //Time Slow
            }
        }

        //checkpoint stage12
        if (Menu_Manager.CheckStage == 12)
        {
            // Stage 12 runs eight steps on CheckPoint64 to 71.
            if (col.gameObject.tag == "Ctag1")
            {
                indicator = 1;
                CheckPoint64.SetActive(false);
                CheckPoint65.SetActive(true);

            }

            if (col.gameObject.tag == "Ctag2" && indicator == 1)
            {
                CheckPoint65.SetActive(false);
                CheckPoint66.SetActive(true);
                indicator = 2;
            }

            if (col.gameObject.tag == "Ctag3" && indicator == 2)
            {
                CheckPoint66.SetActive(false);

                CheckPoint67.SetActive(true);
                indicator = 3;
            }

            if (col.gameObject.tag == "Ctag4" && indicator == 3)
            {
                CheckPoint67.SetActive(false);

                CheckPoint68.SetActive(true);
                indicator = 4;
            }

            if (col.gameObject.tag == "Ctag5" && indicator == 4)
            {
                CheckPoint68.SetActive(false);
                CheckPoint69.SetActive(true);

                indicator = 5;
            }

            if (col.gameObject.tag == "Ctag6" && indicator == 5)
            {
                CheckPoint69.SetActive(false);

                CheckPoint70.SetActive(true);
                indicator = 6;
            }

            if (col.gameObject.tag == "Ctag7" && indicator == 6)
            {
                CheckPoint70.SetActive(false);

                CheckPoint71.SetActive(true);

                indicator = 7;
            }

            // After Ctag8 hides CheckPoint71, indicator 8 is the value that the stage-12 finish
            // checks.
            if (col.gameObject.tag == "Ctag8" && indicator == 7)
            {
                CheckPoint71.SetActive(false);

                indicator = 8;
            }

            if (col.gameObject.tag == "Ftag" && indicator == 8)
            {
                trigger = 1; //Stage Clear
                PlayerPrefs.SetInt("Stage12", 12);
                print("Stage Clear");
                Time.timeScale = 0.2f; //Time Slow
            }
        }

        //checkpoint stage13
        if (Menu_Manager.CheckStage == 13)
        {
            // Stage 13 has nine checkpoints on CheckPoint72 to 80 and introduces Ctag9; Ftag needs
            // indicator 9.
            if (col.gameObject.tag == "Ctag1")
            {
                indicator = 1;
                CheckPoint72.SetActive(false);
                CheckPoint73.SetActive(true);

            }

            if (col.gameObject.tag == "Ctag2" && indicator == 1)
            {
                CheckPoint73.SetActive(false);
                CheckPoint74.SetActive(true);
                indicator = 2;
            }

            if (col.gameObject.tag == "Ctag3" && indicator == 2)
            {
                CheckPoint74.SetActive(false);

                CheckPoint75.SetActive(true);
                indicator = 3;
            }

            if (col.gameObject.tag == "Ctag4" && indicator == 3)
            {
                CheckPoint75.SetActive(false);

                CheckPoint76.SetActive(true);
                indicator = 4;
            }

            if (col.gameObject.tag == "Ctag5" && indicator == 4)
            {
                CheckPoint76.SetActive(false);
                CheckPoint77.SetActive(true);
                indicator = 5;
            }

            if (col.gameObject.tag == "Ctag6" && indicator == 5)
            {
                CheckPoint77.SetActive(false);

                CheckPoint78.SetActive(true);
                indicator = 6;
            }

            if (col.gameObject.tag == "Ctag7" && indicator == 6)
            {
                CheckPoint78.SetActive(false);

                CheckPoint79.SetActive(true);
                indicator = 7;
            }

            if (col.gameObject.tag == "Ctag8" && indicator == 7)
            {
                CheckPoint79.SetActive(false);

                CheckPoint80.SetActive(true);

                indicator = 8;
            }

            // Ctag9 is accepted only at indicator 8 and hides CheckPoint80 without showing another
            // marker.
            if (col.gameObject.tag == "Ctag9" && indicator == 8)
            {
                CheckPoint80.SetActive(false);

                indicator = 9;
            }

            // Saves Stage13 = 13 once all nine steps are done.
            if (col.gameObject.tag == "Ftag" && indicator == 9)
            {
                trigger = 1; //Stage Clear
                PlayerPrefs.SetInt("Stage13", 13);
                print("Stage Clear");
                Time.timeScale = 0.2f; //Time Slow
            }
        }

        //checkpoint stage14
        if (Menu_Manager.CheckStage == 14)
        {
            // Stage 14 runs nine steps on CheckPoint81 to 89, in the same order as stage 13.
            if (col.gameObject.tag == "Ctag1")
            {
                indicator = 1;
                CheckPoint81.SetActive(false);
                CheckPoint82.SetActive(true);

            }

            if (col.gameObject.tag == "Ctag2" && indicator == 1)
            {
                CheckPoint82.SetActive(false);
                CheckPoint83.SetActive(true);
                indicator = 2;
            }

            if (col.gameObject.tag == "Ctag3" && indicator == 2)
            {
                CheckPoint83.SetActive(false);

                CheckPoint84.SetActive(true);
                indicator = 3;
            }

            if (col.gameObject.tag == "Ctag4" && indicator == 3)
            {
                CheckPoint84.SetActive(false);

                CheckPoint85.SetActive(true);
                indicator = 4;
            }

            if (col.gameObject.tag == "Ctag5" && indicator == 4)
            {
                CheckPoint85.SetActive(false);
                CheckPoint86.SetActive(true);

                indicator = 5;
            }

            if (col.gameObject.tag == "Ctag6" && indicator == 5)
            {
                CheckPoint86.SetActive(false);

                CheckPoint87.SetActive(true);
                indicator = 6;
            }

            if (col.gameObject.tag == "Ctag7" && indicator == 6)
            {
                CheckPoint87.SetActive(false);

                CheckPoint88.SetActive(true);

                indicator = 7;
            }

            if (col.gameObject.tag == "Ctag8" && indicator == 7)
            {
                CheckPoint88.SetActive(false);

                CheckPoint89.SetActive(true);

                indicator = 8;
            }

            // Last stage-14 checkpoint, moving indicator from 8 to 9.
            if (col.gameObject.tag == "Ctag9" && indicator == 8)
            {
                CheckPoint89.SetActive(false);

                indicator = 9;
            }

            if (col.gameObject.tag == "Ftag" && indicator == 9)
            {
                trigger = 1; //Stage Clear
                PlayerPrefs.SetInt("Stage14", 14);
                print("Stage Clear");
                Time.timeScale = 0.2f; //Time Slow
            }
        }

        //checkpoint stage15
        if (Menu_Manager.CheckStage == 15)
        {
            // Stage 15 runs nine steps on CheckPoint90 to 98, the last of the marker fields.
            if (col.gameObject.tag == "Ctag1")
            {
                indicator = 1;
                CheckPoint90.SetActive(false);
                CheckPoint91.SetActive(true);

            }

            if (col.gameObject.tag == "Ctag2" && indicator == 1)
            {
                CheckPoint91.SetActive(false);
                CheckPoint92.SetActive(true);
                indicator = 2;
            }

            if (col.gameObject.tag == "Ctag3" && indicator == 2)
            {
                CheckPoint92.SetActive(false);

                CheckPoint93.SetActive(true);
                indicator = 3;
            }

            if (col.gameObject.tag == "Ctag4" && indicator == 3)
            {
                CheckPoint93.SetActive(false);

                CheckPoint94.SetActive(true);
                indicator = 4;
            }

            if (col.gameObject.tag == "Ctag5" && indicator == 4)
            {
                CheckPoint94.SetActive(false);
                CheckPoint95.SetActive(true);

                indicator = 5;
            }

            if (col.gameObject.tag == "Ctag6" && indicator == 5)
            {
                CheckPoint95.SetActive(false);

                CheckPoint96.SetActive(true);
                indicator = 6;
            }

            if (col.gameObject.tag == "Ctag7" && indicator == 6)
            {
                CheckPoint96.SetActive(false);

                CheckPoint97.SetActive(true);

                indicator = 7;
            }

            if (col.gameObject.tag == "Ctag8" && indicator == 7)
            {
                CheckPoint97.SetActive(false);

                CheckPoint98.SetActive(true);

                indicator = 8;
            }

            // Ctag9 ends the chain by hiding CheckPoint98 and setting indicator to 9.
            if (col.gameObject.tag == "Ctag9" && indicator == 8)
            {
                CheckPoint98.SetActive(false);

                indicator = 9;
            }

            // Finishing stage 15 sets trigger and slows time as in the other stages, but writes no
            // PlayerPrefs key.
            if (col.gameObject.tag == "Ftag" && indicator == 9)
            {
                trigger = 1; //Stage Clear
                print("Stage Clear");
                Time.timeScale = 0.2f; //Time Slow
            }
        }
    }

}
