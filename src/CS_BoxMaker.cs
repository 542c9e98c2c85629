/*
 * Builds a row of boxes, each placed relative to the one before it and colored from a CS_BKMaker
 * theme. Make instantiates Box prefabs under this object, randomizes type, scale and spacing after
 * the first box, sometimes adds a Jewel child, and marks the last box with CreatePoint. Clear
 * destroys every object tagged "Box".
 */
using System.Collections.Generic;
using UnityEngine;

public class CS_BoxMaker : MonoBehaviour
{
    void Start ()
    {
		
	}

    void Update ()
    {

    }

    /// <summary>
    /// count includes the fixed first box; boxTypes, makePoints and boxScales must be non-empty
    /// when count exceeds 1. If a prefab load fails, the loop stops and the boxes made so far are
    /// returned.
    /// </summary>
    public List<CS_Box> Make (int count, List<int> boxTypes, List<float> makePoints, List<float> boxScales, CS_BKMaker.BKColor color)
    {
        List <CS_Box> boxes = new List<CS_Box> ();

        GameObject lastBox = null;
        for (int i = 0; i < count; i++)
        {
            // The first box is always type 1 at scale 2, with no make delay and no jewel.
            int boxType = 1;
            if (i != 0)
                boxType = boxTypes [Random.Range (0, boxTypes.Count)];

            GameObject go = Instantiate (Resources.Load ("Box" + boxType, typeof (GameObject))) as GameObject;
            if (go == null)
            {
                Debug.Log ("Make Box Fail : index(" + i + ")");
                break;
            }

            go.transform.parent = gameObject.transform;

            float makeDelayTime = 0.5f;
            Vector3 pos = go.transform.localPosition;
            if (i != 0)
            {
                float scale = boxScales [Random.Range (0, boxScales.Count)];
                go.transform.localScale = new Vector3 (scale, scale, scale);
                // Example: make point 1.5 and scale 0.5 give a gap of 0.75, fed to both CS_Box
                // offset calls and added to x.
                float gap = makePoints [Random.Range (0, makePoints.Count)] * scale;
                pos.x   = lastBox.transform.localPosition.x + lastBox.GetComponent <CS_Box> ().GetMakeMoveStartX (gap) + go.GetComponent <CS_Box> ().GetMakeMoveLength (gap) + gap;
                pos.y   = lastBox.transform.localPosition.y + lastBox.GetComponent <CS_Box> ().GetMakeMoveHeight () + go.GetComponent <CS_Box> ().GetMakeMoveHeight ();
                go.transform.localPosition = pos;

                // About one box in 13 gets a jewel; the first and last never do.
                if (i < count - 1 && Random.Range (0, 13) == 0)
                    CreateJewel (go);
            }
            else
            {
                go.transform.localScale = Vector3.one * 2;
                makeDelayTime           = 0;
            }

            go.GetComponent <CS_Box> ().SetIndex (i);
            go.GetComponent <CS_Box> ().SetMoveData (makeDelayTime);

            // Consecutive boxes take consecutive colors from the theme's ring.
            go.GetComponent <SpriteRenderer> ().color = color.NextBoxColor ();

            if (i == count - 1)
                go.GetComponent <CS_Box> ().CreatePoint ();

            lastBox = go;

            boxes.Add (go.GetComponent <CS_Box> ());
        }

        return boxes;
    }

    public void Clear ()
    {
        GameObject[] boxes = GameObject.FindGameObjectsWithTag ("Box");
        for (int i = 0; i < boxes.Length; i++)
            Destroy (boxes [i]);
    }

    private void CreateJewel (GameObject box)
    {
        GameObject go = Instantiate (Resources.Load ("Jewel", typeof (GameObject))) as GameObject;
        if (go == null)
        {
            Debug.Log ("Make Jewel Fail");
        }

        go.transform.SetParent (box.transform);
        go.transform.localPosition = Vector3.zero;
    }
}
