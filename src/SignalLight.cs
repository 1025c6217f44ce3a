/*
 * Runs a fixed, one-time traffic light schedule from Start: six cycles of green, yellow and red,
 * each step turning one light off and the next on. The coroutine never sets the starting state, so
 * green must already be active and the others off in the scene. After the last cycle, green stays
 * on and nothing restarts the sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SignalLight : MonoBehaviour {
    public GameObject redlight;
    public GameObject yellowlight;
    public GameObject greenlight;

    // Use this for initialization
    void Start () {
        StartCoroutine("trafficLites");
    }

    IEnumerator trafficLites()
    {
        Debug.Log("1");
        // First cycle: green 4 s, yellow 2 s, red 4 s.
        yield return new WaitForSeconds(4);
        greenlight.SetActive(false);
        yellowlight.SetActive(true);
        yield return new WaitForSeconds(2);
        yellowlight.SetActive(false);
        redlight.SetActive(true);
        yield return new WaitForSeconds(4);
        redlight.SetActive(false);
        greenlight.SetActive(true);
        Debug.Log("2");
        // Second cycle is shorter: green 4 s, yellow 1 s, red 2 s.
        yield return new WaitForSeconds(4);
        greenlight.SetActive(false);
        yellowlight.SetActive(true);
        yield return new WaitForSeconds(1);
        yellowlight.SetActive(false);
        redlight.SetActive(true);
        yield return new WaitForSeconds(2);
        redlight.SetActive(false);
        greenlight.SetActive(true);
        Debug.Log("3");
        // Cycles three to six each run green 2 s, yellow 2 s, red 5 s, so the whole schedule ends
        // after 10 + 7 + 4 × 9 = 53 s of scaled time.
        yield return new WaitForSeconds(2);
        greenlight.SetActive(false);
        yellowlight.SetActive(true);
        yield return new WaitForSeconds(2);
        yellowlight.SetActive(false);
        redlight.SetActive(true);
        yield return new WaitForSeconds(5);
        redlight.SetActive(false);
        greenlight.SetActive(true);

        yield return new WaitForSeconds(2);
        greenlight.SetActive(false);
        yellowlight.SetActive(true);
        yield return new WaitForSeconds(2);
        yellowlight.SetActive(false);
        redlight.SetActive(true);
        yield return new WaitForSeconds(5);
        redlight.SetActive(false);
        greenlight.SetActive(true);

        yield return new WaitForSeconds(2);
        greenlight.SetActive(false);
        yellowlight.SetActive(true);
        yield return new WaitForSeconds(2);
        yellowlight.SetActive(false);
        redlight.SetActive(true);
        yield return new WaitForSeconds(5);
        redlight.SetActive(false);
        greenlight.SetActive(true);

        yield return new WaitForSeconds(2);
        greenlight.SetActive(false);
        yellowlight.SetActive(true);
        yield return new WaitForSeconds(2);
        yellowlight.SetActive(false);
        redlight.SetActive(true);
        yield return new WaitForSeconds(5);
        redlight.SetActive(false);
        greenlight.SetActive(true);
    }
    
}
