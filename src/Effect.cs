/*
 * On a collision with an object tagged Player, disables the bus's PlayerAI and the truck's
 * CarControls, turns on the bomb and sound objects and turns off music; nothing here reverses it.
 */
using UnityEngine;

public class Effect : MonoBehaviour {
    public GameObject bomb;
    public GameObject bus;
    public GameObject truck;
    public GameObject sound;
    public GameObject music;
    

    // Use this for initialization
    void Start () {
		
	}

    private void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag == "Player")
        {
            bus.GetComponent<PlayerAI>().enabled = false;
            truck.GetComponent<CarControls>().enabled = false;
            sound.SetActive(true);
            bomb.SetActive(true);
            music.SetActive(false);
            

        }
    }
}
