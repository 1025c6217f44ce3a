/*
 * Two seconds after this object starts, shows the lose panel, nearly freezes game time and puts up
 * ads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;

public class ObjectLosePanel : MonoBehaviour {

    public GameObject losePanel;

    // Use this for initialization
    void Start ()
    {
        StartCoroutine("losePanelActive");
    }

    // Update is called once per frame
    void Update () {
		
	}




    /// <summary>
    /// The two-second wait runs in scaled time and ends before the near-freeze below is applied.
    /// </summary>
    IEnumerator losePanelActive()
    {
        yield return new WaitForSeconds(2);
        losePanel.SetActive(true);
        //For interstitial
        Time.timeScale = 0.00001f;
        // This path does not read ADSUNLOCK. It compares the clock with a fixed cutoff to pick a
        // standard or native banner and removes the other kind.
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


        // Tries each interstitial provider in order and shows at most one.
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
