using System;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void TheStartBuildsTheSceneAndAMouseDragShootsTheBallAlongIt()
    {
        Start();
        Run("click BtnStartTouch", "mouse down 360 300", "mouse move 420 420", "mouse up 420 420", "wait 0.3");

        Assert.Equal(CS_GameMgr.STATE.PLAY_SHOOT, Game.GetState());
        Vector3 at = Ball.transform.position;
        // The drag went 60 right and 120 up, so the ball flies up twice as fast as it goes right.
        Assert.True(at.y > 0.5f && Math.Abs(at.x * 2f - at.y) < 0.05f, "ball at " + at);
    }
}
