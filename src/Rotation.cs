using UnityEngine;

/// <summary>
/// Turns on BusControl on the bus when the player enters.
/// </summary>
public class Rotation : MonoBehaviour {

    public GameObject bus;
    
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            bus.GetComponent<BusControl>().enabled = true;
            
        }
    }
}
