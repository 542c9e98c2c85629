/*
 * A skin that keeps recolouring its body, tail and fever UI from seven preset colours, doubles in
 * size during fever and caps the circle at 0.35. The recolouring runs in Update after the base
 * step, so it happens in every state, paused frames included, and EndFever brings the scale back
 * to GetSCALE's 1.2.
 */
using System.Collections.Generic;
using UnityEngine;

public class CS_Ball9 : CS_Ball
{
    protected float FEVER_CIRCLE_VALUE = 0.35f;
    List<Color> randColor = new List<Color>();
    float updateColorTime = 0f;

    protected override void Start()
    {
        base.Start();
        randColor.Add(new Color(255.0f / 255.0f, 85.0f / 255.0f, 97.0f / 255.0f));
        randColor.Add(new Color(255.0f / 255.0f, 187.0f / 255.0f, 103.0f / 255.0f));
        randColor.Add(new Color(236 / 255.0f, 122.0f / 255.0f, 0.201f));
        randColor.Add(new Color(91.0f / 255.0f, 184.0f / 255.0f, 1.0f));
        randColor.Add(new Color(0 / 255.0f, 236.0f / 255.0f, 139.0f / 255.0f));
        randColor.Add(new Color(57.0f / 255.0f, 97.0f / 255.0f, 211.0f / 255.0f));
        randColor.Add(new Color(204.0f / 255.0f, 144.0f / 255.0f, 1.0f));
    }

    protected override void Update()
    {
        base.Update();
        updateColorTime += Time.deltaTime;
        // Fires on the first frame past 0.05 s, then restarts from 0 rather than carrying the
        // excess; Time.deltaTime is scaled, so in slow motion at 0.2 the recolouring comes about
        // every 0.25 s of real time.
        if (updateColorTime > 0.05f)
        {
            // Body, tail and fever UI each draw their own index, so their colours need not match.
            body.color = randColor[UnityEngine.Random.Range(0, randColor.Count)];
            var tailMain = tail.main;
            tailMain.startColor = randColor[UnityEngine.Random.Range(0, randColor.Count)];
            ChangeColor(randColor[UnityEngine.Random.Range(0, randColor.Count)]);
            updateColorTime = 0f;
        }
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
        // Doubled for fever; EndFever sets it back through GetSCALE.
        body.gameObject.transform.localScale = new Vector3(2.0f, 2.0f, 2.0f);

        feverUI.UpdateCircle(GetFEVER_CIRCLE_VALUE());

        state = STATE.FEVER;
    }

    protected override float GetFEVER_CIRCLE_VALUE()
    {
        return FEVER_CIRCLE_VALUE;
    }

    protected override Vector3 GetSCALE()
    {
        return new Vector3(1.2f, 1.2f, 1.2f);
    }

    protected override Color GetDeathColor()
    {
        return randColor[UnityEngine.Random.Range(0, randColor.Count)];
    }
}
