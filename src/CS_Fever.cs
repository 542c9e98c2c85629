/*
 * Drives a radial fever gauge: the fill starts empty, callers set a 0–1 fill and a tint, and the
 * object hides itself only when the fill is exactly 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_Fever : MonoBehaviour {

    public Image imgFeverB;
    public Image imgFever;

    void Start () {
        imgFever.fillAmount = 0;
    }

    void Update () {
    }

    public void UpdateCircle(float value) {
        imgFever.fillAmount = value;
        if (value == 0)
            gameObject.SetActive(false);
        else
            gameObject.SetActive(true);
    }

    public void ChangeColor(Color color) {
        imgFever.color = color;
    }

}
