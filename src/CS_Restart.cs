/*
 * Shows the game-over panel with the score and the best score. When the player still has a life it
 * offers the revive button, and the restart button appears beside it one second later. Without a
 * life only the restart button is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CS_Restart : MonoBehaviour {

    CS_GameMgr gameMgr;

    public Text textScore;
    public Text textBest;
    public GameObject btnRestart;
    public GameObject btnRevive;

    void Start () {
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();
    }

    void Update () {
    }

    public void Open(int score) {
        // The manager is looked up again because Open can be called before Start has run on this
        // inactive panel.
        if (gameMgr == null)
            gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();
        textScore.text = score.ToString();
        textBest.text = "BEST : " + gameMgr.playerMgr.GetBest().ToString();
        this.gameObject.SetActive(true);
        
        if(gameMgr.hasLife()) {
            btnRevive.SetActive(true);
            btnRestart.SetActive(false);
            // Stopping the timer first keeps repeated opens from stacking several timers, and the
            // string form matches the string used to start it.
            StopCoroutine("CR_Restart");
            StartCoroutine("CR_Restart");
        } else {
            btnRevive.SetActive(false);
            btnRestart.SetActive(true);
        }
    }

    IEnumerator CR_Restart() {
        yield return new WaitForSeconds(1f);

        btnRestart.SetActive(true);
    }
}
