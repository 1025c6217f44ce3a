/*
 * Matches the entering object by its name red, not its tag. Entering shows windowButton and hides
 * stationarrow; leaving hides only the button, so the arrow stays hidden.
 */
using UnityEngine;

public class StationCollider : MonoBehaviour {

    public GameObject windowButton;
    public GameObject stationarrow;
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.name ==  "red")
        {
            windowButton.SetActive(true);
            stationarrow.SetActive(false);
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "red")
        {
            windowButton.SetActive(false);
        }
    }
}
