/*
 * Cycles the view through four cameras and back to the main pair, one step per call to
 * cameraChange. A private step counter is the only state. Each step turns on the next camera and
 * turns off the one before it. The scene must therefore start with the main cameras active and the
 * other four off.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class CameraChange : MonoBehaviour {
    public GameObject frontCam;
    public GameObject upperCam;
    public GameObject passengerCam;
    public GameObject drivingCam;
    public GameObject maincam;
    public GameObject maincam2;
    public GameObject Sittingpassengers;
    public GameObject Sittingpassengers3;
    /// <summary>
    /// Counts calls from 1 to 5, and step 5 resets it to 0, so the sixth call shows the front
    /// camera again.
    /// </summary>
    int cameraStep;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void cameraChange()
    {
        cameraStep++;
        if(cameraStep==1)
        {
             
            frontCam.SetActive(true);
            // The seated passenger objects are shown only for the front and passenger views, steps
            // 1 and 3, and are hidden again on the step after each.
            Sittingpassengers.SetActive(true);
            Sittingpassengers3.SetActive(true);
            maincam.SetActive(false);
            maincam2.SetActive(false);
        }
        if(cameraStep==2)
        {
            upperCam.SetActive(true);
            frontCam.SetActive(false);
            Sittingpassengers.SetActive(false);
            Sittingpassengers3.SetActive(false);
        }
        if(cameraStep==3)
        {
            passengerCam.SetActive(true);
            Sittingpassengers.SetActive(true);
            Sittingpassengers3.SetActive(true);
            upperCam.SetActive(false);
        }
        if(cameraStep==4)
        {
            drivingCam.SetActive(true);
            passengerCam.SetActive(false);
            Sittingpassengers.SetActive(false);
            Sittingpassengers3.SetActive(false);
        }
        if(cameraStep ==5)
        {
            maincam.SetActive(true);
            maincam2.SetActive(true);
            drivingCam.SetActive(false);
            cameraStep = 0;
        }
    }
}
