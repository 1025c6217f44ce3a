/*
 * When the player reaches this trigger, shows a left-station notice. Three seconds later, the
 * showPanel coroutine replaces the notice with the lose panel and nearly freezes game time. Unless
 * ads are unlocked, it then shows a banner and tries one interstitial.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Heyzap;

public class LeftStation : MonoBehaviour {
    public GameObject Losepanel;
    public GameObject leftStationPanel;
  
   
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            leftStationPanel.SetActive(true);
            // Started by name, so each entry into the trigger starts a separate coroutine.
            StartCoroutine("showPanel");
        }
    }
    IEnumerator showPanel()
    {
        yield return new WaitForSeconds(3);
        leftStationPanel.SetActive(false);
        Losepanel.SetActive(true);
        // The near-zero scale is set only after the wait, because WaitForSeconds counts scaled
        // time.
        Time.timeScale = 0.00001f;
        //interstitial Ad
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            // Compares the clock with a fixed cutoff to pick a standard or a native banner, and
            // removes the other kind so only one shows.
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


            // Tries the providers in order and shows at most one interstitial.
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

      
    }
}
