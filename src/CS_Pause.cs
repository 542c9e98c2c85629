/*
 * Pauses and resumes the game from the pause and resume buttons. Pausing freezes time, swaps the
 * button images and shows a background overlay. Resuming restores time and the buttons at once,
 * but tells the game manager only half a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CS_Pause : MonoBehaviour {

    public GameObject imgPause;
    public GameObject imgResume;
    public GameObject BK;

    CS_GameMgr gameMgr;
    bool isPause = true;

    void Start () {
        imgPause.SetActive(true);
        imgResume.SetActive(false);
        BK.SetActive(false);
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();
    }

    void Update () {
    }

    public void OnPause() {      
        // Pausing works only in the ready or shooting state, and a press in any other state is
        // ignored.
        if (gameMgr.GetState() != CS_GameMgr.STATE.PLAY_READY && gameMgr.GetState() != CS_GameMgr.STATE.PLAY_SHOOT)
            return;

        Time.timeScale = 0;
        // The physics step is scaled with time, so it becomes 0 while paused and goes back to 0.02
        // on resume.
        Time.fixedDeltaTime = 0.02f * Time.timeScale;
        
        imgPause.SetActive(false);
        imgResume.SetActive(true);
        BK.SetActive(true);
        isPause = true;
        gameMgr.SetPause(isPause);
    }

    public void OnResume() {
        StartCoroutine("CR_Resume");
    }

    IEnumerator CR_Resume() {
        imgPause.SetActive(true);
        imgResume.SetActive(false);
        BK.SetActive(false);
        Time.timeScale = 1;
        Time.fixedDeltaTime = 0.02f * Time.timeScale;
        
        // This wait counts in scaled time, which is already back at 1, so the manager stays paused
        // for half a second after the overlay disappears.
        yield return new WaitForSeconds(0.5f);
        isPause = false;
        gameMgr.SetPause(isPause);
    }
}
