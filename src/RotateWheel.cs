using UnityEngine;

public class RotateWheel : MonoBehaviour {

    public WheelCollider wheel;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // rpm / 60 * 360 gives degrees per second; 120 rpm over a 0.02 s frame turns 14.4 degrees.
        transform.Rotate(new Vector3((wheel.rpm / 60) * 360 * Time.deltaTime, 0f, 0f));

    }
}
