/*
 * Handles the in-level pause, resume, restart, home and next-level buttons. Pause nearly freezes
 * game time and pauses all audio. Each other handler sets both back before continuing, because
 * timeScale and AudioListener.pause are global and persist across scene loads. homePanel and
 * nextlevelSelectionPanel set MainMenu.playing before loading a scene, which decides whether the
 * menu opens at its top or on a level page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System;
using admob;
using Heyzap;

public class MainUi : MonoBehaviour {

    public GameObject pause_panel;

    public GameObject youWon;
    public GameObject loadingPanel;

    // Use this for initialization
    void Start ()
    {
        // Resets the global time scale, which a pause or lose panel in a previous scene may have
        // left near zero.
        Time.timeScale = 1;
    }

    // Update is called once per frame
    void Update () {
		
	}
    

    public void onPauseClick()
    {
        // While ads are not unlocked, shows one kind of banner and tries the interstitial
        // providers in order, showing at most one.
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            if (System.DateTime.Now >= new System.DateTime(2018, 3, 1))
            {
                print("banner");
                admob.Admob.Instance().showBannerRelative(new admob.AdSize(280, 300), admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
                admob.Admob.Instance().removeNativeBanner("Native1");
            }
            else
            {
                print(" Native banner");
                admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 300), admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "Native1");
                admob.Admob.Instance().removeBanner("defaultBanner");
            }
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            else if (HZInterstitialAd.IsAvailable())
            {
                HZInterstitialAd.fetch();
                HZInterstitialAd.show();

            }
            else if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().loadInterstitial();
                admob.Admob.Instance().showInterstitial();
            }
        }
        // 0.00001 rather than 0: one second of game time then takes 100000 real seconds, so
        // movement and scaled waits stop in practice.
        Time.timeScale = 0.00001f;
        pause_panel.SetActive(true);
        AudioListener.pause = true;
    }

    public void onResumeClick()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            // Replaces the larger pause banner with a standard banner at the top right.
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
            admob.Admob.Instance().removeNativeBanner("Native1");
        }
        Time.timeScale = 1;
        pause_panel.SetActive(false);
        AudioListener.pause = false;
    }


    public void onRestartClick()
    {
        // Time and audio are reset first because they are global and would otherwise carry into
        // the reloaded scene.
        Time.timeScale = 1;
        AudioListener.pause = false;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name );
    }

    public void homePanel()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().removeNativeBanner("Native1");
        // False makes MainMenu.Start show the top menu when that scene next starts.
        MainMenu.playing = false;
        Time.timeScale = 1;
        AudioListener.pause = false;
       
        Debug.Log("MainMenu.playing " + MainMenu.playing);
        SceneManager.LoadScene("Loading");
    }

   public void nextlevelSelectionPanel()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            if (System.DateTime.Now >= new System.DateTime(2018, 3, 1))
            {
                print("banner");
                admob.Admob.Instance().showBannerRelative(new admob.AdSize(280, 300), admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
                admob.Admob.Instance().removeNativeBanner("Native1");
            }
            else
            {
                print(" Native banner");
                admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 300), admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "Native1");
                admob.Admob.Instance().removeBanner("defaultBanner");
            }
        }
        Time.timeScale =1;
        AudioListener.pause = false;
        // True makes MainMenu.Start open the level page that matches Activelevels.
        MainMenu.playing = true;
        SceneManager.LoadScene("MainMenu");
      
       
    }
}
