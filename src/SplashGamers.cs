/*
 * Runs a timed splash sequence. At 1.5 s it shows three, at 2 s it shows one and two, and at 6 s
 * it loads the mainmenu scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class SplashGamers : MonoBehaviour {




	// Use this for initialization
	void Start () {
        

        // Invoke calls these methods by name, so renaming them stops them from running.
        Invoke("Ins2", 2f);
        Invoke("Ins3", 1.5f);
        Invoke("MainMenu", 6.0f);

    }
	
	// Update is called once per frame
	void Update ()
    {

    }



    public void MainMenu()
    {
        Application.LoadLevel("mainmenu");
    }

    public GameObject one;
    public GameObject two;

    public void Ins2()
    {
        one.SetActive(true);
        two.SetActive(true);
    }

    public GameObject three;

    public void Ins3()
    {
        three.SetActive(true);
    }



}
