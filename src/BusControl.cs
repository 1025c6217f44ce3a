/*
 * Each frame moves this object backward along its local z axis, then turns it to face target.
 */
using UnityEngine;
using UnityEngine.UI;

public class BusControl : MonoBehaviour
{
    public Transform target;
    public float speed = 10f;
    void Update()
    {

        transform.Translate(0f, 0f, -speed * Time.deltaTime);
        transform.LookAt(target);
        
    }

    public void adjustSpeed(float newSpeed)
    {
        speed = newSpeed;
    }
}
