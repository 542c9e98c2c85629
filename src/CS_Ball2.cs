/*
 * A skin that tints blue while charging and caps the fever circle at 0.35; the rest follows the
 * base ball.
 */
using UnityEngine;

public class CS_Ball2 : CS_Ball
{
    protected float FEVER_CIRCLE_VALUE = 0.35f;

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
        // Red and green lose the fill while blue stays at 1; after 2 s the fill is 0.35 × 2 / 2 =
        // 0.35, so the colour is about (0.65, 0.65, 1).
        float anotherValue = (1.0f - feverCircleValue);

        body.color = new Color(anotherValue, anotherValue, 1.0f);
        var tailMain = tail.main;
        tailMain.startColor = new Color(anotherValue, anotherValue, 1.0f);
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

        body.color = Color.blue;
        var tailMain = tail.main;
        tailMain.startColor = Color.blue;
        // Starts the circle at 0.35; PlayFever then shows 0.35 × feverTime / 2, about 0.175 on the
        // first fever frame.
        feverUI.UpdateCircle(GetFEVER_CIRCLE_VALUE());

        state = STATE.FEVER;
    }

    protected override float GetFEVER_CIRCLE_VALUE()
    {
        return FEVER_CIRCLE_VALUE;
    }
}
