/*
 * Hides the first CompleteLevel lock images on the level menu; a value of 3 hides LockImages[0]
 * through LockImages[2].
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    public GameObject[] LockImages;
    // Use this for initialization
    void Start()
    {
        
        for (int i = 0; i < PlayerPrefs.GetInt("CompleteLevel"); i++)
        {
            LockImages[i].SetActive(false);
        }

    }
}
