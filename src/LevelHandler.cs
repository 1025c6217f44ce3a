/*
 * Activates the level chosen in the menu and holds it nearly paused behind two instruction panels
 * until the player dismisses them.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Heyzap;

public class LevelHandler : MonoBehaviour {
    public GameObject[] levels;
    public GameObject inst1;
    public GameObject inst2;
    
    public static int current__level;
    public static int car_index;
    public static int dropingAreaNum;
    // Use this for initialization
    void Start () {
        //banner Ad
        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
        Debug.Log("banner ok");
        inst1.SetActive(true);
        inst2.SetActive(true);
        // Start runs after Awake, so this near-zero scale overrides the 1 set in level_Loader
        // until onClick2 restores it.
        Time.timeScale = 0.00001f;
    }


    private void Awake()
    {
        // levelNum is written by MainMenu.level_load and reads 0 if never set; it must be a valid
        // index into levels.
        level_Loader(PlayerPrefs.GetInt("levelNum"));
        dropingAreaNum = PlayerPrefs.GetInt("levelNum");
    }

    public void level_Loader(int level_num)
    {
        
        Time.timeScale = 1f;
        levels[level_num].SetActive(true);
        current__level = level_num;
    }

    public void onClick1()
    {
        inst1.SetActive(false);
    }
    public void onClick2()
    {
        inst2.SetActive(false);
        Time.timeScale = 1f;
    }

}
