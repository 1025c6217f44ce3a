/*
 * Each physics step closes smoothSpeed of the gap to target plus offset and then aims at target;
 * at 0.125, an 8-unit gap becomes 7.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraFollow : MonoBehaviour {
    public Transform target;
    public Vector3 offset;
    public float smoothSpeed = 0.125F;
    void FixedUpdate ()
    {
        Vector3 desiredPos = target.position + offset;
        Vector3 smoothedPosition = Vector3.Lerp(transform.position, desiredPos, smoothSpeed);
        transform.position = smoothedPosition;
        transform.LookAt(target);
    }
}
