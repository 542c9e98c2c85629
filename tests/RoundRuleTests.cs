/*
 * Checks single game rules on the scene Start builds: stage building by CS_BoxMaker, the wall
 * outline from CS_WallMaker, the level bar and score, step lookup, fever's final launch and revive
 * placement. Each test starts its own scene. It then either calls one component directly with
 * hand-made inputs or plays a short stretch of a round. Positions, colors, counts and texts are
 * compared with values worked out from the layout.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules that a round rests on, tried on the start's scene.
/// </summary>
public class RoundRuleTests : GameTest
{
    /// <summary>
    /// Instantiates prefab "Box" plus the type number from Resources at (x, y) with a uniform
    /// scale, so the wall tests can lay out a stage by hand without the box maker.
    /// </summary>
    private static CS_Box Box(int type, float x, float y, float scale = 1f)
    {
        var go = (GameObject)Object.Instantiate(Resources.Load("Box" + type, typeof(GameObject)));
        go.transform.localPosition = new Vector3(x, y, 0f);
        go.transform.localScale = Vector3.one * scale;
        return go.GetComponent<CS_Box>();
    }

    /// <summary>
    /// Pairs a flat list of numbers into points, so (-1, -1, 1, -1) gives (-1, -1) and (1, -1); a
    /// trailing odd value is dropped by the integer halving.
    /// </summary>
    private static Vector2[] Points(params float[] xy)
    {
        var points = new Vector2[xy.Length / 2];
        for (int i = 0; i < points.Length; i++)
            points[i] = new Vector2(xy[2 * i], xy[2 * i + 1]);
        return points;
    }

    [Fact]
    public void BoxesChainUpwardFromADoubleSizeFirstBoxTakeTheTintsInTurnAndOnlyTheLastHoldsTheGoal()
    {
        Start();
        var tints = new List<Color> { Color.red, Color.green, Color.blue };
        var theme = new CS_BKMaker.BKColor(Color.white, Color.white, Color.white, tints);
        // Four boxes of type 1 with the given spacing values and three tints; the white background
        // colors play no part in the checks.
        List<CS_Box> boxes = Game.stage.GetComponent<CS_BoxMaker>().Make(4, new List<int> { 1 }, new List<float> { 0.5f }, new List<float> { 1.5f }, theme);

        Assert.Equal(Vector3.one * 2f, boxes[0].transform.localScale);
        Assert.Equal(new Vector3(0f, 0f, 0f), boxes[0].transform.localPosition);
        // Each next box sits half a point times its scale to the side, its half height above.
        Assert.Equal(new Vector3(0.75f, 1.75f, 0f), boxes[1].transform.localPosition);
        Assert.Equal(new Vector3(1.5f, 3.25f, 0f), boxes[2].transform.localPosition);
        Assert.Equal(new Vector3(2.25f, 4.75f, 0f), boxes[3].transform.localPosition);
        // The first tint is not fixed, so the test finds it and expects the rest to follow in a
        // cycle: if box 0 is green, boxes 1 to 3 are blue, red and green.
        int first = tints.IndexOf(boxes[0].GetComponent<SpriteRenderer>().color);
        for (int i = 1; i < 4; i++)
            Assert.Equal(tints[(first + i) % 3], boxes[i].GetComponent<SpriteRenderer>().color);
        for (int i = 0; i < 3; i++)
            Assert.Equal(0, boxes[i].transform.childCount);
        Assert.NotNull(boxes[3].transform.GetChild(0).GetComponent<CS_Point>());

        // About one middle box in 13 holds a jewel; the first and the last never do.
        boxes = Game.stage.GetComponent<CS_BoxMaker>().Make(300, new List<int> { 1 }, new List<float> { 0.5f }, new List<float> { 1.5f }, theme);
        // Only a box's first child is checked for a jewel; 298 middle boxes at about 1 in 13 give
        // roughly 23, and the range leaves room for chance.
        int jewels = boxes.FindAll(b => b.transform.childCount > 0 && b.transform.GetChild(0).GetComponent<CS_Jewel>() != null).Count;
        Assert.InRange(jewels, 10, 40);
        Assert.Equal(0, boxes[0].transform.childCount);
        Assert.Null(boxes[299].transform.GetChild(0).GetComponent<CS_Jewel>());
    }

    [Theory]
    [InlineData(1, 1f, 2f, 2f, new float[] { -1, -1, 1, -1, 1, 1, 2, 1, 2, 3, 3, 3, 3, 5, 1, 5, 1, 3, 0, 3, 0, 1, -1, 1, -1, -1 })]
    [InlineData(2, 2f, 2f, 1f, new float[] { -1, -1, 1, -1, 1, 1, 4, 1, 4, 3, 3, 3, 3, 5, 1, 5, 1, 3, 0, 3, 0, 1, -1, 1, -1, -1 })]
    [InlineData(3, 1f, 3f, 1f, new float[] { -1, -1, 1, -1, 1, 1, 2, 1, 2, 5, 3, 5, 3, 7, 1, 7, 1, 5, 0, 5, 0, 1, -1, 1, -1, -1 })]
    [InlineData(4, 1f, 3f, 1f, new float[] { -1, -1, 1, -1, 1, 1, 4, 1, 4, 3, 2, 3, 2, 5, 3, 5, 3, 7, 1, 7, 1, 5, 0, 5, 0, 1, -1, 1, -1, -1 })]
    public void TheWallTracesTheRightEdgesUpAndTheLeftEdgesDown(int type, float x, float y, float scale, float[] expected)
    {
        Start();
        // The middle box's half height is scale/2 for type 1, 1 for type 2 and 2 otherwise, and
        // the third box has half height 1, so adding both rests its bottom on the middle box's
        // top: type 3 at y 3 gives top 6, a box spanning 5 to 7.
        float top = y + (type == 1 ? scale / 2f : type == 2 ? 1f : 2f) + 1f;
        var boxes = new List<CS_Box> { Box(1, 0f, 0f, 2f), Box(type, x, y, scale), Box(1, 2f, top, 2f) };
        Game.stage.GetComponent<CS_WallMaker>().Make(boxes);

        // Each expected outline is one closed loop from (-1, -1), the bottom corner of the scale-2
        // first box, up the right edges and back down the left edges.
        Assert.Equal(Points(expected), GameObject.FindGameObjectWithTag("Wall").GetComponent<EdgeCollider2D>().points);
    }

    [Fact]
    public void TheLevelBarMovesOneStepForEachNewBoxAndIgnoresOldOnes()
    {
        Start();
        CS_LevelBar bar = Find("Step").GetComponent<CS_LevelBar>();
        bar.Init(10);
        // After Init(10) the bar starts 340 left of zero and each new step moves it 34, a tenth of
        // that, so step 3 lands at -306 once the short move has run.
        Assert.Equal(-340f, Find("LevelBar").transform.localPosition.x);

        bar.UpdateLevelBar(3);
        session.Wait(0.2f);
        Assert.Equal(-306f, Find("LevelBar").transform.localPosition.x);
        Assert.Equal("1", Text("TextScore"));

        // Going back to step 2 and repeating step 3 add no score, since neither is beyond the
        // highest step already reached.
        bar.UpdateLevelBar(2);
        bar.UpdateLevelBar(3);
        Assert.Equal("1", Text("TextScore"));

        bar.UpdateLevelBarClear();
        Assert.Equal(0f, Find("LevelBar").transform.localPosition.x);
    }

    [Fact]
    public void TheStepIsTheFirstBoxWhoseTopAtItsOwnScaleIsAboveTheBall()
    {
        // The seed 3 and level 2 fix the stage layout that the comment below relies on.
        Start(3);
        Run("level 2");
        // Box 2 of this stage is a square at scale 1.8, centred at height 3.9: its top is 4.8.
        Assert.Equal(2, Game.stage.checkStep(new Vector3(0f, 4.75f, 0f)));
        Assert.Equal(3, Game.stage.checkStep(new Vector3(0f, 4.85f, 0f)));
    }

    [Fact]
    public void TheScoreAddsTheLevelWithASoundForAStepAndNothingForStepZero()
    {
        Start();
        CS_Score score = Find("TextScore").GetComponent<CS_Score>();
        // UpdateScore takes the level, then the step; step 0 leaves the score at 0 and plays no
        // score sound.
        score.UpdateScore(3, 0);
        Assert.Equal(0, score.GetScore());
        Assert.Equal(0, Game.soundMgr.asScore.playCount);

        score.UpdateScore(3, 1);
        Assert.Equal(3, score.GetScore());
        Assert.Equal(1, Game.soundMgr.asScore.playCount);
        Text gain = GameObject.FindGameObjectWithTag("Score").GetComponent<Text>();
        // The floating gain shows the added points with a plus sign, 3 at level 3.
        Assert.Equal("+3", gain.text);
        Assert.Equal(Color.black, gain.color);
    }

    [Fact]
    public void FeverEndsWithALaunchTowardTheBoxTwoPastTheOneItApproached()
    {
        Start();
        Run("level 100");
        WallOff();
        // With the wall off and the ball shot straight up, two seconds of flight pass without a
        // death, so fever can begin.
        Shoot(0, 120);
        Run("wait 2.1");
        Assert.Equal(CS_Ball.STATE.FEVER, Ball.GetState());
        Vector3 at = Ball.transform.position;
        // Tracks the ball each frame until fever ends, so at holds its last position while still
        // in fever.
        while (Ball.GetState() == CS_Ball.STATE.FEVER)
        {
            at = Ball.transform.position;
            session.Wait(Session.FrameSeconds);
        }
        // The launching force acts at the next physics step.
        session.Wait(Session.FrameSeconds);

        var boxes = new List<GameObject>(GameObject.FindGameObjectsWithTag("Box"));
        // The first tagged box above that last fever position counts as the one approached, and
        // the launch must point from there toward the box two places after it, within 0.05.
        int approached = boxes.FindIndex(b => b.transform.position.y > at.y);
        Vector3 toward = (boxes[approached + 2].transform.position - at).normalized;
        Vector3 launched = ((Vector3)Ball.GetComponent<Rigidbody2D>().velocity).normalized;
        Assert.True(Vector3.Distance(toward, launched) < 0.05f, "launched " + launched + ", box two on lies " + toward);
    }

    [Fact]
    public void ReviveFindsTheBoxWithinOneUnitBelowOrAboveTheBallElseLeavesIt()
    {
        Start();
        Vector3 box1 = GameObject.FindGameObjectsWithTag("Box")[1].transform.position;
        // Half a unit above box 1 and 0.3 to the side is within one unit of it, so Revive moves
        // the ball onto the box's exact position.
        Ball.transform.position = new Vector3(0.3f, box1.y + 0.5f, 0f);
        Ball.Revive();
        Assert.Equal(box1, Ball.transform.position);

        // Exactly one unit from both box 0 and box 1 is in reach of neither.
        Ball.transform.position = new Vector3(0.3f, 1f, 0f);
        Ball.Revive();
        Assert.Equal(new Vector3(0.3f, 1f, 0f), Ball.transform.position);
    }
}
