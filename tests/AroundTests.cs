/*
 * Plays the game from a fresh start through the shared test base's commands. It checks what
 * surrounds a round: the skin shop, each skin's fever look, what survives a quit, mute, the dev
 * panel, ads, Play Games reports and the background themes. Each test starts, sometimes after
 * writing a prefs file by hand. It then drives clicks, levels, shots and waits, and reads back the
 * scene, the saved values and the printed output. The helpers open the dev panel to add jewels,
 * gather the system messages and read the background's top colour.
 */
using System.Collections.Generic;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Around the round: skins, saved data, sound, dev panel, ads, Play Games and the background,
/// played from the start with its commands.
/// </summary>
public class AroundTests : GameTest
{
    /// <summary>
    /// Skin names in shop order; the name at index i is skin i + 1, so red is 1, blue 2 and green
    /// 3, matching the CS_Ball1, CS_Ball2 and CS_Ball3 types asserted below.
    /// </summary>
    private static readonly string[] Skins = { "red", "blue", "green", "cube", "rocket", "flower", "jewel", "smile", "star" };

    /// <summary>
    /// Opens the dev panel with two BtnDev clicks, since one alone leaves it shut. Each PlusJewel
    /// click then adds 100, so Jewels(4) from 0 gives 400, and buying blue at 10 leaves 390.
    /// </summary>
    private void Jewels(int hundreds)
    {
        Run("click BtnDev", "click BtnDev");
        for (int i = 0; i < hundreds; i++)
            Run("click PlusJewel");
    }

    /// <summary>
    /// Returns the texts of the LayerSystemMsg children in child order.
    /// </summary>
    private List<string> SystemMessages()
    {
        var messages = new List<string>();
        Transform layer = Find("LayerSystemMsg").transform;
        for (int i = 0; i < layer.childCount; i++)
            messages.Add(layer.GetChild(i).GetComponent<Text>().text);
        return messages;
    }

    /// <summary>
    /// Reads _Color from the material of the first child sprite under the BK-tagged object, the
    /// value the theme test compares between stages.
    /// </summary>
    private Color TopColor()
    {
        return GameObject.FindGameObjectWithTag("BK").transform.GetChild(0).GetComponent<SpriteRenderer>().material.GetColor("_Color");
    }

    [Fact]
    public void TheSkinShopSellsLockedSkinsForJewelsAndChoosingOneRemakesTheBall()
    {
        Start();
        Run("click BtnSkin");
        var prices = new List<string>();
        foreach (string skin in Skins)
            prices.Add(Find(skin + "/LayerPrice") == null ? "owned" : Text(skin + "/TextPrice"));
        Assert.Equal(new[] { "owned", "10", "20", "30", "40", "50", "60", "80", "100" }, prices);
        Assert.NotNull(Find("red/ImgChoice"));

        // With no jewels the buy popup stays open with price 10 and the ball stays CS_Ball1.
        Run("click blue", "click Buy");
        Assert.Equal("10", Text("SkinBuy/TextPrice"));
        Assert.IsType<CS_Ball1>(Ball);
        Run("click Cancel");
        Assert.Null(Find("SkinBuy"));

        Jewels(4);
        Run("click blue", "click Buy");
        Assert.Null(Find("SkinBuy"));
        Assert.Equal(390, Game.playerMgr.GetJewel());
        Assert.NotNull(Find("blue/ImgChoice"));
        Assert.Null(Find("red/ImgChoice"));
        Assert.IsType<CS_Ball2>(Ball);
        // The remade ball starts at the origin.
        Assert.Equal(Vector3.zero, Ball.transform.position);
        Assert.True(PlayGamesPlatform.Instance.achievements.ContainsKey("YOUR_ACHIEVEMENT_ID_FIRST_SKIN"));

        // Buys green through star for 20+30+40+50+60+80+100 = 380 of the 390 jewels, leaving 10.
        for (int i = 2; i < Skins.Length; i++)
            Run("click " + Skins[i], "click Buy");
        Assert.Equal(10, Game.playerMgr.GetJewel());
        Assert.True(PlayGamesPlatform.Instance.achievements.ContainsKey("YOUR_ACHIEVEMENT_ID_ALL_SKINS"));
        Run("click red");
        Assert.IsType<CS_Ball1>(Ball);

        Run("click Close");
        Assert.Null(Find("LayerSkin"));
    }

