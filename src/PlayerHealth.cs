/*
 * Tracks the player's health as a fraction from 1 down to 0, shows it on a slider and switches to
 * the failed screen once it runs out. Start resets health to 1 and pulls panel and gun references
 * from LevelHandler.
 */
using UnityEngine;
using System.Collections;

public class PlayerHealth : MonoBehaviour {
    GameObject levelHandlerObj;
    GameObject failedPanel,hudPanel;
    GameObject gunView,m24_gun;
    GameObject PlayerHitImage;
    public GameObject RadarCamera;
    public GameObject healthBar;
    public float healthValue;

    public bool isShowAd;
	void Start ()
    {
        healthValue = 1;

        levelHandlerObj = GameObject.Find("LevelHandler");
        failedPanel = levelHandlerObj.GetComponent<LevelHandler>().FailedPanel;
        hudPanel = levelHandlerObj.GetComponent<LevelHandler>().HudPanel;
        gunView = levelHandlerObj.GetComponent<LevelHandler>().gunView;
        m24_gun = levelHandlerObj.GetComponent<LevelHandler>().m24_gun;
        PlayerHitImage = levelHandlerObj.GetComponent<LevelHandler>().playerHitImage;
	}
	
	void Update () 
    {

	}
    /// <summary>
    /// Subtracts v and then branches. For example, four hits of 0.25 show the hit image at 0.75,
    /// 0.5 and 0.25, and the fourth reaches 0 and fails. Any later hit re-runs the failure branch,
    /// and only isShowAd keeps the ad request to one.
    /// </summary>
    public void  DecreasePlayerHealth(float v)
    {
        healthValue = healthValue - v;
        if (healthValue > 0.0f)
        {
            PlayerHitImage.SetActive(true);
            healthBar.GetComponent<UISlider>().sliderValue = healthValue;    
        }
        else if (healthValue <= 0.0f)
        {
            GameObject.Find("Player").GetComponent<FPSInputController>().enabled = false;
            failedPanel.SetActive(true);
            // Mutes all audio; the Replay button in ButtonClicksForGamePlay sets volume back to 1.
            AudioListener.volume = 0;
            RadarCamera.SetActive(false);
            hudPanel.SetActive(false);
            gunView.SetActive(false);

            if (!isShowAd)
            {
                isShowAd = true;
                ShowIntersertialAdds();
            }
            HidingGunMethod();
           
            
        }
    }
    void HidingGunMethod()
    {
        m24_gun.GetComponent<Gun>().Zooming = false;
        m24_gun.SetActive(false);
    }
    void ShowIntersertialAdds()
    {
        StartCoroutine("waitForSeconds");    
    }
    IEnumerator waitForSeconds()
    {
        // Waits 0.7 seconds of scaled time before asking the object tagged ads for an
        // interstitial.
        yield return new WaitForSeconds(0.7f);
        GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsImplementation>().SendMessage("show_admob_interstitial");    
    }
}
