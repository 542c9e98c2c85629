/*
 * Loads the "Ball/Ball_" prefab for a skin number from Resources, instantiates it, tags it "Ball"
 * and returns its CS_Ball.
 */
using UnityEngine;

public class CS_BallMaker : MonoBehaviour
{
    void Start ()
    {
		
	}
	
	void Update ()
    {
		
	}

    public CS_Ball Make (int skinNo)
    {
        GameObject go = Instantiate (Resources.Load ("Ball/Ball_" + skinNo, typeof (GameObject))) as GameObject;
        go.tag = "Ball";
        return go.GetComponent <CS_Ball> ();
    }
}
