/*
 * Loops an object upward at 400 units per second and snaps it back to its local origin once its
 * local height passes 400, so one cycle takes about a second.
 */
using UnityEngine;

public class CS_Finger : MonoBehaviour {

    void Start () {
    }

    void Update () {
        transform.Translate(Vector3.up * Time.deltaTime * 400);
        if (transform.localPosition.y > 400)
            transform.localPosition = Vector3.zero;
    }
}
