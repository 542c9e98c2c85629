/*
 * Builds a child sprite drawn with a three-color gradient shader and can fade its top, middle and
 * bottom colors to new values in 30 timed steps. Build must run before ChangeColor, because it
 * sets the renderer that ChangeColor and the fade coroutine read. A later Build points that
 * renderer at the newest sprite instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CS_Gradient : MonoBehaviour
{
	public enum ANCHOR
	{
		TopLeft,    	TopCenter,    	TopRight,
		MiddleLeft, 	MiddleCenter, 	MiddleRight,
		BottomLeft, 	BottomCenter, 	BottomRight,
	};

	/// <summary>
	/// Holds every sprite Build has created.
	/// </summary>
	private List<GameObject>	sprites = new List<GameObject>();
	public Sprite defualtSprite;
	private Shader shader;
    private SpriteRenderer sr;

	void Awake ()
	{
		shader = Shader.Find("Custom/BKGradientShader");
	}

	void Update ()
	{

	}

	public void Build (Color topColor, Color midColor, Color botColor)
	{
        GameObject go = new GameObject("Sprite");

        sr = go.AddComponent<SpriteRenderer>();
        sr.sprite = defualtSprite;
        // Reading sr.material gives this renderer its own material instance, so the colors set
        // here affect only this sprite.
        sr.material.shader = shader;

        sr.material.SetColor("_Color", topColor);
        sr.material.SetColor("_Color2", midColor);
        sr.material.SetColor("_Color3", botColor);

        sr.material.SetFloat("_Scale", 0.5f);

        sprites.Add(go);

        var trans = go.GetComponent<Transform>();
        trans.parent = transform;
        trans.localScale = Vector3.one;
        trans.localPosition = Vector3.zero;
    }

    List<Color> changeColor = new List<Color>();

    public void ChangeColor(Color topColor, Color midColor, Color botColor)
    {
        changeColor.Clear();
        changeColor.Add(topColor);
        changeColor.Add(midColor);
        changeColor.Add(botColor);

        // The fade starts from the colors now on the material, so an interrupted fade continues
        // from wherever it stopped.
        Color colorTop = sr.material.GetColor("_Color");
        Color colorMid = sr.material.GetColor("_Color2");
        Color colorBot = sr.material.GetColor("_Color3");

        float count = 30;

        changeColorValue.Clear();
        // Each step is one thirtieth of the gap, stored in the order top, mid, bottom and r, g, b.
        // For example, a red going from 0.2 to 0.8 steps by 0.02; alpha is left unchanged.
        changeColorValue.Add((topColor.r - colorTop.r) / count);
        changeColorValue.Add((topColor.g - colorTop.g) / count);
        changeColorValue.Add((topColor.b - colorTop.b) / count);

        changeColorValue.Add((midColor.r - colorMid.r) / count);
        changeColorValue.Add((midColor.g - colorMid.g) / count);
        changeColorValue.Add((midColor.b - colorMid.b) / count);

        changeColorValue.Add((botColor.r - colorBot.r) / count);
        changeColorValue.Add((botColor.g - colorBot.g) / count);
        changeColorValue.Add((botColor.b - colorBot.b) / count);

        // A second call stops the running fade first, so only the new steps apply.
        StopCoroutine("CR_ChangeColor");
        StartCoroutine("CR_ChangeColor", (int)count);
    }

    List<float> changeColorValue = new List<float>();

    IEnumerator CR_ChangeColor(int count)
    {
        // Thirty steps 0.05 seconds apart fade over about 1.5 seconds, and after the last step the
        // colors match the targets up to float rounding.
        while (count > 0)
        {
            Color colorTop = sr.material.GetColor("_Color");
            Color colorMid = sr.material.GetColor("_Color2");
            Color colorBot = sr.material.GetColor("_Color3");

            colorTop.r += changeColorValue[0];
            colorTop.g += changeColorValue[1];
            colorTop.b += changeColorValue[2];

            colorMid.r += changeColorValue[3];
            colorMid.g += changeColorValue[4];
            colorMid.b += changeColorValue[5];

            colorBot.r += changeColorValue[6];
            colorBot.g += changeColorValue[7];
            colorBot.b += changeColorValue[8];

            sr.material.SetColor("_Color", colorTop);
            sr.material.SetColor("_Color2", colorMid);
            sr.material.SetColor("_Color3", colorBot);

            count--;
            yield return new WaitForSeconds(0.05f);
        }
    }
}
