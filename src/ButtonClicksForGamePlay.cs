/*
 * Handles the in-game menu buttons from one script and picks the action by the name of the
 * GameObject it sits on. Start copies panel, player, gun and radar references out of the
 * LevelHandler component once, so that object must exist before any button is pressed. Pause
 * freezes time and swaps the HUD for the pause panel, and Resume undoes both. Next advances a
 * per-scene level counter in PlayerPrefs and reloads the same scene, where Score reads that
 * counter to pick the new kill target.
 */
using UnityEngine;

public class ButtonClicksForGamePlay : MonoBehaviour {
    GameObject playerObj;
    GameObject levelHandlerObj,hudPanel,pausePanel,failedPanel,gunView;
    GameObject m24Gun, RADARCamera;
    GameObject BloodImage,BlackImage;
    SoundHandler soundObj;
    string currentSceneName;
	void Start ()
    {
        levelHandlerObj = GameObject.Find("LevelHandler");
        hudPanel = levelHandlerObj.GetComponent<LevelHandler>().HudPanel;
        playerObj = levelHandlerObj.GetComponent<LevelHandler>().Player;
        pausePanel = levelHandlerObj.GetComponent<LevelHandler>().PauseGamePanel;
        failedPanel = levelHandlerObj.GetComponent<LevelHandler>().FailedPanel;
        gunView = levelHandlerObj.GetComponent<LevelHandler>().gunView;
        m24Gun = levelHandlerObj.GetComponent<LevelHandler>().m24_gun;
        RADARCamera = levelHandlerObj.GetComponent<LevelHandler>().RadarCam;
        BloodImage = levelHandlerObj.GetComponent<LevelHandler>().RedBlood;
        BlackImage = levelHandlerObj.GetComponent<LevelHandler>().SpBlack;
        soundObj = levelHandlerObj.GetComponent<SoundHandler>();
        currentSceneName = Application.loadedLevelName;
	}

	void Update () 
    {
	
	}
    /// <summary>
    /// Branches on this GameObject's name, so renaming a button in the scene cuts it off from its
    /// action, and a name matching no branch does nothing.
    /// </summary>
    void OnClick()
    {
        if (name == "btnPause")
        {      
            GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsImplementation>().SendMessage("show_admob_interstitial");
            playerObj.GetComponent<FPSInputController>().enabled = false;
            hudPanel.SetActive(false);
            pausePanel.SetActive(true);
            HidingGunMethod();
            RADARCamera.SetActive(false);
            // Stops physics, animation and scaled-time Invokes until Resume, Next, Replay or Home
            // sets the scale back to 1.
            Time.timeScale = 0.0f;
          
        }
        else if(name == "btnNext")
        {
            // Restored before the Invoke below because Invoke runs on scaled time: Score sets the
            // scale to 0 on mission complete, and at 0 the one-second reload would never fire.
            Time.timeScale = 1.0f;
            if (currentSceneName == "GamePlayRegion01")
            {
                // Each scene keeps its own counter under the same keys Score.Awake uses. For
                // example, finishing level 3 in SnowScene stores 4, and after the reload Score
                // sets 12 kills for snow level 4. A scene not listed here gets no reload.
                int level = PlayerPrefs.GetInt("CurrentLevelInMode1", 1);
                PlayerPrefs.SetInt("CurrentLevelInMode1", level + 1);
                Invoke("LoadedLevelNext", 1f);
            }
            else if(currentSceneName == "SnowScene")
            {
                int level = PlayerPrefs.GetInt("CurrentLevelInSnowMode", 1);
                PlayerPrefs.SetInt("CurrentLevelInSnowMode", level + 1);
                Invoke("LoadedLevelNext", 1f);
            }
           else if (currentSceneName == "GamePlayRegion04")
            {
                int level = PlayerPrefs.GetInt("CurrentLevelInWaterMode", 1);
                PlayerPrefs.SetInt("CurrentLevelInWaterMode", level + 1);
                Invoke("LoadedLevelNext", 1f);
            }
            else if (currentSceneName == "DesertScene")
            {
                int level = PlayerPrefs.GetInt("Mode4", 1);
                PlayerPrefs.SetInt("Mode4", level + 1);
                Invoke("LoadedLevelNext", 1f);
            }
           
        }
       else if (name == "btnMore")
           {
              Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
          }
        else if (name == "btnReplay")
        {
            Time.timeScale = 1.0f;
            GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsImplementation>().SendMessage("show_admob_interstitial");
            Application.LoadLevel(Application.loadedLevel);
            // Brings sound back after PlayerHealth mutes the listener on failure.
            AudioListener.volume=1;
        }
        else if (name == "btnRetry")
        {
            GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsImplementation>().SendMessage("show_admob_interstitial");
            Application.LoadLevel(Application.loadedLevel);
        }
        else if (name == "btnHome")
        {
            Time.timeScale = 1.0f;
            Application.LoadLevel("GP01");
        }
        else if (name == "btnResume")
        {
            Time.timeScale = 1.0f;
            playerObj.GetComponent<FPSInputController>().enabled = true;
            RADARCamera.SetActive(true);
            gunView.SetActive(true);
            pausePanel.SetActive(false);
            hudPanel.SetActive(true);
            m24Gun.SetActive(true);
            print("rr");
        }
        
    }
    void HidingGunMethod()
    {
        // Turns off input on the object named Player, clears the gun's zoom flag and hides the
        // gun; btnResume re-enables input through playerObj and reactivates the gun.
        GameObject.Find("Player").GetComponent<FPSInputController>().enabled = false;
        m24Gun.GetComponent<Gun>().Zooming = false;
        m24Gun.SetActive(false);
    }
    void LoadedLevelNext()
    {
        // Reloads the same scene; the level change lives only in the PlayerPrefs counter written
        // before the Invoke.
        Application.LoadLevel(Application.loadedLevel);
    }
}
