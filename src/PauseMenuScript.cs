/*
 * Switches the pause panel and the control scheme, which is either a steering control or separate
 * left and right buttons. Start reads the "Controllers" preference and shows the matching set of
 * objects. The two option handlers swap the sets and save the choice. Pausing freezes
 * Time.timeScale, shows this panel, sets the static isGamePaused flag and shows an ad. Resume,
 * restart and home each undo the freeze and the flag.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class PauseMenuScript : MonoBehaviour {

    public GameObject isSteer;
    public GameObject isButton;
    public GameObject leftbutton;
    public GameObject rightButton;
    public GameObject Steer;
    public static bool isGamePaused;

	// Use this for initialization
	void Start ()
    {
        isGamePaused = false;
        // A stored 1 selects the button layout. A missing key defaults to 2, the steering layout.
        // Any other value matches neither branch, so the objects keep their scene state.
        if(PlayerPrefs.GetInt("Controllers", 2) == 1)
        {
           
            Steer.SetActive(false);
            leftbutton.SetActive(true);
            rightButton.SetActive(true);
            print("button");
            isButton.SetActive(false);
            isSteer.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Controllers", 2) == 2)
        {
            Steer.SetActive(true);
            leftbutton.SetActive(false);
            rightButton.SetActive(false);
            isButton.SetActive(true);
            isSteer.SetActive(false);
            print("Steer");
        }

    }
	
	// Update is called once per frame
	void Update ()
    {
	}

    public void pauseButtonClicked()
    {
        Time.timeScale = 0;
        gameObject.SetActive(true);
        isGamePaused = true;

        // If the Unity "video" placement is not ready, an interstitial from
        // GoogleMobileAdsDemoScript is shown instead.
        if (Advertisement.IsReady("video"))
        {
            Advertisement.Show("video");
        }
        else
        {
            FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
        }
    }

    public void resumeButonClicked()
    {
        gameObject.SetActive(false);
        Time.timeScale = 1;
        isGamePaused = false;
    }

    public void restartButtonClicked()
    {
        Application.LoadLevel(Application.loadedLevel);
        // Time.timeScale is global and survives scene loads, so it must be reset here or the
        // reloaded scene would stay frozen at 0.
        Time.timeScale = 1;
        isGamePaused = false;
    }

    public void homebuttonclicked()
    {
        Application.LoadLevel("MainMenu");
        Time.timeScale = 1;
        isGamePaused = false;
    }
    public void buttonoptionCLicked()
    {

        Steer.SetActive(false);
        isSteer.SetActive(false);
        leftbutton.SetActive(true);
        rightButton.SetActive(true);
        isButton.SetActive(true);
        // The net state matches Start's value-1 layout: Steer and isButton are hidden, while both
        // buttons and isSteer are shown.
        isSteer.SetActive(true);

        isButton.SetActive(false);
       
        PlayerPrefs.SetInt("Controllers", 1);
    }
    public void steerOptionCLicked()
    {
        Steer.SetActive(true);
        isSteer.SetActive(true);
        leftbutton.SetActive(false);
        rightButton.SetActive(false);
        isButton.SetActive(false);

        PlayerPrefs.SetInt("Controllers", 2);
        // The net state matches Start's value-2 layout, with isSteer hidden and isButton shown.
        isSteer.SetActive(false);
        isButton.SetActive(true);
    }
}
