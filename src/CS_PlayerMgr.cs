/*
 * Keeps the player's level, best score, jewel count, owned skins and chosen skin, and writes each
 * change to PlayerPrefs with an immediate Save. Awake loads the stored values, or on first launch
 * wipes storage and seeds defaults. Start then finds the game manager and fills the level and
 * jewel labels. Setters update the UI and Google Play Games services only once the game manager is
 * known, so calls made during Awake skip them. Skin purchases spend jewels and unlock achievements
 * based on how many skins are owned.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class CS_PlayerMgr : MonoBehaviour {
    private bool isInit = true;
    private CS_GameMgr gameMgr;

    private int level = 1;
    private int best;

    private int jewel;

    private int skinNoChoice = 1;
    /// <summary>
    /// Owned skin numbers. Awake reads keys skin_1 to skin_9, and skin 1 is granted on reset or
    /// when no skin is found.
    /// </summary>
    private HashSet<int> skins = new HashSet<int>();

    void Awake() {
        // On first launch ResetData clears every key with DeleteAll. The init marker is therefore
        // written after that call; written before it, it would be wiped.
        if (!PlayerPrefs.HasKey("init")) {
            ResetData();
            isInit = false;
            PlayerPrefs.SetInt("init", 1);

            return;
        }

        level = PlayerPrefs.GetInt("level", 1);
        best = PlayerPrefs.GetInt("best", 0);

        jewel = PlayerPrefs.GetInt("jewel", 0);

        // Only skins 1 through 9 are checked; any stored value above 0 means the skin is owned.
        for (int i = 1; i < 10; i++) {
            if (PlayerPrefs.GetInt("skin_" + i, 0) > 0) {
                skins.Add(i);
            }
        }
        if (skins.Count == 0) {
            SetSkin(1);
        }

        skinNoChoice = PlayerPrefs.GetInt("skin_choice", 1);
    }

    void Start() {
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();

        gameMgr.uiMgr.textLevel.GetComponent<Text>().text = level.ToString();
        gameMgr.uiMgr.textJewel.GetComponent<Text>().text = jewel.ToString();
    }

    // Update is called once per frame
    void Update() {

    }

    /// <summary>
    /// The achievement is chosen by the level being left, before the increment. Going from 5 to 6
    /// unlocks the level-5 one; levels not listed unlock nothing.
    /// </summary>
    public void LevelUp() {
        switch (level) {
            case 1:
                gameMgr.gpgs.Achieve("YOUR_ACHIEVEMENT_ID_LEVEL_1");
                break;
            case 5:
                gameMgr.gpgs.Achieve("YOUR_ACHIEVEMENT_ID_LEVEL_5");
                break;
            case 10:
                gameMgr.gpgs.Achieve("YOUR_ACHIEVEMENT_ID_LEVEL_10");
                break;
            case 20:
                gameMgr.gpgs.Achieve("YOUR_ACHIEVEMENT_ID_LEVEL_20");
                break;
            case 30:
                gameMgr.gpgs.Achieve("YOUR_ACHIEVEMENT_ID_LEVEL_30");
                break;
            case 40:
                gameMgr.gpgs.Achieve("YOUR_ACHIEVEMENT_ID_LEVEL_40");
                break;
            case 50:
                gameMgr.gpgs.Achieve("YOUR_ACHIEVEMENT_ID_LEVEL_50");
                break;
            case 60:
                gameMgr.gpgs.Achieve("YOUR_ACHIEVEMENT_ID_LEVEL_60");
                break;
            case 70:
                gameMgr.gpgs.Achieve("YOUR_ACHIEVEMENT_ID_LEVEL_70");
                break;
            case 80:
                gameMgr.gpgs.Achieve("YOUR_ACHIEVEMENT_ID_LEVEL_80");
                break;
            case 90:
                gameMgr.gpgs.Achieve("YOUR_ACHIEVEMENT_ID_LEVEL_90");
                break;
            case 100:
                gameMgr.gpgs.Achieve("YOUR_ACHIEVEMENT_ID_LEVEL_100");
                break;
        }

        // The pre-increment updates the field, then SetLevel stores that same value and refreshes
        // the label.
        SetLevel(++level);
    }

    public void SetLevel(int level) {
        this.level = level;

        PlayerPrefs.SetInt("level", this.level);
        PlayerPrefs.Save();

        if (gameMgr != null) {
            gameMgr.uiMgr.textLevel.GetComponent<Text>().text = level.ToString();
        }
    }

    /// <summary>
    /// Only a strictly higher score is kept and sent to the leaderboard; a score of 120 when the
    /// best is already 120 changes nothing.
    /// </summary>
    public void UpdateBest(int best) {
        if (this.best >= best) {
            return;
        }

        this.best = best;

        PlayerPrefs.SetInt("best", this.best);
        PlayerPrefs.Save();

        if (gameMgr != null) {
            gameMgr.gpgs.UpdateLeaderboardScore(this.best);
        }
    }

    public int GetBest() {
        return best;
    }

    public int GetLevel() {
        return level;
    }

    public int GetJewel() {
        return jewel;
    }

    public void PlusJewel(int value) {
        jewel += value;

        SetJewel(jewel);
    }

    /// <summary>
    /// Clamps at zero: 3 jewels minus 5 leaves 0, not -2.
    /// </summary>
    public void MinusJewel(int value) {
        jewel -= value;
        if (jewel < 0) {
            jewel = 0;
        }

        SetJewel(jewel);
    }

    private void SetJewel(int jewel) {
        this.jewel = jewel;

        PlayerPrefs.SetInt("jewel", this.jewel);
        PlayerPrefs.Save();

        if (gameMgr != null) {
            gameMgr.uiMgr.textJewel.GetComponent<Text>().text = this.jewel.ToString();
        }
    }

    public void SetSkinChoice(int skinNo) {
        skinNoChoice = skinNo;

        PlayerPrefs.SetInt("skin_choice", skinNo);
        PlayerPrefs.Save();
    }

    public int GetSkinChoice() {
        return skinNoChoice;
    }

    public bool isSkinBuy(int skinNo) {
        if (skins.Contains(skinNo)) {
            return true;
        } else {
            return false;
        }
    }

    /// <summary>
    /// Returns false, spending nothing, when the skin is already owned or the jewels fall short. A
    /// price equal to the balance is accepted and leaves 0.
    /// </summary>
    public bool BuySkin(int skinNo, int price) {
        if (skins.Contains(skinNo)) {
            return false;
        }


        if (jewel < price) {
            return false;
        }

        MinusJewel(price);
        SetSkin(skinNo);

        // Skin 1 is owned by default, so a count of 2 marks the first purchase, and a count of 9
        // or more is treated as owning all skins.
        if (skins.Count == 2) {
            gameMgr.gpgs.Achieve("YOUR_ACHIEVEMENT_ID_FIRST_SKIN");
        }

        if (skins.Count >= 9) {
            gameMgr.gpgs.Achieve("YOUR_ACHIEVEMENT_ID_ALL_SKINS");
        }

        return true;
    }

    private void SetSkin(int skinNo) {
        skins.Add(skinNo);

        PlayerPrefs.SetInt("skin_" + skinNo, 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// DeleteAll removes every PlayerPrefs key, including the init marker and the isMute key used
    /// by the sound manager. Defaults are then written back one by one, and the skin icons are
    /// reset only when the game manager is known.
    /// </summary>
    public void ResetData() {
        PlayerPrefs.DeleteAll();

        skins.Clear();
        SetSkin(1);

        SetSkinChoice(1);
        SetLevel(1);
        SetJewel(0);
        best = 0;
        PlayerPrefs.SetInt("best", best);
        PlayerPrefs.Save();

        if (gameMgr != null) {
            gameMgr.uiMgr.layerSkin.GetComponent<CS_Skin>().ResetSkinIcons();
        }
    }
}
