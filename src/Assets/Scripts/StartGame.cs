/*
 * Counts down from four seconds, showing the 3, 2, 1 and Go objects in turn. At the Go step it
 * enables the player's Starsmile_move, and it then hides Go and disables itself.
 */
using UnityEngine;

public class StartGame : MonoBehaviour
{
    public GameObject countdown3;
    public GameObject countdown2;
    public GameObject countdown1;
    public GameObject countdownGo;
    public GameObject player;
    public float seconds = 4f;

    void Start()
    {
        
    }

    void Update()
    {
        seconds -= Time.deltaTime;
        // The checks are not exclusive, so later blocks override earlier ones. At 1.5 seconds, for
        // example, both of the first two run and 1 ends up shown.
        if (seconds <= 3.0)
        {
            countdown3.SetActive(false);
            countdown2.SetActive(true);
        }
        if (seconds <= 2.0)
        {
            countdown2.SetActive(false);
            countdown1.SetActive(true);
        }
        if (seconds <= 1.0)
        {
            countdown1.SetActive(false);
            countdownGo.SetActive(true);
            player.GetComponent<Starsmile_move>().enabled = true;
        }
        if (seconds <= 0.0)
        {
            countdownGo.SetActive(false);
            this.enabled = false;
        }     
    }
}
