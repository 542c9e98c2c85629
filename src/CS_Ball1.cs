/*
 * A skin that tints red while charging and otherwise keeps the base ball's behaviour; its
 * overrides repeat the base steps and take the circle value, 1.0, from a field.
 */
using UnityEngine;

public class CS_Ball1 : CS_Ball
{
    protected float FEVER_CIRCLE_VALUE = 1.0f;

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
        // Only green and blue lose the fill, so red stays full: feverTime 1 s gives a fill of 1 ×
        // 1 / 2 = 0.5 and colour (1, 0.5, 0.5).
        float anotherValue = (1.0f - feverCircleValue);

        body.color = new Color(1.0f, anotherValue, anotherValue);
        var tailMain = tail.main;
        tailMain.startColor = new Color(1.0f, anotherValue, anotherValue);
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

        // Starts the fever circle at the full value of 1.
        feverUI.UpdateCircle(GetFEVER_CIRCLE_VALUE());

        state = STATE.FEVER;
    }

    protected override float GetFEVER_CIRCLE_VALUE()
    {
        return FEVER_CIRCLE_VALUE;
    }
}
