/*
 * Keeps a static checkpoint counter shared by every instance and zeroed by Start, and switches the
 * game buttons off and the completion panel on.
 */
using UnityEngine;

public class GameplayScript : MonoBehaviour {

    public static int checkPointCount;
    public GameObject gameButtons;
    public GameObject gameComplete;

    void Start () {
        checkPointCount = 0;
    }

    public void HideGameButtons()
    {
        gameButtons.SetActive(false);
    }

    public void ShowGameComplete()
    {
        gameComplete.SetActive(true);
    }
}
