/*
 * Counts enemy kills against a per-level target and, once the target is met, ends the level and
 * records progress in PlayerPrefs. Awake turns the scene name into the PlayerPrefs key for that
 * mode, Start reads the current level from that key and looks up the kill target, and a check
 * repeating every half second compares the counter with it. On completion it hides the gun, HUD
 * and radar, shows the mission complete panel, freezes time and stores the unlock flags; the Next
 * button in ButtonClicksForGamePlay then advances the same key.
 */
using UnityEngine;

public class Score : MonoBehaviour 
{
    /// <summary>
    /// Kill count compared against needToKillInLevel and shown on killEnemy; Start resets it to 0.
    /// </summary>
    public int noOfEnemiesKilled;
    int needToKillInLevel;
    int currentLevelNumber;
    GameObject playerObj;
    GameObject levelHandlerObj,hudPanel,pausePanel,missionComPanel,gunView;
    GameObject m24Gun, RADARCamera;
    /// <summary>
    /// NGUI labels for the target and the current count, rewritten in Update.
    /// </summary>
    public UILabel target;
    public UILabel killEnemy;
    
    /// <summary>
    /// PlayerPrefs key for the current mode's level counter, the same keys ButtonClicksForGamePlay
    /// increments; it stays null in any scene Awake does not list.
    /// </summary>
    string modeVisePrefs;
    /// <summary>
    /// Set once the interstitial has been requested, so a scene load asks for at most one ad.
    /// </summary>
    public bool isShowAd;
    /// <summary>
    /// Runs before Start, so modeVisePrefs is ready when Start reads the level counter from it.
    /// </summary>
    void Awake()
    {
        string sceneName=Application.loadedLevelName;
        if (sceneName == "GamePlayRegion01")
        {
            modeVisePrefs = "CurrentLevelInMode1";
        }
        else if (sceneName == "SnowScene")
        {
            modeVisePrefs = "CurrentLevelInSnowMode";
        }
        else if (sceneName == "GamePlayRegion04")
        {
            modeVisePrefs = "CurrentLevelInWaterMode";
        }
        else if (sceneName == "DesertScene")
        {
            modeVisePrefs = "Mode4";
        }
      
    }
	void Start ()
    {

        // Defaults to level 1 when the key has never been written, that is on the first play of a
        // mode.
        currentLevelNumber = PlayerPrefs.GetInt(modeVisePrefs, 1);
        // Must come after the line above, because AssignKilledTask reads currentLevelNumber and
        // modeVisePrefs rather than its argument.
        AssignKilledTask(currentLevelNumber);
        noOfEnemiesKilled = 0;
        // First check after 2 seconds, then every 0.5 seconds of scaled time; the references
        // fetched below are in place long before the first call.
        InvokeRepeating("GameStatusChecker", 2f, 0.5f);
        levelHandlerObj = GameObject.Find("LevelHandler");
        hudPanel = levelHandlerObj.GetComponent<LevelHandler>().HudPanel;
        playerObj = levelHandlerObj.GetComponent<LevelHandler>().Player;
        pausePanel = levelHandlerObj.GetComponent<LevelHandler>().PauseGamePanel;
        missionComPanel = levelHandlerObj.GetComponent<LevelHandler>().MissionCompletePanel;
        gunView = levelHandlerObj.GetComponent<LevelHandler>().gunView;
        m24Gun = levelHandlerObj.GetComponent<LevelHandler>().m24_gun;
        RADARCamera = levelHandlerObj.GetComponent<LevelHandler>().RadarCam;
	}

