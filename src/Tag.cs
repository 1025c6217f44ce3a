using UnityEngine;

/// <summary>
/// Turns on Myscript on play when an Enemy enters.
/// </summary>
public class Tag : MonoBehaviour {

    public GameObject play;
   private void OnTriggerEnter(Collider other)
    {
        
        if (other.gameObject.tag == "Enemy")
        {
            Debug.Log("kamran bhai");
            // play needs a Myscript component or this throws.
            play.GetComponent<Myscript>().enabled = true;
        }
    }

}
