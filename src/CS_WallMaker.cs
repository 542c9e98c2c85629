/*
 * Builds the outline of the EdgeCollider2D on the object tagged Wall from a list of boxes. Make
 * walks the boxes forward to trace one side and then backward to trace the other. focus acts as
 * the pen position that each box's WallMove methods advance, and points is the growing path. Start
 * must run before Make so the wall object is found.
 */
using System.Collections.Generic;
using UnityEngine;

public class CS_WallMaker : MonoBehaviour {
    private GameObject wall;
    private List<Vector2> points = new List<Vector2>();
    private Vector2 focus = Vector2.zero;

    void Start () {
        wall = GameObject.FindGameObjectWithTag("Wall");
    }

    void Update () {
    }

    public void Make(List<CS_Box> boxes) {
        // The pen is reset so each build starts the same way, and with no boxes the collider gets
        // an empty point array.
        focus = new Vector2(-1, -1);
        points.Clear();
        for (int i = 0; i < boxes.Count; i++) {
            MoveWallPoint(boxes, i, true);
        }
        for (int i = boxes.Count - 1; i >= 0; i--) {
            MoveWallPoint(boxes, i, false);
        }
        wall.GetComponent<EdgeCollider2D>().points = points.ToArray();
    }

    private void MoveWallPoint(List<CS_Box> boxes, int index, bool isUp) {
        //up
        if (isUp) {
            // The first box adds a fixed start of (-1, -1), (1, -1) and (1, 1), which leaves the
            // pen at (1, 1).
            if (index == 0) {
                points.Add(new Vector2(-1, -1));
                points.Add(new Vector2(1, -1));
                points.Add(new Vector2(1, 1));
                focus.x = 1;
                focus.y = 1;
                return;
            }

            boxes[index].WallMoveXUp(ref focus);
            points.Add(focus);

            boxes[index].WallMoveYUp(ref focus, ref points);

            // After the last box the pen steps 2 units left to cross over to the return side.
            if (index == boxes.Count - 1) {
                focus.x -= 2;
                points.Add(focus);
            }
        }
        //down
        else {
            // On the way back the last box traces only its vertical run, because the up pass
            // already added its crossing point.
            if(index == boxes.Count - 1) {                
                boxes[index].WallMoveYDown(ref focus, ref points);
                return;
            }

            boxes[index].WallMoveXDown(ref focus);
            points.Add(focus);

            boxes[index].WallMoveYDown(ref focus, ref points);
        }
    }

    private void moveX(List<CS_Box> boxes, int boxIndex, bool isUp) {
        float maxBoxX = boxes[boxIndex].gameObject.transform.localPosition.x;
        float minBoxX = boxes[boxIndex - 1].gameObject.transform.localPosition.x;
        float moveX = maxBoxX - minBoxX;
        if (isUp)
            focus.x += moveX;
        else
            focus.x -= moveX;
    }
}
