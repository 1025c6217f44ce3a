using UnityEngine;

/// <summary>
/// Turns on YourScript on play when an Enemy enters.
/// </summary>
public class Tag : MonoBehaviour {

    public GameObject play;
   private void OnTriggerEnter(Collider other)
    {
        
        if (other.gameObject.tag == "Enemy")
        {
            Debug.Log("kamran bhai");
            // play needs a YourScript component or this throws.
            play.GetComponent<YourScript>().enabled = true;
        }
    }

}
