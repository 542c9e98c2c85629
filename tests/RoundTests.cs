/*
 * Plays whole rounds through the inputs a player would give: Run feeds clicks, mouse and touch
 * events and waits, and Shoot fires the ball. The checks read game and ball state, ball physics,
 * scene texts, saved values and the platform and ad records. Together the tests follow a round
 * from the lobby through aiming, flight, slow motion, scoring, fever, jewels, clearing, dying,
 * reviving, restarting and pausing. Each test starts a fresh scene, so the level 1 lobby with
 * three boxes is the common starting point, and timings count from the click or shot before them.
 */
using System;
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// A round from the lobby to its end, played from the start with its commands.
/// </summary>
public class RoundTests : GameTest
{
    /// <summary>
    /// Tag lookup does not promise an order, so boxes are sorted by their own index to make
    /// boxes[0] the first box of the stage.
    /// </summary>
    private static List<GameObject> Boxes()
    {
        var boxes = new List<GameObject>(GameObject.FindGameObjectsWithTag("Box"));
        boxes.Sort((a, b) => a.GetComponent<CS_Box>().GetIndex().CompareTo(b.GetComponent<CS_Box>().GetIndex()));
        return boxes;
    }

    /// <summary>
    /// Compares by straight-line distance rather than exact equality, so small float errors from
    /// physics and rotation pass; the message shows both vectors on failure.
    /// </summary>
    private static void AssertNear(Vector3 expected, Vector3 actual, float within = 0.01f)
    {
        Assert.True(Vector3.Distance(expected, actual) < within, "expected " + expected + ", was " + actual);
    }

    /// <summary>
    /// The Rigidbody2D velocity is a Vector2 and widens to a Vector3 with z 0.
    /// </summary>
    private Vector3 Velocity()
    {
        return Ball.GetComponent<Rigidbody2D>().velocity;
    }

    [Fact]
    public void TheLobbyShowsTheSavedLevelsStageWithTheBallAtTheOrigin()
    {
        Start();

        List<GameObject> boxes = Boxes();
        Assert.Equal(3, boxes.Count);
        // The first box is the double-size one at the origin, which is why the wall loop starts
        // and ends at its corner (-1, -1).
        Assert.Equal(Vector3.zero, boxes[0].transform.position);
        Assert.Equal(2f, boxes[0].transform.localScale.x);
        Assert.True(boxes[1].transform.position.y > 0f && boxes[2].transform.position.y > boxes[1].transform.position.y);
        Assert.NotNull(boxes[2].transform.GetChild(0).GetComponent<CS_Point>());
        Vector2[] wall = GameObject.FindGameObjectWithTag("Wall").GetComponent<EdgeCollider2D>().points;
        Assert.Equal(new Vector2(-1, -1), wall[0]);
        Assert.Equal(new Vector2(-1, -1), wall[wall.Length - 1]);
        // The background is checked by parent identity: it hangs under the ball and so moves with
        // it.
        Assert.True(ReferenceEquals(Ball.transform, GameObject.FindGameObjectWithTag("BK").transform.parent));
        Assert.Equal(Vector3.zero, Ball.transform.position);
        Assert.Equal("1", Text("TextLevel"));
        Assert.Equal("2", Text("TextNextLevel"));
        Assert.Equal("0", Text("TextScore"));
        Assert.NotNull(Find("BtnStartTouch"));
    }

    [Fact]
    public void AFingerDragTurnsTheGuideAndItsReleaseShootsButATapDoesNot()
    {
        Start();
        // A tap with no movement after the start click leaves the game ready to play; only a drag
        // fires a shot.
        Run("click BtnStartTouch", "touch down 360 300", "touch up 360 300");
        Assert.Equal(CS_GameMgr.STATE.PLAY_READY, Game.GetState());

        Run("touch down 360 300", "touch move 300 380");
        GameObject guide = GameObject.FindGameObjectWithTag("Guide");
        // The finger moves 60 pixels left and 80 up, 100 in all, so the guide's up direction is
        // (-0.6, 0.8).
        AssertNear(new Vector3(-0.6f, 0.8f, 0f), guide.transform.rotation * Vector3.up);
        Run("touch up 300 380", "wait 0.1");

        Assert.Equal(CS_GameMgr.STATE.PLAY_SHOOT, Game.GetState());
        Assert.Null(GameObject.FindGameObjectWithTag("Guide"));
        // The release fires along the guide at speed 2, so (-0.6, 0.8) times 2 gives (-1.2, 1.6),
        // and the guide is gone once the ball flies.
        AssertNear(new Vector3(-1.2f, 1.6f, 0f), Velocity());
    }

