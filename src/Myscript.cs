using UnityEngine;

/// <summary>
/// Turns toward the target and moves forward at speed until within 0.1 units.
/// </summary>
public class Myscript : MonoBehaviour {

    private const float EPSILON = 0.1f;
    public Transform target;
    public float speed = 0f;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        transform.LookAt(target.position);
        // The margin stops jitter when the object reaches the target.
        if((transform.position -target.position).magnitude>EPSILON)
        {
            transform.Translate(0.0f, 0.0f, speed * Time.deltaTime);
        }
    }
}
