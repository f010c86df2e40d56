/*
 * Acts as a checkpoint trigger. When a "Player"-tagged collider enters, it increments
 * GameplayScript.checkPointCount, saves it, tells LookAtTarget to change target, and deactivates
 * itself, so each checkpoint counts once.
 */
using UnityEngine;

public class PointHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        print(other.GetComponent<Collider>().tag);
        if (other.gameObject.GetComponentInChildren<Collider>().tag.Equals("Player"))
        {
            GameplayScript.checkPointCount++;
            print(GameplayScript.checkPointCount);
     

            PlayerPrefs.SetInt("CheckPointCount", GameplayScript.checkPointCount);
            FindObjectOfType<LookAtTarget>().ChangeTarget();
            gameObject.SetActive(false);
        }
    }
}
