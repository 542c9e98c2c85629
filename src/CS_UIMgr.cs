/*
 * Holds references to the scene's UI objects for other classes, such as CS_TouchMgr hiding
 * layerTouch through gameMgr.uiMgr. Start shows the start button, score, level, level input and
 * jewel text, and hides the restart and level-clear buttons and the skin, finger, touch and dev
 * layers; the rest keep their state.
 */
using UnityEngine;

public class CS_UIMgr : MonoBehaviour
{
    public GameObject btnRestart;
    public GameObject btnLevelClear;
    public GameObject btnStartTouch;
    public GameObject inputLevel;
    public GameObject step;
    public GameObject textScore;
    public GameObject textLevel;
    public GameObject textJewel;
    public GameObject layerGain;
    public GameObject layerFever;
    public GameObject layerSkin;
    public GameObject layerFinger;
    public GameObject layerTouch;
    public GameObject layerSystemMsg;
    public GameObject layerDev;
    public GameObject layerDev2;

	void Start ()
    {
        btnStartTouch.SetActive (true);
        textScore.SetActive (true);
        textLevel.SetActive (true);
        btnRestart.SetActive (false);
        btnLevelClear.SetActive (false);
        inputLevel.SetActive (true);
        textJewel.SetActive (true);
        
        layerSkin.SetActive (false);
        layerFinger.SetActive (false);
        layerTouch.SetActive (false);
        layerDev.SetActive (false);
        layerDev2.SetActive (false);
    }
	
	void Update ()
    {
		
	}
}
