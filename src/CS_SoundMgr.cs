/*
 * Controls the mute setting for the score and death sound effects, and the on/off icons that show
 * it. Start reads the stored flag and applies it to both audio sources and both icons. OnSound
 * flips the flag, applies the same changes and stores it.
 */
using UnityEngine;

public class CS_SoundMgr : MonoBehaviour {
    private CS_GameMgr gameMgr;

    private bool isMute;

    public GameObject soundOn;
    public GameObject soundOff;

    public AudioSource asScore;
    public AudioSource asDeath;

    // Start is called before the first frame update
    void Start() {
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();

        isMute = PlayerPrefs.GetInt("isMute", 0) != 0;
        asScore.mute = isMute;
        asDeath.mute = isMute;

        if (isMute) {
            soundOn.SetActive(false);
            soundOff.SetActive(true);
        } else {
            soundOn.SetActive(true);
            soundOff.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update() {

    }

    public void OnSound() {
        isMute = !isMute;
        asScore.mute = isMute;
        asDeath.mute = isMute;

        // PlayerPrefs has no bool, so the flag is stored as 1 or 0, and Start reads any nonzero
        // value as muted.
        PlayerPrefs.SetInt("isMute", isMute ? 1 : 0);

        if (isMute) {
            soundOn.SetActive(false);
            soundOff.SetActive(true);
        } else {
            soundOn.SetActive(true);
            soundOff.SetActive(false);
        }
    }

    public void PlaySoundScore() {
        asScore.Play();
    }


    public void PlaySoundDeath() {
        asDeath.Play();
    }
}
