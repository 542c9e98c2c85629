/*
 * Shows a tinted floating "+N" label that drifts up 200 units per second. View must be called once
 * after spawning, since only it sets the text, the tint and the 0.25 s lifetime.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_GainScore : MonoBehaviour {

    void Start () {
    }
	
    void Update()
    {
        transform.Translate(Vector3.up * Time.deltaTime * 200);
    }

    public void View(int score, Color color) {
        GetComponent<Text>().color = color;
        GetComponent<Text>().text = "+" + score.ToString();
        Destroy(gameObject, 0.25f);
    }
}
