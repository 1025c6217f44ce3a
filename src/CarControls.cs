/*
 * Moves this object backward along local z at speed units per second.
 */
using UnityEngine;

public class CarControls : MonoBehaviour
{
    public float speed = 10f;
    void Update()
    {

        transform.Translate(0f, 0f, -speed * Time.deltaTime);
        
    }


}
