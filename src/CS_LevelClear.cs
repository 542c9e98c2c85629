/*
 * Fills in and shows the level-clear panel with the current level, the given score and the best
 * score.
 */
using UnityEngine;
using UnityEngine.UI;


public class CS_LevelClear : MonoBehaviour {

    CS_GameMgr gameMgr;

    public Text textLevel;
    public Text textScore;
    public Text textBest;

    void Start () {
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();
    }
	
	void Update () {
	}

    public void Open(int score) {
        // Open can be called before Start on a panel that starts inactive, because Start only runs
        // once the object is enabled, so the manager is also looked up here.
        if (gameMgr == null)
            gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();
        textLevel.text = "LEVEL " + gameMgr.playerMgr.GetLevel().ToString();
        textScore.text = score.ToString();
        textBest.text = "BEST : " + gameMgr.playerMgr.GetBest().ToString();
        this.gameObject.SetActive(true);
    }
}
