/*
 * Detects the ball reaching this target point during a shot; it then marks the level bar clear and
 * switches the game to a win. It also loops a guide marker downward from local height 0.4 as a
 * hint.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_Point : MonoBehaviour {
    public GameObject guide;

    private CS_GameMgr gameMgr;
    private CS_Ball ball;

    void Start() {
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();

        guide.transform.localPosition = new Vector3(0f, 0.4f, 0f);
    }

    // Update is called once per frame
    void Update() {
        // Looked up by tag every frame until found, because nothing else assigns it.
        if (ball == null) {
            ball = GameObject.FindGameObjectWithTag("Ball").GetComponent<CS_Ball>();
        }

        if (gameMgr.GetState() != CS_GameMgr.STATE.PLAY_SHOOT) {
            return;
        }

        // A win needs the ball within 0.2 units of this point.
        if (Vector3.Distance(this.transform.position, ball.transform.position) < 0.2f) {
            gameMgr.uiMgr.step.GetComponent<CS_LevelBar>().UpdateLevelBarClear();
            gameMgr.SetState(CS_GameMgr.STATE.PLAY_END_WIN);
        }

        if (guide.transform.localPosition.y < 0.12f) {
            guide.transform.localPosition = new Vector3(0f, 0.4f, 0f);
        }

        guide.transform.Translate(Vector3.down * Time.deltaTime);
    }
}
