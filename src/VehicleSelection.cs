/*
 * Runs the bike shop. The index i picks the current bike and Next and Pre step it. Each frame,
 * Update slides the display toward that bike's stopping point, saves the choice, and swaps the
 * price, lock, buy and select controls by ownership. Money and ownership live in PlayerPrefs under
 * TotalScore and Unlocked keys, and only Unlock changes them. Select and Back leave after one
 * second, and a coroutine shows three timed tips.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class VehicleSelection : MonoBehaviour
{

    public Transform[] Bikes;
    public string[] bikesName;
    public Text bikesNameText;
    /// <summary>
    /// Index of the shown bike, starting at 0. It indexes prices, names and stopping points.
    /// </summary>
    int i;
    public int[] prices;
    public Button buy;
    private int currBikePrice;
    public Text price;
    public Text TotalEarning;
    public GameObject priceImg;
    public GameObject loading;
    public Button select;
    public GameObject cashDialog;
    public GameObject Bikes3D;
    public Image blncFill;
    public Image speedFill;
    public Image accelFill;
    public Image imgLock;
    public Transform MainObjectGO;
    public Transform[] stoppingPoints;
    public Button left;
    public Button right;
    [Header("Tips")]
    public Image tips;
    public Text t_tips;
    public int aa = 0;
    private AudioSource Bikesound;

    void Awake()
    {
        // Reset to 1 so this scene's WaitForSeconds delays run even if the game was paused before
        // loading.
        Time.timeScale = 1;
    }

    // Use this for initialization
    void Start()
    {
        
        Bikesound = GameObject.Find("BikeSound").gameObject.GetComponent<AudioSource>();
        left.interactable = false;
        right.interactable = true;
        Extras(i);
        StartCoroutine(Tips());

    }

    // Update is called once per frame
    void Update()
    {
        Time.timeScale = 1;
        // Closes a fraction of 10 × deltaTime of the remaining distance each frame, so the display
        // eases in. At 60 fps about a sixth of the gap closes per frame.
        MainObjectGO.transform.position = Vector3.Lerp(MainObjectGO.transform.position, stoppingPoints[i].transform.position, Time.deltaTime * 10);

        // Saved every frame, so the bike showing when the scene is left is the one stored.
        PlayerPrefs.SetInt("SelectedBike", i);
        print(PlayerPrefs.GetInt("SelectedBike"));

        currBikePrice = prices[i];
        TotalEarning.text = PlayerPrefs.GetInt("TotalScore").ToString();
        // A bike counts as owned when its price is 0 or its Unlocked key holds its own index. Bike
        // 0 always passes because a missing key reads 0. For i = 2 with price 500 and no key, 0 ≠
        // 2, so the lock and "$ 500" show.
        if (currBikePrice == 0 || PlayerPrefs.GetInt("Unlocked" + i) == i)
        {
            price.text = (" ").ToString();
            priceImg.SetActive(false);
            imgLock.gameObject.SetActive(false);
        }
        else
        {
            priceImg.SetActive(true);
            price.text = "$ " + currBikePrice.ToString();
            imgLock.gameObject.SetActive(true);
        }
        // Same ownership test as above, here switching between the Buy and Select buttons.
        if (currBikePrice == 0 || PlayerPrefs.GetInt("Unlocked" + i )== i)
        {
            buy.gameObject.SetActive(false);
            imgLock.gameObject.SetActive(false);
            select.gameObject.SetActive(true);
        }
        else
        {
            buy.gameObject.SetActive(true);
            imgLock.gameObject.SetActive(true);
            select.gameObject.SetActive(false);
        }

    }

    public void Next()
    {
        Bikesound.Play();
        if (i == 0)
        {
            left.interactable = false;
            right.interactable = true;
        }
        // There is no bounds check here. The index stays in range only because the right button is
        // disabled once the last bike is reached.
        i += 1;

        if (i == Bikes.Length - 1)
        {
            right.interactable = false;
            left.interactable = true;
        }
        else
        {
            right.interactable = true;
            left.interactable = true;
        }

        Extras(i);
        GetComponent<AudioSource>().Play();
    }

    public void Pre()
    {
        Bikesound.Play();
        if (i == Bikes.Length - 1)
        {
            left.interactable = true;
            right.interactable = false;
        }
        // Likewise, the left button is disabled at index 0, so i does not go below it.
        i -= 1;

        if (i == 0)
        {
            left.interactable = false;
            right.interactable = true;
        }
        else
        {
            right.interactable = true;
            left.interactable = true;
        }

        Extras(i);
        GetComponent<AudioSource>().Play();
    }
    public void Unlock()
    {
        GetComponent<AudioSource>().Play();
        // Buys the shown bike if the total score covers it. With 1200 and a price of 500, the
        // total drops to 700 and Unlocked{i} is set to i, which Update then reads as owned.
        if (PlayerPrefs.GetInt("TotalScore") >= currBikePrice)
        {
            PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") - currBikePrice);
            PlayerPrefs.SetInt("Unlocked" + i, i);
        }
        else
        {
            // Without enough money, the 3D bikes are hidden and the cash dialog is shown. Ok
            // restores both.
            Bikes3D.SetActive(false);
            cashDialog.SetActive(true);
        }
    }

    public void Ok()
    {
        cashDialog.SetActive(false);
        Bikes3D.SetActive(true);
        GetComponent<AudioSource>().Play();
    }
    public void Select()
    {
        GetComponent<AudioSource>().Play();
        StartCoroutine(dia_Select());
    }
    public void Back()
    {
        AdsManager.instance.ShowUnityAd();
        GetComponent<AudioSource>().Play();
        StartCoroutine(dia_Back());
    }
    private void ActiveBikes(int j)
    {
        blncFill.fillAmount = (j + 1) * .055f;
        speedFill.fillAmount = (j + 1) * .075f;
        accelFill.fillAmount = (j + 1) * .065f;
        bikesNameText.text = bikesName[j].ToString();
        for (int aa = 0; aa < Bikes.Length; aa++)
        {
            if (aa == j)
            {
                Bikes[aa].gameObject.SetActive(true);
            }
            else
            {
                Bikes[aa].gameObject.SetActive(false);
            }
        }
    }

    public void Extras(int j)
    {
        // The stat bars grow linearly with the index. For j = 3 they fill to 0.22, 0.3 and 0.26.
        blncFill.fillAmount = (j + 1) * .055f;
        speedFill.fillAmount = (j + 1) * .075f;
        accelFill.fillAmount = (j + 1) * .065f;
        bikesNameText.text = bikesName[j].ToString();
    }

    /// <summary>
    /// Select loads MapSelection and Back loads MainMenu, each after 1 second with the 3D bikes
    /// hidden.
    /// </summary>
    IEnumerator dia_Select()
    {
        Bikes3D.SetActive(false);
        loading.SetActive(true);
        yield return new WaitForSeconds(1f);
        Application.LoadLevel("MapSelection");
    }
    IEnumerator dia_Back()
    {
        Bikes3D.SetActive(false);
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("MainMenu");
    }
    /// <summary>
    /// Starts 2 seconds in and shows three tips for 5 seconds each with 1-second gaps, hiding the
    /// tip panel about 19 seconds after Start.
    /// </summary>
    IEnumerator Tips()
    {
        yield return new WaitForSeconds(2f);
        tips.gameObject.SetActive(true);
        
        t_tips.text = "Tips: Use bikes with higher speed for advance levels.";
        yield return new WaitForSeconds(5f);
        t_tips.gameObject.SetActive(false);
        yield return new WaitForSeconds(1f);
        
           t_tips.gameObject.SetActive(true);
        t_tips.text = "Tips:Snow Map will unlock after playing dragon and city Map";
        yield return new WaitForSeconds(5f);
        t_tips.gameObject.SetActive(false);
        yield return new WaitForSeconds(1f);

        t_tips.gameObject.SetActive(true);
        t_tips.text = "Tips: Flipping bike in air will give you reward.";
        yield return new WaitForSeconds(5f);
        t_tips.gameObject.SetActive(false);
        tips.gameObject.SetActive(false);
    }
}
