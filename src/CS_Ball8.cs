/*
 * A 1.2-scale skin that stays white while moving, turns red in fever, and spins its body at 100
 * degrees per second, like CS_Ball6.
 */
using UnityEngine;

public class CS_Ball8 : CS_Ball
{
    protected float FEVER_CIRCLE_VALUE = 1.0f;

    protected override void Start()
    {
        base.Start();
    }

    protected override void Update()
    {
        base.Update();
        // The spin runs after base.Update returns, including on paused frames.
        body.gameObject.transform.Rotate(Vector3.forward * Time.deltaTime * 100f, Space.Self);
    }

    protected override void Update_Move()
    {
        if (feverTime > FEVER_TIME)
        {
            StartFever();
            return;
        }

        // 表示更新
        float feverCircleValue = GetFEVER_CIRCLE_VALUE() * feverTime / FEVER_TIME;

        // The colour is reset to white on each MOVE frame, so only fever's red ever shows; the
        // circle still fills from 0 to 1 over FEVER_TIME.
        body.color = Color.white;
        var tailMain = tail.main;
        tailMain.startColor = Color.white;
        feverUI.UpdateCircle(feverCircleValue);
        feverTime += Time.deltaTime;
    }

    protected override void StartFever()
    {
        // チェックポインタ設定
        // ※ 現在座標のボックスが対象
        nextBoxIndex = 0;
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
        feverUI.UpdateCircle(GetFEVER_CIRCLE_VALUE());

        state = STATE.FEVER;
    }

    protected override float GetFEVER_CIRCLE_VALUE()
    {
        return FEVER_CIRCLE_VALUE;
    }

    protected override Vector3 GetSCALE()
    {
        // Reset and EndFever restore this 1.2 scale.
        return new Vector3(1.2f, 1.2f, 1.2f);
    }
}
