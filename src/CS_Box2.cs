/*
 * A wide box of LENGTH 4 by HEIGHT 2. It snaps a focus point to its edges in world x, moves it by
 * its full height in y, and picks a start offset and length of ±1 by the sign of makePoint.
 */
using System.Collections.Generic;
using UnityEngine;

public class CS_Box2 : CS_Box
{
    static float LENGTH = 4.0f;
    static float HEIGHT = 2.0f;

	// Use this for initialization
	void Start ()
    {
        base.Start();
    }
	
	// Update is called once per frame
	void Update ()
    {
        base.Update();
    }

    public override float GetMakeMoveStartX(float makePoint)
    {
        // A positive makePoint gives 1; zero or negative gives −1.
        return makePoint > 0 ? 1.0f : -1.0f;
    }

    public override float GetMakeMoveLength(float makePoint)
    {
        return makePoint > 0 ? 1.0f : -1.0f;
    }

    public override float GetMakeMoveHeight()
    {
        return HEIGHT / 2.0f;
    }

    public override void WallMoveXUp(ref Vector2 focus)
    {
        base.WallMoveXUp(ref focus);
        // Either branch lands focus.x on position.x + 2. For example, a box at 5 and a focus at
        // 6.5 give 6.5 − (6.5 − 5 − 2) = 7.
        if (focus.x < transform.position.x + LENGTH / 2.0f)
        {
            focus.x += LENGTH / 2.0f + (transform.position.x - focus.x);
        }
        else if (focus.x > transform.position.x + LENGTH / 2.0f)
        {
            focus.x -= focus.x - transform.position.x - LENGTH / 2.0f;
        }
    }

    public override void WallMoveXDown(ref Vector2 focus)
    {
        base.WallMoveXDown(ref focus);
        if (focus.x < transform.position.x - LENGTH / 2.0f)
        {
            focus.x += transform.position.x - focus.x - LENGTH / 2.0f;
        }
        else if (focus.x > transform.position.x - LENGTH / 2.0f)
        {
            focus.x -= LENGTH / 2.0f + (focus.x - transform.position.x);
        }
    }

    public override void WallMoveYUp(ref Vector2 focus, ref List<Vector2> points)
    {
        base.WallMoveYUp(ref focus, ref points);
        focus.y += HEIGHT;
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
        // The top edge uses local y, while the x snapping uses world x.
        return transform.localPosition.y + HEIGHT / 2.0f;
    }
}
