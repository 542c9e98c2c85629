/*
 * Animates a level progress bar that slides from local x -340 toward 0 in maxIndex equal steps,
 * and shows the current and next level numbers. Init resets the bar and reads the level from the
 * game manager found in Start, so it must run after Start. UpdateLevelBar moves the target and
 * also awards score for the step, and Update moves the bar toward that target each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_LevelBar : MonoBehaviour {

    public GameObject objLeveBar;
    public Text textLevel;
    public Text textNextLevel;

    private int curIndex = 0;
    private int maxIndex;

    private float destX;

    CS_GameMgr gameMgr;

    void Start () {
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();
    }

    void Update () {

        if(objLeveBar.transform.localPosition.x + Time.deltaTime * 500f > destX) {
            objLeveBar.transform.localPosition = new Vector3(destX, 0, 0);
        }
        else if (objLeveBar.transform.localPosition.x < destX) {
            // The speed is ten step widths per second, so with 10 steps the bar moves (340 / 10) *
            // 10 = 340 units per second.
            objLeveBar.transform.Translate(Vector3.right * Time.deltaTime * (340f / maxIndex) * 10f);
        }
        else {
            objLeveBar.transform.localPosition = new Vector3(destX, 0, 0);
        }
    }

    public void Init(int count) {
        curIndex = 0;
        maxIndex = count;

        textLevel.text = gameMgr.playerMgr.GetLevel().ToString();
        textNextLevel.text = (gameMgr.playerMgr.GetLevel() + 1).ToString();
        
        objLeveBar.transform.localPosition = new Vector3(-340, 0, 0);
        destX = -340;
    }

    public void UpdateLevelBar(int index) {
        // Repeated or backward indices are ignored, so each step is scored only once.
        if (curIndex >= index)
            return;
        // The target is one step past the previous index rather than at the new one: with maxIndex
        // 10, going from 0 to 3 gives -340 + 1 * 34 = -306.
        destX = -340 + (curIndex + 1) * (340f / maxIndex);
        curIndex = index;

        gameMgr.uiMgr.textScore.GetComponent<CS_Score>().UpdateScore(gameMgr.playerMgr.GetLevel(), curIndex);
    }

    /// <summary>
    /// A cleared level snaps the bar straight to its full position at x 0.
    /// </summary>
    public void UpdateLevelBarClear() {
        objLeveBar.transform.localPosition = Vector3.zero;
        destX = 0;
    }


}
