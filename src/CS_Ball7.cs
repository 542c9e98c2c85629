/*
 * A skin whose tail flickers among three preset colours while moving and turns light blue in
 * fever, and whose death bursts each take a random preset colour. The body is never tinted.
 */
using System.Collections.Generic;
using UnityEngine;

public class CS_Ball7 : CS_Ball
{
    protected float FEVER_CIRCLE_VALUE = 1.0f;
    List<Color> randColor = new List<Color>();

    protected override void Start()
    {
        base.Start();
        // Filled after base.Start; the tail starts with one colour picked at random.
        randColor.Add(Color.white);
        randColor.Add(new Color(91.0f / 255.0f, 184.0f / 255.0f, 1.0f));
        randColor.Add(new Color(120.0f / 255.0f, 226.0f / 255.0f, 242.0f / 255.0f));
        var tailMain = tail.main;
        tailMain.startColor = randColor[UnityEngine.Random.Range(0, randColor.Count)];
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

        var tailMain = tail.main;
        // A new colour is picked every MOVE frame; Range with int bounds excludes the upper one,
        // giving indices 0 to 2.
        tailMain.startColor = randColor[UnityEngine.Random.Range(0, randColor.Count)];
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
        var tailMain = tail.main;
        tailMain.startColor = new Color(91.0f / 255.0f, 184.0f / 255.0f, 1.0f);
        feverUI.UpdateCircle(GetFEVER_CIRCLE_VALUE());

        state = STATE.FEVER;
    }

    protected override float GetFEVER_CIRCLE_VALUE()
    {
        return FEVER_CIRCLE_VALUE;
    }

    protected override Color GetDeathColor()
    {
        // CR_Death asks for this on each burst, so the ten bursts can differ in colour.
        return randColor[UnityEngine.Random.Range(0, randColor.Count)];
    }
}
