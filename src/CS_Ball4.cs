/*
 * A skin that darkens from white toward black while charging and turns black in fever; the circle
 * value stays 1, as in the base ball.
 */
using UnityEngine;

public class CS_Ball4 : CS_Ball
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
        // All three channels take one minus the fill, so feverTime 1 s gives grey (0.5, 0.5, 0.5),
        // and the ball nears black as the fill nears 1.
        float anotherValue = (1.0f - feverCircleValue);

        body.color = new Color(anotherValue, anotherValue, anotherValue);
        var tailMain = tail.main;
        tailMain.startColor = new Color(anotherValue, anotherValue, anotherValue);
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

        // The body goes back to white in EndFever, while the tail is reset by Reset or by the next
        // MOVE frame.
        body.color = Color.black;
        var tailMain = tail.main;
        tailMain.startColor = Color.black;
        feverUI.UpdateCircle(GetFEVER_CIRCLE_VALUE());

        state = STATE.FEVER;
    }

    protected override float GetFEVER_CIRCLE_VALUE()
    {
        return FEVER_CIRCLE_VALUE;
    }
}
