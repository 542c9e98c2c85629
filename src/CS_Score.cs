/*
 * Keeps the running score shown in this object's Text. Each scored step adds the current level,
 * doubled while the ball is in fever, and spawns a floating gain label under layerScore. Reset
 * sets the total back to zero, and ResetUI removes the leftover labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_Score : MonoBehaviour {
    public GameObject layerScore; 
    private int score = 0;
    
    private Text textScore;
    private CS_GameMgr gameMgr;

    void Awake () {
        // The Text is cached in Awake so Reset works even when it is called before Start.
        textScore = GetComponent<Text>();
    }

    void Start () {
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();
    }

    void Update () {
    }

    public void Reset() {
        score = 0;
        textScore.text = score.ToString();
    }

    public void ResetUI() {
        // Destroys every object tagged Score in the scene, including ones this component did not
        // spawn.
        foreach (GameObject t in GameObject.FindGameObjectsWithTag("Score"))
            Destroy(t, 0);
    }

    public void UpdateScore(int level, int step){
        // A step of 0 awards nothing and plays no sound.
        if (step == 0)
            return;

        gameMgr.soundMgr.PlaySoundScore();

        int plusScore = level;
        if (gameMgr.GetBall().GetState() == CS_Ball.STATE.FEVER) {
            // Example: at level 3 a fever step adds 6, shown in red at 1.5 scale, and a normal
            // step adds 3, shown in black.
            plusScore *= 2;
            CreateGainScore(plusScore, new Vector3(1.5f, 1.5f, 1.5f), Color.red); //2배              
        }
        else {
            CreateGainScore(plusScore, Vector3.one, Color.black);
        }
        score += plusScore;
        textScore.text = score.ToString();
    }

    public int GetScore() {
        return score;
    }

    public void CreateGainScore(int plusScore, Vector3 scale, Color color) {
        // The prefab is loaded from Resources on every call, and its CS_GainScore.View sets the
        // text, the color and the quarter-second lifetime.
        GameObject txt = Instantiate(Resources.Load("UI/TxtGainScore", typeof(GameObject))) as GameObject;
        txt.transform.SetParent(layerScore.transform);
        txt.transform.localPosition = Vector3.zero;
        txt.transform.localScale = scale;
        txt.GetComponent<CS_GainScore>().View(plusScore, color);
    }
}