	void Update () 
    {
        // Refreshed every frame from the fields; "" + int turns each count into text.
        target.text = "" + needToKillInLevel;
        killEnemy.text = "" + noOfEnemiesKilled;       	
	}
    void GameStatusChecker()
    {
        // Same as noOfEnemiesKilled >= needToKillInLevel, so overshooting the target still
        // completes the level. If the target stayed 0 (a level outside 1 to 10), the first check
        // at 2 seconds completes the level at once.
        if (noOfEnemiesKilled == needToKillInLevel||noOfEnemiesKilled>needToKillInLevel)
        {
            // Hiding the gun also turns off the player's input controller behind the completion
            // panel.
            HidingGunMethod();
            hudPanel.SetActive(false);
            RADARCamera.SetActive(false);
            missionComPanel.SetActive(true);
            if (!isShowAd)
            {
                isShowAd = true;
                ShowIntersertialAdds();
            }
            // Stops the repeat before the level moves on. Once Next restores scale 1, a check
            // still running would fire within Next's one-second delay, set the scale back to 0 and
            // stall the scene reload.
            CancelInvoke("GameStatusChecker");
            // Set after the ad call, which happens at once here; only the Next, Replay and Home
            // buttons set the scale back to 1.
            Time.timeScale = 0f;
            
            // Finishing level n stores "False" under Level(n+1)Mode(k), where k is 1 for the
            // region-01 key, 2 for snow, 3 for water and 4 for Mode4; for example, finishing water
            // level 4 writes Level5Mode3.
            if (currentLevelNumber == 1)
            {
                if (modeVisePrefs == "CurrentLevelInMode1")
                {
                    PlayerPrefs.SetString("Level2Mode1", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                {
                    PlayerPrefs.SetString("Level2Mode2", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                {
                    PlayerPrefs.SetString("Level2Mode3", "False");
                }
                else if (modeVisePrefs == "Mode4")
                {
                    PlayerPrefs.SetString("Level2Mode4", "False");
                }
                    
            }
            else if (currentLevelNumber == 2)
            {
                if (modeVisePrefs == "CurrentLevelInMode1")
                {
                    PlayerPrefs.SetString("Level3Mode1", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                {
                    PlayerPrefs.SetString("Level3Mode2", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                {
                    PlayerPrefs.SetString("Level3Mode3", "False");
                }
                else if (modeVisePrefs == "Mode4")
                {
                    PlayerPrefs.SetString("Level3Mode4", "False");
                }
            }
            else if (currentLevelNumber == 3)
            {
                if (modeVisePrefs == "CurrentLevelInMode1")
                {
                    PlayerPrefs.SetString("Level4Mode1", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                {
                    PlayerPrefs.SetString("Level4Mode2", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                {
                    PlayerPrefs.SetString("Level4Mode3", "False");
                }
                else if (modeVisePrefs == "Mode4")
                {
                    PlayerPrefs.SetString("Level4Mode4", "False");
                }
            }
            else if (currentLevelNumber == 4)
            {
                if (modeVisePrefs == "CurrentLevelInMode1")
                {
                    PlayerPrefs.SetString("Level5Mode1", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                {
                    PlayerPrefs.SetString("Level5Mode2", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                {
                    PlayerPrefs.SetString("Level5Mode3", "False");
                }
                else if (modeVisePrefs == "Mode4")
                {
                    PlayerPrefs.SetString("Level5Mode4", "False");
                }

            }
            else if (currentLevelNumber == 5)
            {
                // Level 5 also stores "False" under the following mode's lock key: region 01
                // writes ModeTwoLock, snow ModeThreeLock and water ModeFourLock, while Mode4
                // writes no lock key.
                if (modeVisePrefs == "CurrentLevelInMode1")
                {
                    PlayerPrefs.SetString("Level6Mode1", "False");
                    PlayerPrefs.SetString("ModeTwoLock", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                {
                    PlayerPrefs.SetString("Level6Mode2", "False");
                    PlayerPrefs.SetString("ModeThreeLock", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                {
                    PlayerPrefs.SetString("Level6Mode3", "False");
                    PlayerPrefs.SetString("ModeFourLock", "False");
                }
                else if (modeVisePrefs == "Mode4")
                {
                    PlayerPrefs.SetString("Level6Mode4", "False");
                }
            }
            else if (currentLevelNumber == 6)
            {
                if (modeVisePrefs == "CurrentLevelInMode1")
                {
                    PlayerPrefs.SetString("Level7Mode1", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                {
                    PlayerPrefs.SetString("Level7Mode2", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                {
                    PlayerPrefs.SetString("Level7Mode3", "False");
                }
                else if (modeVisePrefs == "Mode4")
                {
                    PlayerPrefs.SetString("Level7Mode4", "False");
                }
            }
            else if (currentLevelNumber == 7)
            {
                if (modeVisePrefs == "CurrentLevelInMode1")
                {
                    PlayerPrefs.SetString("Level8Mode1", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                {
                    PlayerPrefs.SetString("Level8Mode2", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                {
                    PlayerPrefs.SetString("Level8Mode3", "False");
                }
                else if (modeVisePrefs == "Mode4")
                {
                    PlayerPrefs.SetString("Level8Mode4", "False");
                }
            }
            else if (currentLevelNumber == 8)
            {
                if (modeVisePrefs == "CurrentLevelInMode1")
                {
                    PlayerPrefs.SetString("Level9Mode1", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                {
                    PlayerPrefs.SetString("Level9Mode2", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                {
                    PlayerPrefs.SetString("Level9Mode3", "False");
                }
                else if (modeVisePrefs == "Mode4")
                {
                    PlayerPrefs.SetString("Level9Mode4", "False");
                }
            }
            else if (currentLevelNumber == 9)
            {
                if (modeVisePrefs == "CurrentLevelInMode1")
                {
                    PlayerPrefs.SetString("Level10Mode1", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                {
                    PlayerPrefs.SetString("Level10Mode2", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                {
                    PlayerPrefs.SetString("Level10Mode3", "False");
                }
                else if (modeVisePrefs == "Mode4")
                {
                    PlayerPrefs.SetString("Level10Mode4", "False");
                }
            }
            else if (currentLevelNumber == 10)
            {
                
                // Level 10 writes no further level key, only the same next-mode lock keys as level
                // 5, and nothing at all for Mode4.
                if (modeVisePrefs == "CurrentLevelInMode1")
                {
                    PlayerPrefs.SetString("ModeTwoLock", "False");
                }

                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                {
                    PlayerPrefs.SetString("ModeThreeLock", "False");
                }
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                {
                    PlayerPrefs.SetString("ModeFourLock", "False");
                }
            }
            
            
        }
    }

    /// <summary>
    /// Looks up the kill target in a table keyed by level and mode. The water and Mode4 columns are
    /// identical, snow never exceeds them, and the else branch (region 01, or a null key) is lowest
    /// or equal; for example, level 4 needs 13, 13, 12 and 11. A level outside 1 to 10 leaves the
    /// target at 0.
    /// </summary>
    void AssignKilledTask(int num)
    {
        // Branches on currentLevelNumber rather than num; Start passes that same field, so the two
        // agree.
        if (currentLevelNumber == 1)
            {
                if (modeVisePrefs == "Mode4")
                    needToKillInLevel = 7;
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                    needToKillInLevel = 7;

                  else if (modeVisePrefs == "CurrentLevelInSnowMode")
                    needToKillInLevel = 5;
                  else needToKillInLevel = 4;
            }
            else if (currentLevelNumber == 2)
            {
                if (modeVisePrefs == "Mode4")
                    needToKillInLevel = 9;
                 else if (modeVisePrefs == "CurrentLevelInWaterMode")
                    needToKillInLevel = 9;
                 else if (modeVisePrefs == "CurrentLevelInSnowMode")
                    needToKillInLevel = 9;
                 else needToKillInLevel = 6;
            }
            else if (currentLevelNumber == 3)
            {
                if (modeVisePrefs == "Mode4")
                    needToKillInLevel = 12;
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                    needToKillInLevel = 12;
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                    needToKillInLevel = 12;
                else needToKillInLevel = 9;
                
            }
            else if (currentLevelNumber == 4)
            {
                if (modeVisePrefs == "Mode4")
                    needToKillInLevel = 13;
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                    needToKillInLevel = 13;
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                    needToKillInLevel = 12;
                    else
                        needToKillInLevel = 11;
                
            }
            else if (currentLevelNumber == 5)
            {
                if (modeVisePrefs == "Mode4")
                    needToKillInLevel = 12;
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                    needToKillInLevel = 12;
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                    needToKillInLevel = 11;
                else needToKillInLevel = 10;
               
            }
            else if (currentLevelNumber == 6)
            {
                if (modeVisePrefs == "Mode4")
                    needToKillInLevel = 15;
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                    needToKillInLevel = 15;
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                    needToKillInLevel = 14;
                else needToKillInLevel = 12;
               
            }
            else if (currentLevelNumber == 7)
            {
                // Level 7 asks for 17 kills in every mode.
                if (modeVisePrefs == "Mode4")
                    needToKillInLevel = 17;
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                    needToKillInLevel = 17;
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                    needToKillInLevel = 17;
                else needToKillInLevel = 17;

                
            }
            else if (currentLevelNumber == 8)
            {
                if (modeVisePrefs == "Mode4")
                    needToKillInLevel = 18;
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                    needToKillInLevel = 18;
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                    needToKillInLevel = 18;
                else needToKillInLevel = 17;
                
            }
            else if (currentLevelNumber == 9)
            {
                if (modeVisePrefs == "Mode4")
                    needToKillInLevel = 19;
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                    needToKillInLevel = 19;
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                    needToKillInLevel = 18;
                else needToKillInLevel = 17;
                
            }
            else if (currentLevelNumber == 10)
            {
                if (modeVisePrefs == "Mode4")
                    needToKillInLevel = 21;
                else if (modeVisePrefs == "CurrentLevelInWaterMode")
                    needToKillInLevel = 21;
                else if (modeVisePrefs == "CurrentLevelInSnowMode")
                    needToKillInLevel = 21;
                else needToKillInLevel = 20;
            }
    }
    /// <summary>
    /// Turns off input on the object named Player, clears the gun's zoom flag and deactivates the
    /// gun, the same steps the pause button takes.
    /// </summary>
    void HidingGunMethod()
    {
        GameObject.Find("Player").GetComponent<FPSInputController>().enabled = false;
        m24Gun.GetComponent<Gun>().Zooming = false;
        m24Gun.SetActive(false);
    }
    void ShowIntersertialAdds()
    {

        // Requests the interstitial at once. A WaitForSeconds delay like the one in PlayerHealth
        // would not elapse here, because the caller sets the time scale to 0 right afterwards.
        GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsImplementation>().SendMessage("show_admob_interstitial");
    }
}
