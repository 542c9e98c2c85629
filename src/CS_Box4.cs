/*
 * A tall box of LENGTH 2 by HEIGHT 4 whose upward path is a step. Rising through it adds three
 * points: half up, two units left, then half up again. Going down drops the full height in one
 * point.
 */
using System.Collections.Generic;
using UnityEngine;

public class CS_Box4 : CS_Box
{
    static float LENGTH = 2.0f;
    static float HEIGHT = 4.0f;

    void Start()
    {
        base.Start();
    }

    void Update()
    {
        base.Update();
    }

    public override float GetMakeMoveStartX(float makePoint)
    {
        return 0.0f;
    }

    public override float GetMakeMoveLength(float makePoint)
    {
        // A positive makePoint gives 0; otherwise the length is −2.
        return makePoint > 0.0f ? 0.0f : -2.0f;
    }

    public override float GetMakeMoveHeight()
    {
        return HEIGHT / 2.0f;
    }

    public override void WallMoveXUp(ref Vector2 focus)
    {
        base.WallMoveXUp(ref focus);
        // Either branch ends at position.x + 3. Below that value the first branch lands there; any
        // value at or above it is also greater than position.x + 1, so the second branch subtracts
        // the excess.
        if (focus.x < transform.position.x + 3.0f)
        {
            focus.x += 3.0f + (transform.position.x - focus.x);
        }
        else if (focus.x > transform.position.x + 1.0f)
        {
            focus.x -= focus.x - transform.position.x - 3.0f;
        }
    }

    public override void WallMoveXDown(ref Vector2 focus)
    {
        base.WallMoveXDown(ref focus);
        // Snaps to position.x − 1, the left edge.
        if (focus.x < transform.position.x - LENGTH / 2.0f)
        {
            focus.x += transform.position.x - focus.x- LENGTH / 2.0f;
        }
        else if (focus.x > transform.position.x - LENGTH / 2.0f)
        {
            focus.x -= LENGTH / 2.0f + (focus.x- transform.position.x);
        }
    }

    public override void WallMoveYUp(ref Vector2 focus, ref List<Vector2> points)
    {
        base.WallMoveYUp(ref focus, ref points);
        focus.y += HEIGHT / 2.0f;
        points.Add(focus);

        focus.x -= 2.0f;
        points.Add(focus);

        focus.y += HEIGHT / 2.0f;
        points.Add(focus);
    }

    public override void WallMoveYDown(ref Vector2 focus, ref List<Vector2> points)
    {
        base.WallMoveYDown(ref focus, ref points);
        focus.y -= HEIGHT;
        points.Add(focus);
    }

    public override float getTopY()
    {
        return transform.localPosition.y + HEIGHT / 2.0f;
    }
}
