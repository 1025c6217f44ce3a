/*
 * Three seconds after starting, spawns one copy each of five prefabs at this object's position and
 * rotation, then turns on sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PrefabKura : MonoBehaviour {
    public GameObject shaapar;
    public GameObject box;
    public GameObject drum;
    public GameObject shaapar2;
    public GameObject shaapar3;
    public GameObject sound;
    // Use this for initialization
    void Start () {
        StartCoroutine("kuraFab");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    IEnumerator kuraFab()
    {
        // Runs once per Start, and all five copies appear at the same point with the same
        // rotation.
        yield return new WaitForSeconds(3);
        Instantiate(shaapar, transform.position, transform.rotation);
        Instantiate(box, transform.position, transform.rotation);
        Instantiate(drum, transform.position, transform.rotation);
        Instantiate(shaapar2, transform.position, transform.rotation);
        Instantiate(shaapar3, transform.position, transform.rotation);
        sound.SetActive(true);
    }
}
