/*
 * Places a touch guide at a world position and hides its end marker, and SetTouchPointEndPos then
 * shows that marker at a second position, so View comes first for each touch.
 */
using UnityEngine;

public class CS_TouchGuide : MonoBehaviour {
    public GameObject touchPointEnd;
    void Start () {
    }

    void Update () {
    }

    public void View(Vector3 pos) {
        transform.position = pos;
        gameObject.SetActive(true);
        touchPointEnd.SetActive(false);
    }

    public void SetTouchPointEndPos(Vector3 pos) {
        touchPointEnd.SetActive(true);
        touchPointEnd.transform.position = pos;
    }
}
