/*
 * A box whose size comes from its y scale: every distance uses getLength, which is half of HEIGHT
 * times localScale.y, and positions are read in local space. The x hooks snap a focus point to the
 * box's right or left edge. The y hooks move it by the full scaled height and record it in the
 * path.
 */
using System.Collections.Generic;
using UnityEngine;

public class CS_Box1 : CS_Box
{
    static float LENGTH = 1.0f;
    static float HEIGHT = 1.0f;
	// Use this for initialization
	void Start ()
    {
        base.Start();
	}
	
	// Update is called once per frame
	void Update ()
    {
        base.Update ();
    }

    public override float GetMakeMoveStartX(float makePoint)
    {
        return 0.0f;
    }

    public override float GetMakeMoveLength(float makePoint)
    {
        return 0.0f;
    }

    public override float GetMakeMoveHeight()
    {
        return getLength();
    }

    public override void WallMoveXUp(ref Vector2 focus)
    {
        base.WallMoveXUp(ref focus);
        // Both branches set focus.x to local x + getLength(). For example, local x 3, scale 2 and
        // focus 2.4 give 2.4 + 1 + 0.6 = 4; an equal value is left as is.
        if (focus.x < transform.localPosition.x + getLength())
        {
            focus.x += getLength() + (transform.localPosition.x - focus.x);
        }
        else if (focus.x > transform.localPosition.x + getLength())
        {
            focus.x -= focus.x - transform.localPosition.x - getLength();
        }
    }

    public override void WallMoveXDown(ref Vector2 focus)
    {
        base.WallMoveXDown(ref focus);
        if (focus.x < transform.localPosition.x - getLength())
        {
            focus.x += transform.localPosition.x - focus.x - getLength();
        }
        else if (focus.x > transform.localPosition.x - getLength())
        {
            focus.x -= getLength() + (focus.x - transform.localPosition.x);
        }
    }

    public override void WallMoveYUp(ref Vector2 focus, ref List<Vector2> points)
    {
        base.WallMoveYUp(ref focus, ref points);
        // Twice the half-length is the full scaled height, and the moved point is appended to the
        // path.
        focus.y += getLength() * 2;
        points.Add(focus);
    }

    public override void WallMoveYDown(ref Vector2 focus, ref List<Vector2> points)
    {
        base.WallMoveYDown(ref focus, ref points);
        focus.y -= getLength() * 2;
        points.Add(focus);
    }

    public override float getTopY()
    {
        return transform.localPosition.y + getLength();
    }

    private float getLength()
    {
        // Half of HEIGHT times the y scale; a scale of 2 gives 1.0.
        return ((HEIGHT / 2.0f) * transform.localScale.y);
    }
}
