/*
 * When a player-tagged collider enters this trigger, the player is frozen, game buttons hide,
 * "CoM" spins, and after four seconds this object deactivates and the completion screen appears.
 */
using UnityEngine;

public class PassengerEndPositionFinal : MonoBehaviour {

    private bool isGamecomplete;
    private Transform com;

    void Awake()
    {

    }

	void Start () {
        isGamecomplete = false;
        // The lookup is delayed 0.03 seconds, so com stays unset until then.
        Invoke("findcom", 0.03f);
	}

    void findcom()
    {
        com = GameObject.Find("CoM").transform;
    }
	
	// Update is called once per frame
	void Update () {
        if (isGamecomplete)
        {
            // At 80 degrees per second, the four-second delay gives about 320 degrees of spin.
            com.Rotate(0f, Time.deltaTime * 80f, 0f);
        }
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponentInChildren<Collider>().tag.Equals("Player"))
        {
            // Making the grandparent's Rigidbody kinematic stops physics from moving the player.
            other.transform.parent.parent.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            FindObjectOfType<GameplayScript>().HideGameButtons();
            gamecomplete();
            Invoke("showGameComplete", 4f);
        }
    }

    void gamecomplete()
    {
       
        print("here!");
        isGamecomplete = true;
    }

    void showGameComplete()
    {
        isGamecomplete = false;
        gameObject.SetActive(false);
        FindObjectOfType<GameplayScript>().ShowGameComplete();

    }


 }
