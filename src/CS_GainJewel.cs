/*
 * Shows a floating "+N" label that drifts up 200 units per second and is destroyed a quarter
 * second after View is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_GainJewel : MonoBehaviour {

    void Start () {
    }
	
    void Update()
    {
        transform.Translate(Vector3.up * Time.deltaTime * 200);
    }

    public void View(int value) {
        GetComponent<Text>().text = "+" + value.ToString();
        Destroy(gameObject, 0.25f);
    }
}