    [Fact]
    public void PressingInFlightSlowsTimeAndEmptiesTheGaugeAndTheReleaseShootsAgain()
    {
        Start();
        Run("click BtnStartTouch");
        Shoot(60, 120);
        Run("wait 0.3", "mouse down 360 300", "wait 0.2");

        // Holding the pointer in flight runs time at a fifth of normal speed and removes the fever
        // gauge.
        Assert.Equal(0.2f, Time.timeScale);
        Assert.Equal(CS_Ball.STATE.SLOW, Ball.GetState());
        Assert.Null(GameObject.FindGameObjectWithTag("FeverUI"));

        Run("mouse move 420 300", "mouse up 420 300", "wait 0.1");
        Assert.Equal(1f, Time.timeScale);
        // A 60 pixel drag to the right gives (2, 0), the same speed 2 as the 100 pixel drag, so
        // drag length does not set the speed in these cases.
        AssertNear(new Vector3(2f, 0f, 0f), Velocity());
    }

    [Theory]
    [InlineData("mouse")]
    [InlineData("touch")]
    public void AReAimThatSlidesOntoAButtonIsDroppedWithTimeAndTheGuideBackToNormal(string pointer)
    {
        Start();
        Run("click BtnStartTouch");
        Shoot(60, 120);
        Run("wait 0.3", pointer + " down 360 300", pointer + " move 420 300");
        Assert.Equal(0.2f, Time.timeScale);
        Assert.NotNull(GameObject.FindGameObjectWithTag("Guide"));

        // Marking the pointer as over a button for one frame is enough to drop the re-aim,
        // restoring normal time and plain flight.
        EventSystem.current.pointerOverButton = true;
        session.Wait(Session.FrameSeconds);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(CS_Ball.STATE.MOVE, Ball.GetState());
        Assert.Null(GameObject.FindGameObjectWithTag("Guide"));
    }

