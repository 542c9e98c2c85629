/*
 * A collectible jewel that checks each frame whether the ball is within 0.2 units. On the first
 * touch it adds one jewel to the player, swaps the idle particles for the burst, hides its image,
 * spawns a gain text with value 1, and destroys itself 0.2 seconds later.
 */
using UnityEngine;

public class CS_Jewel : MonoBehaviour
{
    CS_GameMgr gameMgr;
    CS_Ball ball;

    public ParticleSystem idle;
    public ParticleSystem death;

    public GameObject imgJewel;

    bool isGain;


    // Use this for initialization
    void Start()
    {
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();
    }

    // Update is called once per frame
    void Update ()
    {
        if (ball == null) { ball = GameObject.FindGameObjectWithTag("Ball").GetComponent<CS_Ball>(); }
        if (isGain == false && Vector3.Distance(this.transform.position, ball.transform.position) < 0.2f)
        {
            gameMgr.playerMgr.PlusJewel(1);
            idle.Stop();
            death.Play();
            imgJewel.SetActive(false);
            // isGain keeps the jewel from counting again during the delay before it is destroyed.
            isGain = true;

            CreateGainJewel(1);
            Destroy(gameObject, 0.2f);
        }
    }

    public void CreateGainJewel(int value)
    {
        GameObject go = Instantiate(Resources.Load("UI/TxtGainJewel", typeof(GameObject))) as GameObject;
        go.transform.SetParent(gameMgr.uiMgr.layerGain.transform);
        go.transform.localPosition = Vector3.zero;
        go.GetComponent<CS_GainJewel>().View(value);
    }
}
