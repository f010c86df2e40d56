/*
 * Faces its object each frame toward the current target; ChangeTarget steps to the next one in the
 * array.
 */
using UnityEngine;

public class LookAtTarget : MonoBehaviour {

    public Transform[] targets;
    private int current;

    void Update () {
        transform.LookAt(targets[current]);
    }

    public void ChangeTarget()
    {
        current++;
    }
}
