/*
 * Handles the main menu: the quit dialog, bus selection, three pages of level buttons and the
 * hand-off to the levels scene. The static playing flag, set by MainUi before it loads this scene,
 * decides whether Start opens the plain menu or the level page that matches the player's progress.
 * Progress lives in PlayerPrefs. level_unlocker writes it, Start reads Activelevels, and
 * level_load stores levelNum for LevelHandler to read after the scene change. Most handlers also
 * swap the ad banner while ADSUNLOCK is 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

using System;
using admob;
using Soomla;
using Heyzap;
using System.Runtime.CompilerServices;
using UnityEngine.iOS;

public class MainMenu : MonoBehaviour {
    public GameObject QuitPanel;
    public GameObject menu_panel;

    public GameObject levelsPanel;
    public GameObject levelsPanels2;
    public GameObject levelsPanel3;
    public GameObject loadingPanel;
    public Button[] Lev_Btn;
    public GameObject busSelection;
    public GameObject busSlct;
    public GameObject bus2;
    public GameObject lockImg;

    // Use this for initialization
    void Start()
    {
        Debug.Log("MainMenu.playing " + playing);
            // ADSUNLOCK at 0, which is also the value when it was never set, means ads are shown.
            // A fixed cutoff date picks a standard or a native banner, and the other kind is
            // removed so only one shows.
            if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
            {
                if (System.DateTime.Now >= new System.DateTime(2018, 3, 1))
                {
                    print("banner");
                    admob.Admob.Instance().showBannerRelative(new admob.AdSize(280, 300), admob.AdPosition.BOTTOM_RIGHT, 0,"defaultBanner");
                    admob.Admob.Instance().removeNativeBanner("Native1");
                }
                else
                {
                    print(" Native banner");
                    admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 300), admob.AdPosition.BOTTOM_RIGHT , 0, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "Native1");
                    admob.Admob.Instance().removeBanner("defaultBanner");
                }
                
                Debug.Log(" kyun ni hua remove "); 
            }
               
                // Activelevels picks the page of level buttons: up to 7 opens levelsPanel, 8 to 14
                // opens levelsPanels2 and above 14 opens levelsPanel3; for example, 10 opens the
                // second page.
                if (playing && PlayerPrefs.GetInt("Activelevels")<=7)
                {
                    menu_panel.SetActive(false);
                    levelsPanel.SetActive(true);
                }
                else if (playing && PlayerPrefs.GetInt("Activelevels") <= 14 && PlayerPrefs.GetInt("Activelevels") > 7)
                {
                    menu_panel.SetActive(false);
                    levelsPanels2.SetActive(true);
                }
                else if (playing && PlayerPrefs.GetInt("Activelevels") > 14)
                {
                    menu_panel.SetActive(false);
                    levelsPanel3.SetActive(true);
                }
                else if (!playing)
                {
                    menu_panel.SetActive(true);
                    // On first entry the flag is false, so the menu shows. Setting it here makes
                    // later loads of this scene open a level page, unless MainUi.homePanel clears
                    // it first.
                    playing = true;
                }
    }
    /// <summary>
    /// The index is saved as levelNum and read by LevelHandler.Awake in the levels scene, so it
    /// must fit that scene's levels array.
    /// </summary>
    public void level_load(int i)
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            if (System.DateTime.Now >= new System.DateTime(2018, 3, 1))
            {
                print("banner");
                admob.Admob.Instance().showBannerRelative(new admob.AdSize(600, 300), admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
                admob.Admob.Instance().removeNativeBanner("Native1");
            }
            else
            {
                print(" Native banner");
                admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(600, 300), admob.AdPosition.TOP_CENTER, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "Native1");
                admob.Admob.Instance().removeBanner("defaultBanner");
            }
        }
        PlayerPrefs.SetInt("levelNum", i);
        StartCoroutine(Loader());
    }

    /// <summary>
    /// Leaves the menu for bus selection and shows a smart banner at the top in place of any native
    /// banner.
    /// </summary>
    public void level_selection_panel()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            admob.Admob.Instance().removeNativeBanner("Native1");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
        menu_panel.SetActive(false);
        busSelection.SetActive(true);
        busSlct.SetActive(true);
        lockImg.SetActive(false);
    }
    /// <summary>
    /// The yield returns control for at least one frame after the loading panel is activated,
    /// before LoadScene runs.
    /// </summary>
    IEnumerator Loader()
    {

        loadingPanel.SetActive(true);
        yield return new WaitForSeconds(.001f);
        SceneManager.LoadScene("levels");
    }

    /// <summary>
    /// This and the next three handlers page forward and back between the three level panels, each
    /// hiding one page and showing its neighbour.
    /// </summary>
    public void next_level_panel()
    {
        
        levelsPanel.SetActive(false);
        levelsPanels2.SetActive(true);
    }
    public void next_level_panelLoader2()
    {
        levelsPanels2.SetActive(false);
        levelsPanel3.SetActive(true);
    }

    public void back_button_press()
    {
        levelsPanels2.SetActive(false);
        levelsPanel.SetActive(true);
    }
    public void back_button_press2()
    {
        levelsPanel3.SetActive(false);
        levelsPanels2.SetActive(true);
    }



    /// <summary>
    /// Stores the same number both as the lock-image count read by LevelManager and as the page
    /// selector read by Start.
    /// </summary>
    public void level_unlocker(int level_number)
    {
        PlayerPrefs.SetInt("CompleteLevel", level_number);
        PlayerPrefs.SetInt("Activelevels", level_number);
    }


 

    public void OnClickExit()
    {
        menu_panel.SetActive(false);
        QuitPanel.SetActive(true);
    }

    public void onNoClick()
    {
        QuitPanel.SetActive(false);
        menu_panel.SetActive(true);
    }
    public void YesClick()
    {
        Application.Quit();
    }
 

    public void backButon()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            admob.Admob.Instance().removeNativeBanner("Native1");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }

        levelsPanel.SetActive(false);
        busSelection.SetActive(true);
        busSlct.SetActive(true);

    }

    /// <summary>
    /// Returns from bus selection to the menu, also hiding bus2, and moves the ad to the
    /// bottom-right banner.
    /// </summary>
    public void backButon2()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            if (System.DateTime.Now >= new System.DateTime(2018, 3, 1))
            {
                print("banner");
                admob.Admob.Instance().showBannerRelative(new admob.AdSize(280,300), admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
                admob.Admob.Instance().removeNativeBanner("Native1");
            }
            else
            {
                print(" Native banner");
                admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 300), admob.AdPosition.BOTTOM_RIGHT , 0, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "Native1");
                admob.Admob.Instance().removeBanner("defaultBanner");
            }
        }

        busSelection.SetActive(false);
        busSlct.SetActive(false);
        bus2.SetActive(false);
        menu_panel.SetActive(true);
    }

    /// <summary>
    /// Static, so it survives scene loads; it starts false on launch.
    /// </summary>
    public static bool playing = false;

    public void OnRateUs()
    {
        Application.OpenURL("market://details?id=YOUR_PACKAGE_NAME");
    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ZenlaLio");
    }
}
