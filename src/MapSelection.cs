/*
 * Menu button handlers: each environment button saves its number under "SelectEnv" in PlayerPrefs,
 * then loads Level_Selection, while MAINMENU shows an ad and returns to MainMenu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MapSelection : MonoBehaviour
{




    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Reset every frame, since timeScale persists across scene loads and a paused value would
        // otherwise carry in.
        Time.timeScale = 1;
    }

    public void MAINMENU()
    {
        AdsManager.instance.ShowUnityAd();
        Application.LoadLevel("MainMenu");
    }

    public void CityEnv()
    {
        PlayerPrefs.SetInt("SelectEnv", 1);
		Application.LoadLevel("Level_Selection");
    }
	
	public void SnowEnv()
    {
        // Snow stores 3 and dragon 2, so the numbers do not follow the order of these methods.
        PlayerPrefs.SetInt("SelectEnv", 3);
		Application.LoadLevel("Level_Selection");
    }

	public void DragonEnv()
    {
        PlayerPrefs.SetInt("SelectEnv", 2);
		Application.LoadLevel("Level_Selection");
    }

}
