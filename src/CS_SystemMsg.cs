/*
 * A floating system message that drifts up 200 units per second and destroys itself five seconds
 * after it starts, and Msg sets its text.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_SystemMsg : MonoBehaviour {

    void Start () {
        Destroy(this.gameObject, 5);        
    }
	
	void Update () {
        transform.Translate(Vector3.up * Time.deltaTime * 200);
	}

    public void Msg(string msg) {
        GetComponent<Text>().text = msg;
           
    }
}
