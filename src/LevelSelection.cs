/*
 * Drives the level selection screen. It shows the environment chosen earlier, unlocks buttons up
 * to the saved progress for two level sets, and stores the chosen level name before loading
 * gameplay after 3 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;


public class LevelSelection : MonoBehaviour
{
    public GameObject[] levels;
    public GameObject[] Levels2;
    public GameObject levelsBG;
    public GameObject levelsBG2;
    public GameObject loading;
    public GameObject CityEnv, DragonEnv;
    private AudioSource Buttonsounds;

    int numLevel;
    // Use this for initialization
    void Start()
    {
        AdsManager.instance.HideBanner();
        Buttonsounds = GameObject.Find("Buttonsounds").gameObject.GetComponent<AudioSource>();
        // SelectEnv 1 shows the city set and 2 the dragon set. Any other value, including the
        // default 0, leaves both as the scene has them.
        int selectEnv = PlayerPrefs.GetInt("SelectEnv");
        if (selectEnv == 1)
        {
            CityEnv.SetActive(true);
            DragonEnv.SetActive(false);
        }
        if (selectEnv == 2)
        {
            CityEnv.SetActive(false);
            DragonEnv.SetActive(true);
        }
        int unlockedLevel;
        unlockedLevel = PlayerPrefs.GetInt("opll2");
        print(PlayerPrefs.GetInt("opll2"));
        // Unlocks indices 0 through the saved value, capped at 9. A saved value of 3 opens buttons
        // 0 to 3, hiding each lock child and playing its background animation. A missing key reads
        // 0, so the first level is always open.
        for (int i = 0; i <= unlockedLevel && i < 10; i++)
        {
            levelsBG2.transform.GetChild(i).gameObject.GetComponent<Animation>().Play();
            Levels2[i].transform.GetChild(0).gameObject.SetActive(false);
            Levels2[i].GetComponent<UnityEngine.UI.Button>().interactable = true;
        }

        unlockedLevel = PlayerPrefs.GetInt("opll");
        print(PlayerPrefs.GetInt("opll"));
        for (int i = 0; i <= unlockedLevel && i < 10; i++)
        {
            levelsBG.transform.GetChild(i).gameObject.GetComponent<Animation>().Play();
            levels[i].transform.GetChild(0).gameObject.SetActive(false);
            levels[i].GetComponent<UnityEngine.UI.Button>().interactable = true;
        }

    }

    void Update()
    {
        // Kept at 1 every frame so WaitForSeconds, which uses scaled time, still runs if an
        // earlier scene paused the game.
        Time.timeScale = 1;
    }

    public void SelectedLevel(string levelName)
    {
        Buttonsounds.Play();
        // Stored in PlayerPrefs so the choice survives the scene load below.
        PlayerPrefs.SetString("LevelName", levelName);
        print(PlayerPrefs.GetString("LevelName"));
        loading.SetActive(true);
        StartCoroutine(Play_Button());


    }

    IEnumerator Play_Button()
    {
        yield return new WaitForSeconds(3);
        Buttonsounds.Play();
        Application.LoadLevel("GamePlay");
    }

    public void MainMenu()
    {
        Buttonsounds.Play();
        loading.SetActive(true);
        StartCoroutine(MMButton());
        // The Unity ad is shown at once while the 3-second delay before the main menu runs.
        AdsManager.instance.ShowUnityAd();

    }

    IEnumerator MMButton()
    {
        Buttonsounds.Play();
        yield return new WaitForSeconds(3);
        Application.LoadLevel("MainMenu");
    }

}
