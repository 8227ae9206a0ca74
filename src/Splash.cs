/*
 * Resets the time scale so the scaled three-second wait can elapse, then loads the MainMenu scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Time.timeScale = 1;
        StartCoroutine(Goto_Main_Menu());
    }

    IEnumerator Goto_Main_Menu()
    {
		yield return new WaitForSeconds(3);
		Application.LoadLevel("MainMenu");
	}
	
}
