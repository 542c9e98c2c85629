/*
 * A skin that tints green while charging and caps the fever circle at 0.5; the rest follows the
 * base ball.
 */
using UnityEngine;

public class CS_Ball3 : CS_Ball
{
    protected float FEVER_CIRCLE_VALUE = 0.5f;

    protected override void Start()
    {
        base.Start();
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
        // Red and blue lose the fill while green stays at 1; at feverTime 1 s the fill is 0.5 × 1
        // / 2 = 0.25, giving (0.75, 1, 0.75).
        float anotherValue = (1.0f - feverCircleValue);

        body.color = new Color(anotherValue, 1.0f, anotherValue);
        var tailMain = tail.main;
        tailMain.startColor = new Color(anotherValue, 1.0f, anotherValue);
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

        body.color = Color.green;
        var tailMain = tail.main;
        tailMain.startColor = Color.green;
        // The circle starts fever at 0.5 and drops to 0.25 on the first fever frame, since
        // PlayFever divides feverTime 1 by FEVER_TIME 2.
        feverUI.UpdateCircle(GetFEVER_CIRCLE_VALUE());

        state = STATE.FEVER;
    }

    protected override float GetFEVER_CIRCLE_VALUE()
    {
        return FEVER_CIRCLE_VALUE;
    }
}
