/*
 * Base behaviour for a box platform. Each frame it slides left and right along its local x axis
 * around a center that SetMoveData sets. It also exposes virtual geometry hooks (wall snapping,
 * step heights, top edge) that the subclasses override with their own sizes. In the base class
 * these hooks return zero or leave their arguments untouched.
 */
using System.Collections.Generic;
using UnityEngine;

public class CS_Box : MonoBehaviour
{
    private float speed = 0.1f;
    private float speedMax = 0.6f;
    private float centerX;
    private float moveX = 0.25f;
    private bool isRight;
    private int index;

    CS_GameMgr gameMgr;

	// Use this for initialization
	protected void Start ()
    {
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();
    }
	
	// Update is called once per frame
	protected void Update ()
    {
        // A zero speedMax keeps the box still, so SetMoveData(0) freezes it.
        if (speedMax == 0.0f)
        {
            return;
        }

        // Direction flips only past the band edges. For example, centerX 1.0 and moveX 0.25 turn
        // the box at 0.75 and 1.25; inside the band it keeps its last direction.
        if (transform.localPosition.x < centerX - moveX)
        {
            isRight = true;
        }
        else if (centerX + moveX < transform.localPosition.x)
        {
            isRight = false;
        }

        if (isRight)
        {
            transform.Translate(Vector3.right * Time.deltaTime * speed);
        }
        else
        {
            transform.Translate(Vector3.left * Time.deltaTime * speed);
        }
	}

    public void SetIndex(int index)
    {
        this.index = index;
    }

    public int GetIndex()
    {
        return index;
    }

    public void SetMoveData(float speedMax)
    {
        this.speedMax = speedMax;

        // The current local x becomes the swing center, so the box must be positioned before this
        // call.
        centerX = transform.localPosition.x;
        isRight = Random.Range(0, 2) == 0;
        speed = Random.Range(0.1f, this.speedMax);
        moveX = Random.Range(0.2f, 0.25f);
    }

    public void CreatePoint()
    {
        GameObject point = Instantiate(Resources.Load("Point", typeof(GameObject))) as GameObject;
        point.transform.SetParent(transform);
        point.transform.localPosition = Vector3.zero;
        // The box's own sprite is then hidden wherever a sprite mask overlaps it.
        GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.VisibleOutsideMask;
    }

    public virtual float GetMakeMoveStartX(float makePoint)
    {
        return 0.0f;
    }

    public virtual float GetMakeMoveLength(float makePoint)
    {
        return 0.0f;
    }

    public virtual float GetMakeMoveHeight()
    {
        return 0;
    }

    public virtual void WallMoveXUp(ref Vector2 focus)
    {
    }

    public virtual void WallMoveXDown(ref Vector2 focus)
    {
    }

    public virtual void WallMoveYUp(ref Vector2 focus, ref List<Vector2> points)
    {
    }

    public virtual void WallMoveYDown(ref Vector2 focus, ref List<Vector2> points)
    {
    }

    public virtual float getTopY()
    {
        return 0.0f;
    }
}