    /// <summary>
    /// Columns are the skin number, the gauge value the fill is measured against, and the fever
    /// body colour r, g, b. A negative r only demands a colour other than white. The last two
    /// columns are the body's x scale during fever and after it.
    /// </summary>
    [Theory]
    [InlineData(1, 1f, 1f, 0f, 0f, 1f, 1f)]
    [InlineData(2, 0.35f, 0f, 0f, 1f, 1f, 1f)]
    [InlineData(3, 0.5f, 0f, 1f, 0f, 1f, 1f)]
    [InlineData(4, 1f, 0f, 0f, 0f, 1f, 1f)]
    [InlineData(5, 1f, 1f, 0f, 0f, 1.2f, 1.2f)]
    [InlineData(6, 1f, 1f, 1f, 1f, 1.2f, 1.2f)]
    [InlineData(7, 1f, 1f, 1f, 1f, 1f, 1f)]
    [InlineData(8, 1f, 1f, 0f, 0f, 1.2f, 1.2f)]
    [InlineData(9, 0.35f, -1f, -1f, -1f, 2f, 1.2f)]
    public void EachSkinShowsItsOwnGaugeAndFeverLook(int skin, float gauge, float r, float g, float b, float feverScale, float scale)
    {
        // Writes prefs that own and choose this skin, with init=1 so that they are read at start.
        File.WriteAllLines(prefs, new[] { "init=1", "skin_" + skin + "=1", "skin_choice=" + skin });
        Start();
        Assert.Equal(skin, Ball.skinNo);
        Run("level 100");
        WallOff();
        Shoot(0, 120);

        Run("wait 1");
        float fill = Find("ImgFever").GetComponent<Image>().fillAmount;
        // After one second the fill must lie between 45% and 50% of the row's gauge; for skin 2,
        // 0.35 gives 0.1575 to 0.175.
        Assert.InRange(fill, gauge * 0.45f, gauge * 0.5f);

        // At 2.1 s the ball is in fever; one more second brings it back to MOVE with its normal
        // scale.
        Run("wait 1.1");
        Assert.Equal(CS_Ball.STATE.FEVER, Ball.GetState());
        // Skin 9's fever colour is only required to differ from white.
        if (r < 0f) Assert.NotEqual(Color.white, Ball.body.color);
        else Assert.Equal(new Color(r, g, b), Ball.body.color);
        Assert.Equal(feverScale, Ball.body.transform.localScale.x);

        Run("wait 1");
        Assert.Equal(CS_Ball.STATE.MOVE, Ball.GetState());
        Assert.Equal(scale, Ball.body.transform.localScale.x);
    }

    [Fact]
    public void TheLevelBestJewelsSkinsAndMuteSurviveAQuitAndAFirstStartBeginsAfresh()
    {
        Start();
        Assert.Equal(1, Game.playerMgr.GetLevel());
        Assert.Equal(1, Game.playerMgr.GetSkinChoice());
        Assert.Equal(0, Game.playerMgr.GetJewel());

        Jewels(1);
        Run("click BtnSkin", "click green", "click Buy", "click Close", "click SoundOn", "click BtnStartTouch");
        Shoot(60, 120);
        Run("wait 2.3");
        World.Quit();

        Start();
        // One cleared level takes level and best to 2, and level 2 lays 4 boxes, one more than the
        // 3 of a fresh start.
        Assert.Equal(2, Game.playerMgr.GetLevel());
        Assert.Equal(2, Game.playerMgr.GetBest());
        // The 100 jewels from one PlusJewel click, less 20 for green, leave 80.
        Assert.Equal(80, Game.playerMgr.GetJewel());
        Assert.True(Game.playerMgr.isSkinBuy(3));
        Assert.IsType<CS_Ball3>(Ball);
        Assert.True(Game.soundMgr.asScore.mute);
        Assert.Equal(4, GameObject.FindGameObjectsWithTag("Box").Length);
    }

    [Fact]
    public void SoundOnMutesBothSoundsAndSoundOffBringsThemBack()
    {
        Start();
        Run("click SoundOn");
        Assert.True(Game.soundMgr.asScore.mute && Game.soundMgr.asDeath.mute);
        Assert.Null(Find("SoundOn"));
        Assert.NotNull(Find("SoundOff"));
        World.Quit();
        // Quit writes the prefs, so the mute flag can be read back as 1.
        Assert.Equal("1", Saved("isMute"));

        Run("click SoundOff");
        Assert.False(Game.soundMgr.asScore.mute || Game.soundMgr.asDeath.mute);
        Assert.NotNull(Find("SoundOn"));
        Assert.Null(Find("SoundOff"));
    }

