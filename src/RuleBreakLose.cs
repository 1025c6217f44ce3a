/*
 * Shows the lose panel three seconds after this object starts, with the wait counted in scaled
 * game time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using admob;
using UnityEngine.Advertisements;
using Soomla;
using Heyzap;

public class RuleBreakLose : MonoBehaviour {

	public GameObject losePanel;
	// Use this for initialization
	void Start () {
		StartCoroutine("ruleBreak");

	}

	
	IEnumerator ruleBreak()
    {
        yield return new WaitForSeconds(3);
        losePanel.SetActive(true);
        
    }
}
