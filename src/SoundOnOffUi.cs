/*
 * Toggles global audio pause with one button and stores the state in PlayerPrefs as 1 for on and 0
 * for off.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class SoundOnOffUi : MonoBehaviour {


    public Sprite SoundOnSprite;
    public Sprite SoundOffSprite;
    public GameObject SoundButton;
    
    // Use this for initialization
    void Start()

    {
        // Start always turns sound on and overwrites the stored value, so an off setting does not
        // carry over when this object loads again.
        PlayerPrefs.SetInt("SoundOnOrOff",1);
        AudioListener.pause = false;
        SoundButton.GetComponent<Image>().sprite = SoundOnSprite;

    }
    public void SoundOnOff()
    {
        if (PlayerPrefs.GetInt("SoundOnOrOff") == 0)
        {
            AudioListener.pause = false;
            PlayerPrefs.SetInt("SoundOnOrOff", 1);
            SoundButton.GetComponent<Image>().sprite = SoundOnSprite;


        }
        else if (PlayerPrefs.GetInt("SoundOnOrOff") == 1)
        {
            PlayerPrefs.SetInt("SoundOnOrOff", 0);
            AudioListener.pause = true;
            SoundButton.GetComponent<Image>().sprite = SoundOffSprite;


        }
    }
}
