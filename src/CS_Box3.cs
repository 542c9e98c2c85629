/*
 * A tall box of LENGTH 2 by HEIGHT 4. Its x hooks snap a focus point to world x ± 1, and its y
 * hooks shift the point by the full height of 4 and append it. It adds no start offset or length.
 */
using System.Collections.Generic;
using UnityEngine;

public class CS_Box3 : CS_Box
{
    static float LENGTH = 2.0f;
    static float HEIGHT = 4.0f;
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
        return 0.0f;
    }

    public override float GetMakeMoveLength(float makePoint)
    {
        return 0.0f;
    }

    /// <summary>
    /// It reports half the height (2), while the y hooks move by the full 4.
    /// </summary>
    public override float GetMakeMoveHeight()
    {
        return HEIGHT / 2.0f;
    }

    public override void WallMoveXUp(ref Vector2 focus)
    {
        base.WallMoveXUp(ref focus);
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
        // Either branch lands focus.x on position.x − 1. For example, a box at 0 and a focus at 3
        // give 3 − (1 + 3) = −1.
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
        // The top edge is measured from local y, unlike the world-space x snapping.
        return transform.localPosition.y + HEIGHT / 2.0f;
    }
}
