/*
 * Runs the game flow as a state machine: SetState stores the new state and calls its handler with
 * string arguments, and button and input callbacks drive the transitions. The lobby builds the
 * stage for the player's level and readies the ball, and PLAY_READY picks a sub-case from args[0].
 * The win and lose handlers stop the ball and chain straight into END, which records the best
 * score and opens the clear or restart panel. bHasLife allows one revive per attempt, and openAds
 * shows an interstitial on every fourth call, which the restart and level-clear buttons make.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CS_GameMgr : MonoBehaviour
{
    public enum STATE
    {
        NONE,
        LOBBY,
        PLAY_READY,
        PLAY_SHOOT,
        PLAY_DEATH,
        PLAY_END_WIN,
        PLAY_END_LOSE,
        PLAY_END_REVIVE,
        END
    };

    private bool bHasLife = true;
    private bool isDevView = true;

    public CS_UIMgr uiMgr;
    public CS_PlayerMgr playerMgr;
    public CS_MobileAds mobileAds;
    public CS_GPGS gpgs;
    public CS_SoundMgr soundMgr;
    public CS_Stage stage;


    private CS_Ball ball;
    private STATE state;

    private bool isPause;

    static int ADS_COUNT = 3;
    private int adsCount;

    private void Awake()
    {
        // Frame rate is set to 60 before any Start runs.
        Application.targetFrameRate = 60;
    }

    public bool hasLife()
    {
        return bHasLife;
    }

    // Use this for initialization
    void Start ()
    {
        // The ball must exist before LOBBY, because the lobby handler calls ball.Ready.
        ChangeBall();
        SetState(STATE.LOBBY);
    }

    // Update is called once per frame
    void Update ()
    {
    }

    public void SetState(STATE state, params string[] args)
    {
        // Re-entering the same state is only logged; the handler still runs again.
        if (this.state == state)
        {
            Debug.Log("state is equal : " + this.state + "(this) = " + state);
        }

        // State is stored before dispatch, so a handler that calls SetState itself, like the win
        // and lose handlers, leaves END as the final state.
        this.state = state;
        switch (state)
        {
            case STATE.LOBBY:
                {
                    StateLobby(args);
                }
                break;
            case STATE.PLAY_READY:
                {
                    StatePlay_Ready(args);
                }
                break;
            case STATE.PLAY_SHOOT:
                {
                    StatePlay_Shoot(args);
                }
                break;
            case STATE.PLAY_DEATH:
                {
                    StatePlay_Death(args);
                }
                break;
            case STATE.PLAY_END_WIN:
                {
                    StatePlay_End_Win(args);
                    
                }
                break;
            case STATE.PLAY_END_LOSE:
                {
                    StatePlay_End_Lose(args);
                }
                break;
            case STATE.PLAY_END_REVIVE:
                {
                    StatePlay_End_Revive(args);
                }
                break;
            case STATE.END:
                {
                    StateEnd(args);
                }
                break;
        }
    }

    void StateLobby(params string[] args)
    {
        Debug.Log("StateLobby");

        uiMgr.layerFinger.SetActive(false);
        // StopCoroutine with a name only stops the finger hint started by the same name through
        // StartCoroutine.
        StopCoroutine("CR_VIEW_FINGER");

        uiMgr.textScore.GetComponent<CS_Score>().Reset();

        stage.Make(playerMgr.GetLevel());
        ball.Ready(Vector3.zero);

        uiMgr.btnStartTouch.SetActive(true);
        uiMgr.btnRestart.SetActive(false);
        uiMgr.btnLevelClear.SetActive(false);
    }

    void StatePlay_Ready(params string[] args)
    {
        Debug.Log("StatePlay_Ready");

        uiMgr.btnStartTouch.SetActive(false);
        uiMgr.btnRestart.SetActive(false);
        uiMgr.btnLevelClear.SetActive(false);

        StopCoroutine("CR_VIEW_FINGER");
        uiMgr.layerFinger.SetActive(false);
        // The hint is restarted, so its five-second delay counts from entering this state.
        StartCoroutine("CR_VIEW_FINGER");

        // args[0] must be given: an empty args array throws here, and an unknown value only runs
        // the shared UI reset above.
        switch (args[0])
        {
            case "FROM_LOBBY":
                {
                    StatePlay_Ready_FROM_LOBBY(args);
                }
                break;
            case "STAGE":
                {
                    StatePlay_Ready_STAGE(args);
                }
                break;
            case "REVIVE":
                {
                    StatePlay_Ready_REVIVE(args);
                }
                break;
        }
    }

    void StatePlay_Ready_FROM_LOBBY(params string[] args)
    {
        // Starting from the lobby restores the single revive.
        bHasLife = true;
        ball.Ready(Vector3.zero);

        uiMgr.btnStartTouch.SetActive(false);
        uiMgr.btnRestart.SetActive(false);
        uiMgr.btnLevelClear.SetActive(false);
    }

    void StatePlay_Ready_STAGE(params string[] args)
    {
        bHasLife = true;
        // args[1] must hold an integer level; otherwise int.Parse throws.
        stage.Make(int.Parse(args[1]));
        ball.Ready(Vector3.zero);
    }

    void StatePlay_Ready_REVIVE(params string[] args)
    {
        // Only the first revive after a fresh start or stage works; later REVIVE requests leave
        // the ball as it is.
        if (bHasLife == true)
        {
            ball.Revive();
            bHasLife = false;
        }
    }

    void StatePlay_Shoot(params string[] args)
    {
        Debug.Log("StatePlay_Shoot");
        uiMgr.layerFinger.SetActive(false);
        uiMgr.layerTouch.SetActive(false);
        StopCoroutine("CR_VIEW_FINGER");
    }

    void StatePlay_Death(params string[] args)
    {
        Debug.Log("StatePlay_Death");
        uiMgr.layerTouch.SetActive(false);
    }

    void StatePlay_End_Win(params string[] args)
    {
        Debug.Log("StatePlay_End_Win");
        ball.Stop(ball.transform.position);
        uiMgr.layerTouch.SetActive(false);
        SetState(STATE.END, "win");
    }

    void StatePlay_End_Lose(params string[] args)
    {
        Debug.Log("StatePlay_End_Lose");
        ball.Stop(ball.transform.position);
        uiMgr.layerTouch.SetActive(false);
        SetState(STATE.END, "lose");
    }

    void StatePlay_End_Revive(params string[] args)
    {
        Debug.Log("StatePlay_End_Revive");
    }

    void StateEnd(params string[] args)
    {
        Debug.Log("StateEnd");

        // The best score is updated for both outcomes before the result panel opens.
        int score = uiMgr.textScore.GetComponent<CS_Score>().GetScore();
        playerMgr.UpdateBest(score);

        if (args[0] == "win")
        {
            uiMgr.btnLevelClear.GetComponent<CS_LevelClear>().Open(score);
            // The level rises here, so onTouchBtnLevelClear later reads the new level for the next
            // stage.
            playerMgr.LevelUp();
            ball.body.gameObject.SetActive(false);
        }
        else if (args[0] == "lose")
        {
            uiMgr.btnRestart.GetComponent<CS_Restart>().Open(score);
        }
    }

    public STATE GetState()
    {
        return state;
    }

    public bool GetPause()
    {
        return isPause;
    }

    public void SetPause(bool isPause)
    {
        this.isPause = isPause;
    }

    public void ChangeBall()
    {
        ball = stage.MakeBall(playerMgr.GetSkinChoice());
    }

    public CS_Ball GetBall()
    {
        return ball;
    }

    public void onTouchBtnStart()
    {
        SetState(STATE.PLAY_READY, "FROM_LOBBY");
    }

    public void onTouchBtnRestart()
    {
        openAds();
        SetState(STATE.LOBBY);
    }

    public void onTouchBtnLevelClear()
    {
        openAds();
        SetState(STATE.PLAY_READY, "STAGE", playerMgr.GetLevel().ToString());
    }

    public void onTouchBtnStartTab()
    {
    }

    public void onInputLevel(string level)
    {
        // Non-numeric input makes int.Parse throw before the state changes.
        playerMgr.SetLevel(int.Parse(level));
        SetState(STATE.PLAY_READY, "STAGE", level);
    }

    public void onResetData()
    {
        playerMgr.ResetData();
        SetState(STATE.LOBBY);
    }

    public void onResetMap()
    {
        SetState(STATE.LOBBY);
    }

    public void onPlusJewel()
    {
        playerMgr.PlusJewel(100);
    }

    public void onOpenSkin()
    {
        uiMgr.layerSkin.SetActive(true);
    }

    public void onRevive()
    {
        // Revive and the reward button both open the same rewarded ad.
        mobileAds.ViewAdsReward();
    }

    public void onAdsInter()
    {
        mobileAds.ViewAdsIntersitial();
    }

    public void onAdsReward()
    {
        mobileAds.ViewAdsReward();
    }

    public void systemMsg(string msg)
    {
        // SetParent keeps world position by default, so local position and scale are reset to
        // place the message at the layer's origin.
        GameObject go = Instantiate(Resources.Load("UI/SystemMsg", typeof(GameObject))) as GameObject;
        go.transform.SetParent(uiMgr.layerSystemMsg.transform);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.GetComponent<CS_SystemMsg>().Msg(msg);
    }

    public void openAds()
    {
        // With ADS_COUNT at 3, calls one to three only count, and the fourth shows the ad and
        // resets the count; the pattern then repeats.
        adsCount++;
        if (adsCount > ADS_COUNT)
        {
            mobileAds.ViewAdsIntersitial();
            adsCount = 0;
            Debug.Log("ADS : ViewAdsIntersitial");
        }
    }

    IEnumerator CR_VIEW_FINGER()
    {
        uiMgr.layerFinger.SetActive(false);
        yield return new WaitForSeconds(5);

        // The finger is placed 50 units below the touch layer when that layer is shown, and
        // otherwise at a fixed local spot.
        if (uiMgr.layerTouch.activeSelf == true)
        {
            Vector3 pos = uiMgr.layerTouch.transform.position;
            pos.y -= 50;
            uiMgr.layerFinger.transform.position = pos;
        }
        else
        {
            uiMgr.layerFinger.transform.localPosition = new Vector3(96.0f, -45.0f, 0.0f);
        }

        uiMgr.layerFinger.SetActive(true);
    }

    public void OnDev()
    {
        // isDevView starts true, so the first call hides both dev layers.
        isDevView = !isDevView;
        uiMgr.layerDev.SetActive(isDevView);
        uiMgr.layerDev2.SetActive(isDevView);
    }
}
