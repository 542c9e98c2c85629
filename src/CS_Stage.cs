/*
 * Builds each level's boxes, background and walls from stage data, and manages the single ball
 * that moves through them. MakeBall must run before Make, because Make attaches the background to
 * the current ball and hands it the boxes. After a stage exists, LateUpdate rebuilds the walls
 * from the box list every frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class CS_Stage : MonoBehaviour {
    private List<CS_Box> boxes;

    private CS_GameMgr gameMgr;

    public GameObject layerBall;
    private CS_Ball ball;

    private CS_StageInfoMgr stageInfoMgr;

    // Start is called before the first frame update
    void Start() {
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();

        stageInfoMgr = this.GetComponent<CS_StageInfoMgr>();
    }

    // Update is called once per frame
    void Update() {

    }

    void LateUpdate() {
        if (boxes != null) {
            this.gameObject.GetComponent<CS_WallMaker>().Make(boxes);
        }
    }

    public CS_Ball MakeBall(int skinNo) {
        GameObject bkGo = null;

        //clear
        if(this.ball != null) {
            // The background is taken off the old ball before that ball is destroyed. Destroy
            // takes effect at frame end, so moving the background under the new ball in the same
            // frame keeps it alive.
            bkGo = GameObject.FindGameObjectWithTag("BK");

            Destroy(this.ball.gameObject);
        }
        //make
        CS_Ball ball = this.GetComponent<CS_BallMaker>().Make(skinNo);
        ball.gameObject.transform.SetParent(layerBall.transform);
        ball.gameObject.transform.localPosition = Vector3.zero;


        if (bkGo != null) {
            bkGo.transform.SetParent(ball.transform);
        }
        //init
        if (boxes != null && boxes.Count > 0) {
            ball.SetBoxes(boxes);
        }

        this.ball = ball;

        return ball;
    }

    public void Make(int level) {
        Clear();

        // Levels above 100 reuse the level-100 stage data.
        if (level > 100) {
            level = 100;
        }

        CS_StageInfoMgr.StageInfo stageInfo = stageInfoMgr.GetInfo(level);

        CS_BKMaker.BKColor bkColor = this.GetComponent<CS_BKMaker>().Make(ball.gameObject);

        boxes = this.GetComponent<CS_BoxMaker>().Make(stageInfo.boxCount, stageInfo.boxType, stageInfo.makePoints, stageInfo.boxScales, bkColor);

        this.gameObject.GetComponent<CS_WallMaker>().Make(boxes);

        ball.SetBoxes(boxes);

        gameMgr.uiMgr.textScore.GetComponent<CS_Score>().ResetUI();
        gameMgr.uiMgr.step.GetComponent<CS_LevelBar>().Init(stageInfo.boxCount);
    }

    /// <summary>
    /// Returns the index of the first box in list order whose top lies above pos.y, or 0 if there
    /// is none. It needs Make to have filled the box list.
    /// </summary>
    public int checkStep(Vector3 pos) {
        foreach (CS_Box box in boxes) {
            if (pos.y < box.getTopY()) {
                return box.GetIndex();
            }
        }

        return 0;
    }

    private void Clear() {
        this.gameObject.GetComponent<CS_BoxMaker>().Clear();
        this.gameObject.GetComponent<CS_BKMaker>().Clear();
    }
}