    [Fact]
    public void EachNewBoxReachedAddsTheLevelsPointsWithAFloatingGainAndMovesTheBar()
    {
        Start();
        Run("click BtnStartTouch");
        Shoot(60, 120);
        // After 0.5 s the ball has not yet reached box 1; by 0.6 s it has, adding the level's 1
        // point.
        Run("wait 0.5");
        Assert.Equal("0", Text("TextScore"));

        Run("wait 0.1");
        Assert.Equal("1", Text("TextScore"));
        Assert.Equal("+1", GameObject.FindGameObjectWithTag("Score").GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(Find("LevelBar").transform.localPosition.x > -340f);

        Run("wait 0.3");
        // The floating gain appeared by 0.6 s and is gone at 0.9 s, so it lasts less than 0.4 s.
        Assert.Null(GameObject.FindGameObjectWithTag("Score"));
    }

    [Fact]
    public void FeverStartsAfterTwoSecondsOfFlightSteersForOneAndDoublesThePoints()
    {
        Start();
        Run("level 100");
        WallOff();
        Shoot(0, 120);
        // At 1.9 s the ball is still in normal flight; the score read here is the baseline for the
        // fever gain.
        Run("wait 1.9");
        Assert.Equal(CS_Ball.STATE.MOVE, Ball.GetState());
        int before = int.Parse(Text("TextScore"));

        Run("wait 0.2");
        Assert.Equal(CS_Ball.STATE.FEVER, Ball.GetState());
        Assert.Equal(Color.red, Ball.body.color);

        Run("wait 1");
        Assert.Equal(CS_Ball.STATE.MOVE, Ball.GetState());
        // When fever ends after one second the ball leaves at speed 2, checked to three decimal
        // places.
        Assert.Equal(2f, Velocity().magnitude, 3);
        int gained = int.Parse(Text("TextScore")) - before;
        // At level 100 a step in fever gives 200, double the level, so the gain over this window
        // must be a positive multiple of 200.
        Assert.True(gained > 0 && gained % 200 == 0, "gained " + gained);
    }

    [Fact]
    public void TheBallPassingAJewelCollectsAndSavesIt()
    {
        // With seed 21 the middle box of level 1 holds a jewel, on the way to the goal.
        Start(21);
        Run("click BtnStartTouch");
        Shoot(60, 120);
        Run("wait 1.1");

        // One pickup updates the player's count, the jewel text, a floating "+1" and the saved
        // value.
        Assert.Equal(1, Game.playerMgr.GetJewel());
        Assert.Equal("1", Text("TextJewel"));
        Assert.Equal("+1", Text("TxtGainJewel(Clone)"));
        Assert.Equal("1", Saved("jewel"));
    }

    [Fact]
    public void ReachingTheGoalClearsTheLevelAndItsButtonBuildsTheNextStage()
    {
        Start();
        Run("click BtnStartTouch");
        Shoot(60, 120);
        // Two steps at level 1 give 1 point each, so the clear screen shows score 2 and a best of
        // 2.
        Run("wait 2.3");

        Assert.Equal(CS_GameMgr.STATE.END, Game.GetState());
        Assert.Equal("LEVEL 1", Text("BtnLevelClear/TextLevel"));
        Assert.Equal("2", Text("BtnLevelClear/TextScore"));
        Assert.Equal("BEST : 2", Text("BtnLevelClear/TextBest"));
        // The saved level moves to 2 and the level 1 achievement is reported at 100 percent.
        Assert.Equal("2", Saved("level"));
        Assert.Equal(100.0, PlayGamesPlatform.Instance.achievements["YOUR_ACHIEVEMENT_ID_LEVEL_1"]);

        Run("click BtnLevelClear");
        Assert.Equal(CS_GameMgr.STATE.PLAY_READY, Game.GetState());
        // The next stage is level 2 with four boxes, and the score carries over instead of
        // resetting.
        Assert.Equal(4, Boxes().Count);
        Assert.Equal("2", Text("TextScore"));
    }

    [Fact]
    public void TouchingAWallKillsTheBallAndShowsReviveThenRestartWithTheBest()
    {
        Start();
        Run("click BtnStartTouch");
        // Shot 30 across and 120 up, the ball meets the wall and dies within 1.6 s, playing the
        // death effect and its sound once.
        Shoot(30, 120);
        Run("wait 1.6");
        Assert.Equal(CS_GameMgr.STATE.PLAY_DEATH, Game.GetState());
        Assert.True(Ball.death.isPlaying);
        Assert.Equal(1, Game.soundMgr.asDeath.playCount);

        Run("wait 0.6");
        // The end screen follows 0.6 s later, with the score saved as the best and sent to the
        // leaderboard.
        Assert.Equal(CS_GameMgr.STATE.END, Game.GetState());
        Assert.Equal("1", Text("BtnRestart/TextScore"));
        Assert.Equal("BEST : 1", Text("BtnRestart/TextBest"));
        // Revive is offered first; Restart appears only after another second.
        Assert.NotNull(Find("Revive"));
        Assert.Null(Find("Restart"));
        Assert.Equal("1", Saved("best"));
        Assert.Equal(new List<long> { 1 }, PlayGamesPlatform.Instance.scores["YOUR_LEADERBOARD_ID"]);

        Run("wait 1");
        Assert.NotNull(Find("Restart"));
    }

    [Fact]
    public void ReviveBringsTheBallBackToItsBoxOnceALife()
    {
        Start();
        Run("click BtnStartTouch");
        Shoot(30, 120);
        // Revive runs a rewarded video, logged to the output, and puts the ball back at box 1's
        // height, ready to shoot.
        Run("wait 2", "click Revive");

        Assert.Equal(CS_GameMgr.STATE.PLAY_READY, Game.GetState());
        Assert.Equal(Boxes()[1].transform.position.y, Ball.transform.position.y);
        Assert.Contains("[Ads] rewarded video", output.ToString());

        // A sideways shot kills the ball again; this second death offers no revive, only restart.
        Shoot(100, 0);
        Run("wait 1.5");
        Assert.Null(Find("Revive"));
        Assert.NotNull(Find("Restart"));
    }

    [Fact]
    public void RestartGoesBackToTheLobbyAndEveryFourthClickShowsTheInterstitial()
    {
        Start();
        // Output builds up across rounds, so the ad line being absent for rounds 1 to 3 and
        // present at round 4 shows it first appears on the fourth restart.
        for (int i = 1; i <= 4; i++)
        {
            Run("click BtnStartTouch");
            Shoot(100, 0);
            Run("wait 2.5", "click Restart");
            Assert.Equal(i == 4, output.ToString().Contains("[Ads] interstitial"));
        }

        Assert.Equal(CS_GameMgr.STATE.LOBBY, Game.GetState());
        Assert.Equal("0", Text("TextScore"));
        Assert.Equal(Vector3.zero, Ball.transform.position);
        // Restart rebuilds the level 1 lobby: three boxes, the ball at the origin and score 0.
        Assert.Equal(3, Boxes().Count);
    }

    [Fact]
    public void TheCameraFollowsTheBallTheFingerHintWaitsFiveSecondsAndPauseHoldsTime()
    {
        Start();
        // Pausing in the lobby has no effect, so no resume button appears.
        Run("click BtnPause");
        Assert.Null(Find("BtnResume"));

        Run("click BtnStartTouch", "wait 4.9");
        Assert.Null(Find("LayerFinger"));
        Run("wait 0.2");
        // With no shot made, the finger hint appears between 4.9 and 5.1 s after the start click.
        Assert.NotNull(Find("LayerFinger"));

        Shoot(0, 120);
        Run("click BtnPause", "wait 1");
        Assert.Equal(0f, Time.timeScale);
        Vector3 held = Ball.transform.position;
        // The camera keeps the ball's x and y at z -10 and stays there while time is frozen.
        Assert.Equal(new Vector3(held.x, held.y, -10f), Camera.main.transform.position);

        Run("click BtnResume", "wait 0.4");
        // After resume the ball moves again within 0.4 s, but the game still reports pause until
        // some point between 0.4 and 0.6 s.
        Assert.True(Game.GetPause());
        Assert.True(Ball.transform.position.y > held.y);
        Run("wait 0.2");
        Assert.False(Game.GetPause());
    }
}