    [Fact]
    public void TheDevPanelJumpsLevelsResetsDataAndMapAddsJewelsAndShowsAds()
    {
        Start();
        Run("click BtnDev");
        Assert.Null(Find("LayerDev"));
        Run("click BtnDev");
        Assert.NotNull(Find("LayerDev"));
        Assert.NotNull(Find("LayerDev2"));

        Run("level 7");
        Assert.Equal(9, GameObject.FindGameObjectsWithTag("Box").Length);
        Assert.Equal("7", Saved("level"));
        Run("level 150");
        Assert.Equal(42, GameObject.FindGameObjectsWithTag("Box").Length);
        Assert.Equal("150", Text("Step/TextLevel"));
        // Boxes grow with the level: 3 at level 1, 9 at 7 and 42 at 150. A level that is not a
        // number leaves level 150 and its 42 boxes as they were.
        Run("level abc");
        Assert.Equal(150, Game.playerMgr.GetLevel());
        Assert.Equal(42, GameObject.FindGameObjectsWithTag("Box").Length);

        Run("click PlusJewel", "click BtnSkin", "click blue", "click Buy", "click Close");
        // One PlusJewel click gives 100, and blue costs 10, leaving 90.
        Assert.Equal(90, Game.playerMgr.GetJewel());
        Run("click ResetData");
        Assert.Equal(CS_GameMgr.STATE.LOBBY, Game.GetState());
        Assert.Equal(1, Game.playerMgr.GetLevel());
        Assert.Equal(0, Game.playerMgr.GetJewel());
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("Box").Length);
        Run("click BtnSkin");
        Assert.Equal(9, Find("SkinIcons").transform.childCount);
        Assert.NotNull(Find("blue/ImgNotBuy"));
        Assert.NotNull(Find("red/ImgChoice"));
        Run("click Close");

        Vector3 box1 = GameObject.FindGameObjectsWithTag("Box")[1].transform.position;
        Run("click ResetMap");
        // ResetMap must move the second box to a new place.
        Assert.NotEqual(box1, GameObject.FindGameObjectsWithTag("Box")[1].transform.position);

        Run("click AdsInter", "click AdsReward");
        Assert.Contains("[Ads] interstitial", output.ToString());
        Assert.Contains("[Ads] rewarded video", output.ToString());
    }

    [Fact]
    public void TheAdsLoadAtStartAndAShownInterstitialIsLoadedAgain()
    {
        Start();
        Assert.Contains("[Ads] banner", output.ToString());
        List<string> messages = SystemMessages();
        Assert.Contains("HandleOnAdLoaded : System.EventArgs", messages);
        Assert.Contains("RequestRewardBasedVideo", messages);

        Run("click BtnDev", "click BtnDev", "click AdsInter", "click AdsInter");
        // Split yields one more piece than there are matches, so 3 means exactly two interstitial
        // lines, one per click: the second click also finds an ad to show.
        Assert.Equal(3, output.ToString().Split("[Ads] interstitial").Length);
    }

    [Fact]
    public void PlayGamesSignsInAtStartAndItsButtonsPrintWhatWasReported()
    {
        Start();
        List<string> messages = SystemMessages();
        Assert.Contains("GPGS Login : True", messages);

        Run("click BtnStartTouch");
        Shoot(60, 120);
        Run("wait 2.3", "click BtnAchievements", "click BtnLeaderboard");
        // Clearing level 1 reports that achievement at 100, and the leaderboard holds 2, the new
        // best.
        Assert.Contains("[Play Games] achievements: [YOUR_ACHIEVEMENT_ID_LEVEL_1, 100]", output.ToString());
        Assert.Contains("[Play Games] leaderboards: YOUR_LEADERBOARD_ID 2", output.ToString());
    }

    [Fact]
    public void EachNewStageTakesAnotherThemeAndChangeColorFadesToANewOneInThirtySteps()
    {
        Start();
        Run("click BtnDev", "click BtnDev");
        Color last = TopColor();
        for (int i = 0; i < 5; i++)
        {
            Run("click ResetMap");
            Assert.NotEqual(last, TopColor());
            last = TopColor();
        }

        Game.stage.GetComponent<CS_BKMaker>().ChangeColor();
        // The colour already differs right after the call, before any time passes.
        Assert.NotEqual(last, TopColor());
        session.Wait(0.7f);
        Color halfway = TopColor();
        // By 1.7 s the 30 steps of 0.05 s, 1.5 s in all, are over, so this is the final colour and
        // the next half second must leave it unchanged.
        session.Wait(1f);
        Color end = TopColor();
        Assert.NotEqual(halfway, end);
        session.Wait(0.5f);
        Assert.Equal(end, TopColor());
        // About 14 of the 30 steps of 0.05 s are behind it at 0.7 s.
        Assert.InRange((halfway.r - last.r) / (end.r - last.r), 0.35f, 0.55f);
    }
}
