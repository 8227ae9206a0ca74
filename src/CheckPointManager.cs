/*
 * Plays the fuel station stand's animation the first time the collider named body trigger leaves
 * this trigger, while the enter handler does nothing.
 */
using UnityEngine;

public class CheckPointManager : MonoBehaviour {
    public GameObject fuelStationStand;
    /// <summary>
    /// Stays above zero after the first play, which blocks repeats.
    /// </summary>
    int count = 0;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter(Collider Other)
    {

        if (Other.GetComponent<Collider>().name == "body trigger")
        {
            
            
        }
    }
    private void OnTriggerExit(Collider Other)
    {
        if (count==0&&Other.GetComponent<Collider>().name == "body trigger")
        {
            fuelStationStand.transform.GetComponent<Animation>().Play();
            count++;
        }
                
        

    }
}
