/*
 * Moves a launched ball through IDLE, MOVE, SLOW and FEVER. Shoot applies a force and enters MOVE,
 * Slow and ResetSlow switch the time scale, and more than FEVER_TIME seconds of MOVE starts FEVER.
 * FEVER steers the ball upward box by box through the SetBoxes list until EndFever relaunches it
 * toward a box further ahead. Update runs the current state's handler on each unpaused frame and
 * then feeds the level bar. A collision in MOVE or SLOW during a shot runs the death coroutine,
 * and subclasses vary tint, scale and circle fill through the virtual getters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CS_Ball : MonoBehaviour
{
    /// <summary>
    /// StartFever counts boxes in list order until it meets the first one above the ball, so its
    /// index only means "next box up" when the list runs from low to high y.
    /// </summary>
    protected List<CS_Box> boxes = new List<CS_Box>();
    public int skinNo;
    protected CS_GameMgr gameMgr;
    protected CS_Camera mainCamera;
    protected Rigidbody2D ballRigidbody;
    protected STATE state;
    private Vector3 forceDir = Vector3.zero;
    protected CS_Fever feverUI;
    protected float feverTime;
    protected static float FEVER_TIME = 2.0f;
    /// <summary>
    /// Box the fever run is heading for; EndFever picks its relaunch target from it and then zeroes
    /// it.
    /// </summary>
    protected int nextBoxIndex;
    protected int feverBoxIndex;
    public SpriteRenderer body;
    public ParticleSystem tail;
    public ParticleSystem death;

    public enum STATE {IDLE, MOVE, SLOW, FEVER}; // 静止, 移動, スロー, フィーバー

    protected void Awake()
    {
        ballRigidbody = GetComponent<Rigidbody2D>();
    }

    /// <summary>
    /// gameMgr must be found before CreateFeverUI, which parents the fever UI under its UI layer;
    /// the tail stays paused until Shoot plays it.
    /// </summary>
    protected virtual void Start()
    {
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();
        mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CS_Camera>();

        CreateFeverUI();

        tail.Pause();
    }

    public STATE GetState()
    {
        return state;
    }

    protected virtual void Update()
    {
        if (gameMgr.GetPause()) return;

        switch (state)
        {
            case STATE.MOVE:
                Update_Move();
                break;
            case STATE.SLOW:
                Update_Slow();
                break;
            case STATE.FEVER:
                Update_Fever();
                break;
            case STATE.IDLE:
                break;
        }

        int step = gameMgr.stage.checkStep(this.transform.localPosition);

        gameMgr.uiMgr.step.GetComponent<CS_LevelBar>().UpdateLevelBar(step);
    }

    public void Slow()
    {
        if (Time.timeScale == 0.2f) return;
        if (gameMgr.GetState() != CS_GameMgr.STATE.PLAY_SHOOT) return;

        state = STATE.SLOW;
        Time.timeScale = 0.2f; // スロー状態
        // Scaling the physics step keeps 50 steps per game second; at a scale of 0.2 the step is
        // 0.004 s of real time.
        Time.fixedDeltaTime = 0.02f * Time.timeScale;
    }

    public void ResetSlow()
    {
        if (Time.timeScale == 1.0f) return;
        state = STATE.MOVE;
        Time.timeScale = 1f;
        Time.fixedDeltaTime = 0.02f * Time.timeScale;
    }

    protected virtual void Update_Move()
    {
        if (feverTime > FEVER_TIME)
        {
            StartFever();
            return;
        }

        // 表示更新
        float feverCircleValue = GetFEVER_CIRCLE_VALUE() * feverTime / FEVER_TIME;
        // Green and blue take one minus the fill: with circle value 1 and feverTime 1 s, the fill
        // is 1 × 1 / 2 = 0.5, giving colour (1, 0.5, 0.5).
        float anotherValue = (1.0f - feverCircleValue);

        body.color = new Color(1.0f, anotherValue, anotherValue);
        var tailMain = tail.main;
        tailMain.startColor = new Color(1.0f, anotherValue, anotherValue);
        feverUI.UpdateCircle(feverCircleValue);
        feverTime += Time.deltaTime;
    }

    protected void Update_Slow()
    {
        feverTime = 0f;
        feverUI.UpdateCircle(0f);
    }

    protected void Update_Fever()
    {
        feverTime -= Time.deltaTime;
        if (feverTime > 0.0f) PlayFever();
        else EndFever();
    }

    protected virtual void StartFever()
    {
        // チェックポインタ設定
        // ※ 現在座標のボックスが対象
        nextBoxIndex = 0;
        // Stops at the first box above the ball; with boxes at y 0, 5 and 10 and the ball at y 7,
        // this gives index 2.
        foreach (CS_Box box in boxes)
        {
            if (transform.localPosition.y < box.transform.localPosition.y) break;
            ++nextBoxIndex;
        }
        feverBoxIndex = nextBoxIndex;
        feverTime = 1.0f;
        body.color = Color.red;
        var tailMain = tail.main;
        tailMain.startColor = Color.red;

        feverUI.UpdateCircle(1.0f);

        state = STATE.FEVER;
    }
    protected void PlayFever()
    {
        // With no box left ahead the fever ends at once, which also keeps the indexing below in
        // range.
        if (nextBoxIndex >= boxes.Count)
        {
            Debug.Log("nextBoxIndex >= boxes.Count" + nextBoxIndex + " " + boxes.Count);
            EndFever();
            return;
        }

        // チェックポインタに近づける
        Vector3 value = boxes[nextBoxIndex].gameObject.transform.localPosition;
        // Steps 3 units per second along the direction to the box; once the ball rises above the
        // box's y, the next box becomes the target.
        transform.Translate((value - transform.localPosition).normalized * Time.deltaTime * 3f);
        // チェックポインタに到着したか確認して、nextBoxIndex を進める
        if (value.y < transform.localPosition.y) ++nextBoxIndex;

        body.transform.rotation = Quaternion.FromToRotation(Vector3.up, (value - transform.localPosition).normalized);

        // Shows the remaining fever: circle value 1 with 0.5 s left gives 1 × 0.5 / 2 = 0.25.
        feverUI.UpdateCircle(GetFEVER_CIRCLE_VALUE() * feverTime / FEVER_TIME);
    }

    protected void EndFever()
    {
        feverBoxIndex = 0;
        feverTime = 0.0f;

        body.gameObject.transform.localScale = GetSCALE();

        body.color = Color.white;
        feverUI.UpdateCircle(GetFEVER_CIRCLE_VALUE() * feverTime / FEVER_TIME);
        state = STATE.MOVE;

        //大1回避
        int nextIndex = nextBoxIndex;

        // Aims two boxes past nextBoxIndex, or else one, while staying below the last index: with
        // 6 boxes, 2 gives 4, 3 gives 4 and 4 stays 4.
        if (nextIndex + 2 < boxes.Count - 1)
        {
            nextIndex = nextIndex + 2;
        }
        else if (nextIndex + 1 < boxes.Count - 1)
        {
            nextIndex = nextIndex + 1;
        }


        // Only an index already past the end, such as the one left by PlayFever's guard, skips the
        // relaunch and leaves the ball in MOVE.
        if (nextIndex > boxes.Count - 1)
        {
            return;
        }

        Vector3 value = boxes[nextIndex].gameObject.transform.localPosition;

        nextBoxIndex = 0;

        // state is already MOVE here, so Shoot's FEVER check lets this relaunch through.
        Shoot((value - transform.localPosition).normalized * CS_Config.SHOOT_POWER);
    }

    public void Ready(Vector3 pos)
    {
        body.gameObject.SetActive(true);

        Reset(pos);

        DeleteParticle();
    }

    public void Stop(Vector3 pos)
    {
        ResetSlow();
        Reset(pos);
    }
    /// <summary>
    /// Readies the ball at the first box whose y is within 1 unit of the ball's; with no box in
    /// range, nothing changes.
    /// </summary>
    public void Revive()
    {
        //現在位置
        foreach (CS_Box b in this.boxes)
        {
            bool check_ball_pos_up = ((b.transform.localPosition.y - 1f) < this.transform.localPosition.y);
            bool check_ball_pos_dw = (this.transform.localPosition.y < (b.transform.localPosition.y + 1f));

            if (check_ball_pos_up && check_ball_pos_dw)
            {
                Ready(b.transform.position);
                return;
            }
        }
    }
    protected void Reset(Vector3 pos)
    {
        state = STATE.IDLE;
        feverTime = 0.0f;
        feverBoxIndex = 0;

        // Reset can run before Start, through Ready, so the manager is looked up here and feverUI
        // is tested before use.
        if (gameMgr == null) gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();
        if (feverUI) feverUI.UpdateCircle(0.0f);

        body.gameObject.transform.localScale = GetSCALE();
        body.color = Color.white;
        ballRigidbody.velocity = Vector3.zero;
        ballRigidbody.angularVelocity = 0f;
        transform.rotation = Quaternion.identity;
        transform.position = pos;
        body.transform.rotation = Quaternion.identity;
        var tailMain = tail.main;
        tailMain.startColor = Color.white;
        tail.Stop();
    }

    protected void DeleteParticle()
    {
        ParticleSystem.Particle[] particles = new ParticleSystem.Particle[tail.particleCount];
        tail.GetParticles(particles);
        for (int i = 0; i < particles.Length; ++i)
        {
            particles[i].remainingLifetime = 0;
        }
        tail.SetParticles(particles);
    }

    // スロー状態で発射
    public void Shoot(Vector3 force)
    {
        if (state == STATE.FEVER) return;

        // Reset zeroes velocity, so the added force alone sets the new motion; it also clears the
        // fever charge and sets IDLE, which the next lines replace with MOVE.
        Reset(this.transform.position);
        tail.Play();

        state = STATE.MOVE;
        // 物体を飛ばす。
        ballRigidbody.AddForce(force);

        // 物体の向きを発射方向に
        body.transform.rotation = Quaternion.FromToRotation(Vector3.up, force.normalized);

        gameMgr.SetState(CS_GameMgr.STATE.PLAY_SHOOT);
    }

    public void SetBoxes(List<CS_Box> boxes)
    {
        this.boxes.Clear();
        this.boxes.AddRange(boxes);
    }

    protected void OnCollisionEnter2D(Collision2D col)
    {
        if (state == STATE.MOVE || state == STATE.SLOW)
        {
            if (gameMgr.GetState() == CS_GameMgr.STATE.PLAY_SHOOT)
            {
                Debug.Log("Ball OnCollisionEnter2D : name(" + col.gameObject.name + ") tag(" + col.gameObject.tag + ")");
                Death();
            }
        }
    }

    // 死
    protected IEnumerator CR_Death()
    {
        gameMgr.SetState(CS_GameMgr.STATE.PLAY_DEATH);

        // Taken before Stop, which resets the body to white; Stop also sets IDLE, so later
        // collisions cannot start a second death.
        Color color = body.color;
        Stop(this.transform.position);
        gameMgr.soundMgr.PlaySoundDeath();
        // Ten bursts 0.05 s apart, about half a second at the time scale ResetSlow restored,
        // before the loss state is set.
        for (int i = 0; i < 10; ++i)
        {
            var deathMain = death.main;

            if (GetDeathColor() != Color.clear) deathMain.startColor = GetDeathColor();
            else deathMain.startColor = color;

            death.Play();

            body.gameObject.SetActive(false);
            yield return new WaitForSeconds(0.05f);
        }
        gameMgr.SetState(CS_GameMgr.STATE.PLAY_END_LOSE);
    }
    protected virtual void Death()
    {
        ResetSlow();
        // Started by name, so the string must match the coroutine method's name.
        StartCoroutine("CR_Death");
    }

    protected void ChangeColor(Color color)
    {
        feverUI.ChangeColor(color);
    }

    protected void CreateFeverUI()
    {
        var oldFeverUI = GameObject.FindGameObjectWithTag("FeverUI");
        if (oldFeverUI != null)
        {
            Destroy(oldFeverUI, 0);
        }
        GameObject go = Instantiate(Resources.Load("Ball/Fever/Fever_" + skinNo, typeof(GameObject))) as GameObject;
        go.tag = "FeverUI";
        go.transform.SetParent(gameMgr.uiMgr.layerFever.transform);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        feverUI = go.GetComponent<CS_Fever>();
        feverUI.UpdateCircle(0.0f);
    }

    protected virtual float GetFEVER_CIRCLE_VALUE()
    {
        return 1.0f;
    }

    protected virtual Vector3 GetSCALE()
    {
        return new Vector3(1.0f, 1.0f, 1.0f);
    }

    protected virtual Color GetDeathColor()
    {
        return Color.clear;
    }
}
