/*
 * Handles the main menu buttons. Play loads the Store scene after a 3-second loading screen, two
 * buttons open store pages, one quits, and two toggle global volume between 1 and 0 while swapping
 * the visible sound icon.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class main_menu_script : MonoBehaviour
{
    public GameObject SoundON, SoundOFF, Loading;
    private AudioSource Buttonsounds;
    // Use this for initialization
    void Start()
    {
        // Needs AdsManager.instance already set by its Awake, or this throws.
        AdsManager.instance.ShowBanner();
        Buttonsounds = GameObject.Find("Buttonsounds").gameObject.GetComponent<AudioSource>();
        SoundON.SetActive(true);
        SoundOFF.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        Time.timeScale = 1;
    }


    public void play()
    {
        Loading.SetActive(true);
        Buttonsounds.Play();
        StartCoroutine(Play_Button());
        print("i am playin");
        Time.timeScale = 1;
    }

    IEnumerator Play_Button()
    {

        yield return new WaitForSeconds(3);
        // Loads asynchronously, and the coroutine resumes once the scene load finishes.
        AsyncOperation asyn = SceneManager.LoadSceneAsync("Store");
        yield return asyn;

    }

    public void RateUS()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
    }
    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    public void Exit()
    {
        Application.Quit();
    }
    /// <summary>
    /// Unmutes by showing the ON icon and restoring full volume for all audio.
    /// </summary>
    public void SoundOFfBtn()
    {
        SoundOFF.SetActive(false);
        SoundON.SetActive(true);
        AudioListener.volume = 1;
    }

    /// <summary>
    /// Mutes by setting global volume to 0 and showing the OFF icon.
    /// </summary>
    public void SoundOn()
    {
        SoundOFF.SetActive(true);
        SoundON.SetActive(false);
        AudioListener.volume = 0;
    }
}
