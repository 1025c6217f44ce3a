/*
 * When an object tagged Player enters this trigger, slider is hidden and slider2 shown; nothing
 * here switches them back.
 */
using UnityEngine;

public class ColliderTurn : MonoBehaviour {
    public GameObject slider;
    public GameObject slider2;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            slider.SetActive(false);
            slider2.SetActive(true);
        }
    }
}
