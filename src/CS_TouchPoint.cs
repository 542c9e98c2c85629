/*
 * Pulses its scale from 3 up past 5 and back to 3, growing 2 units per second, so one cycle takes
 * about a second.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_TouchPoint : MonoBehaviour {
    const float SCALE_MAX = 5.0f;
    const float SCALE_MIN = 3.0f;
    float scale = SCALE_MIN;

    Image image;

    void Start () {
        image = GetComponent<Image>();
    }
	
	void Update () {
        // At a time scale of exactly 0.2 the growth is five times faster, so 0.2 × 10 keeps the
        // pulse at 2 units per real second.
        if(Time.timeScale == 0.2f) {
            scale += Time.deltaTime * 2.0f * 5;            
        } else
            scale += Time.deltaTime * 2.0f;

        transform.localScale = new Vector3(scale, scale, scale);
        // The scale is applied before the wrap, so the last frame of a cycle can show a scale
        // slightly above 5.
        if (scale > SCALE_MAX) {
            scale = SCALE_MIN;
        }
    }

}
