/*
 * Turns a one-finger touch, or the left mouse button when no touch is present, into aiming and
 * shooting the ball. Update dispatches on CS_GameMgr's state. In PLAY_READY and PLAY_SHOOT a press
 * records beginPos and shows the touch guide, dragging turns the guide arrow toward the drag, and
 * release shoots the ball that way if the drag was long enough. beginPos equal to Vector3.zero
 * marks "no drag in progress" for every handler. In PLAY_SHOOT the ball is slowed while the finger
 * is down.
 */
using UnityEngine;

public class CS_TouchMgr : MonoBehaviour
{
    /// <summary>
    /// Screen position where the current drag began; zero means no drag, so a press exactly at the
    /// screen origin also reads as no drag.
    /// </summary>
    private Vector3 beginPos = Vector3.zero;
    private CS_GameMgr          gameMgr;
    private CS_Ball             ball;
    private CS_Guide            guide;

    /// <summary>
    /// Objects tagged GameMgr, Ball and Guide must exist when Start runs. The guide stays hidden
    /// until a drag passes UpdatePosMove's distance check.
    /// </summary>
    void Start ()
    {
        gameMgr = GameObject.FindGameObjectWithTag ("GameMgr").GetComponent <CS_GameMgr> ();
        ball    = GameObject.FindGameObjectWithTag ("Ball").GetComponent < CS_Ball> ();
        guide   = GameObject.FindGameObjectWithTag ("Guide").GetComponent < CS_Guide> ();
        guide.gameObject.SetActive (false);
    }

	void Update ()
    {
        // A destroyed Unity object compares equal to null, so after the ball is replaced the new
        // ball and the guide are found by tag again.
        if (ball == null)
        {
            ball    = GameObject.FindGameObjectWithTag ("Ball").GetComponent < CS_Ball> ();
            guide   = GameObject.FindGameObjectWithTag ("Guide").GetComponent < CS_Guide> ();
            guide.gameObject.SetActive (false);
        }

        switch (gameMgr.GetState ())
        {
            case CS_GameMgr.STATE.LOBBY:        guide.gameObject.SetActive (false);  break;
            case CS_GameMgr.STATE.PLAY_READY:   Update_Play_Ready ();   break;
            case CS_GameMgr.STATE.PLAY_SHOOT:   Update_Play_Shoot ();   break;
            // Other states drop any drag in progress so it cannot carry into the next play state.
            default:    beginPos = Vector3.zero;   break;
        }
    }

    /// <summary>
    /// Same begin, move and end flow as PLAY_READY, except a touch or pointer over UI cancels the
    /// drag and hides the touch layer.
    /// </summary>
    private void Update_Lobby ()
    {
        if (Input.touchCount > 0)
        {
            if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject (Input.GetTouch (0).fingerId) == true) 
            {
                beginPos = Vector3.zero;
                gameMgr.uiMgr.layerTouch.SetActive (false);
                return;
            }

            switch (Input.GetTouch (0).phase)
            {
                case TouchPhase.Began:      UpdatePosBegin  (Input.GetTouch (0).position);  break;
                case TouchPhase.Moved:      UpdatePosMove   (Input.GetTouch (0).position);  break;
                case TouchPhase.Ended:      
                case TouchPhase.Canceled:   UpdatePosEnd    (Input.GetTouch (0).position);  break;
            }
        }
        else // For PC Debugging
        {
            if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject () == true) 
            {
                beginPos = Vector3.zero;
                gameMgr.uiMgr.layerTouch.SetActive (false);
                return;
            }

            if (Input.GetMouseButtonDown (0)) 
            {
                if (beginPos == Vector3.zero)
                {
                    UpdatePosBegin (Input.mousePosition);
                    UpdatePosMove (Input.mousePosition);
                }
            }
            else if (Input.GetMouseButtonUp (0)) 
            {
                UpdatePosEnd (Input.mousePosition);
            }
            else if (Input.GetMouseButton (0)) 
            {
                UpdatePosMove (Input.mousePosition);
            }
        }
    }

    /// <summary>
    /// Aims without slowing the ball; while paused, input is ignored and any drag stays as it was.
    /// </summary>
    private void Update_Play_Ready ()
    {
        if (gameMgr.GetPause () == true)
            return;

        if (Input.touchCount > 0)
        {
            switch (Input.GetTouch (0).phase)
            {
                case TouchPhase.Began:
                    // Only a new drag sets beginPos, so a repeated Began event mid-drag keeps the
                    // original start point.
                    if (beginPos == Vector3.zero)   UpdatePosBegin  (Input.GetTouch (0).position);
                    break;
                case TouchPhase.Moved:      UpdatePosMove   (Input.GetTouch (0).position);  break;
                case TouchPhase.Ended:      
                case TouchPhase.Canceled:   UpdatePosEnd    (Input.GetTouch (0).position);  break;
            }
        }
        else // For PC Debugging
        {
            if (Input.GetMouseButtonDown (0)) 
            {
                if (beginPos == Vector3.zero)
                {
                    UpdatePosBegin (Input.mousePosition);
                    // The move call right after begin puts the touch guide's end point at the
                    // press position at once.
                    UpdatePosMove (Input.mousePosition);
                }
            }
            else if (Input.GetMouseButtonUp (0)) 
            {
                UpdatePosEnd (Input.mousePosition);
            }
            else if (Input.GetMouseButton (0)) 
            {
                UpdatePosMove (Input.mousePosition);
            }
        }
    }

    private void Update_Play_Shoot ()
    {
        if (Input.touchCount > 0)
        {
            if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject (Input.GetTouch (0).fingerId) == true) 
            {
                // A drag that reaches UI is dropped as if released: the guide hides and, unless the
                // game is paused, the ball's speed comes back.
                if (beginPos != Vector3.zero && gameMgr.GetPause () == false)   ball.ResetSlow ();
                guide.gameObject.SetActive (false);
                beginPos = Vector3.zero;
                gameMgr.uiMgr.layerTouch.SetActive (false);
                return;
            }

            switch (Input.GetTouch (0).phase)
            {
                case TouchPhase.Began:
                    if (beginPos == Vector3.zero)
                    {
                        // Slow is paired with starting a drag and ResetSlow with ending it, so the
                        // ball runs slow only while aiming.
                        ball.Slow ();
                        UpdatePosBegin (Input.GetTouch (0).position);
                    }
                    break;
                case TouchPhase.Moved:      
                    UpdatePosMove   (Input.GetTouch (0).position);    
                    break;
                case TouchPhase.Ended:      
                case TouchPhase.Canceled:
                    ball.ResetSlow ();
                    UpdatePosEnd    (Input.GetTouch (0).position);  
                    break;
            }
        }
        else // For PC Debugging
        {
            if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject () == true) 
            {
                if (beginPos != Vector3.zero && gameMgr.GetPause () == false)   ball.ResetSlow ();
                guide.gameObject.SetActive (false);
                beginPos = Vector3.zero;
                gameMgr.uiMgr.layerTouch.SetActive (false);
                return;
            }

            if (Input.GetMouseButtonDown (0)) 
            {
                if (beginPos == Vector3.zero)
                {
                    ball.Slow ();
                    UpdatePosBegin (Input.mousePosition);
                }
            }
            else if (Input.GetMouseButtonUp (0)) 
            {
                ball.ResetSlow ();
                UpdatePosEnd (Input.mousePosition);
            }
            else if (Input.GetMouseButton (0)) 
            {
                UpdatePosMove (Input.mousePosition);
            }
        }
    }

    private void UpdatePosBegin (Vector3 pos)
    {
        gameMgr.uiMgr.layerTouch.GetComponent <CS_TouchGuide> ().View (pos);

        beginPos = pos;
    }

    private void UpdatePosMove (Vector3 pos)
    {
        // Moves with no begun drag, such as after a UI cancel, are ignored.
        if (beginPos == Vector3.zero)
            return;

        gameMgr.uiMgr.layerTouch.GetComponent <CS_TouchGuide> ().SetTouchPointEndPos (pos);

        // The arrow appears only once the drag spans more than 0.2 world units, and is rotated
        // from Vector3.up toward the screen-space drag direction.
        if (getDistance (pos) > 0.2f)
        {
            Vector3 dir         = getShootDir (pos);
            Quaternion rotation = Quaternion.FromToRotation (Vector3.up, dir);
            guide.gameObject.SetActive (true);
            guide.transform.rotation = rotation;
        }
    }

    private void UpdatePosEnd (Vector3 pos)
    {
        // The touch layer is hidden on every release, even with no drag in progress.
        gameMgr.uiMgr.layerTouch.SetActive (false);

        if (beginPos == Vector3.zero)
            return;

        // Both positions are in screen coordinates, so this threshold is in pixels, unlike the
        // world-unit check in UpdatePosMove. The force is a unit direction times SHOOT_POWER, so a
        // longer drag does not shoot harder.
        if (Vector3.Distance (beginPos, pos) > CS_Config.SHOOT_VALID_RANGE)
        {
            Vector3 dir = getShootDir (pos);
            ball.Shoot (dir * CS_Config.SHOOT_POWER);
        }
        guide.gameObject.SetActive (false);
        beginPos = Vector3.zero;
    }

    private float getDistance (Vector3 pos)
    {
        // ScreenToWorldPoint reads z as distance from the camera; the camera's y position is used
        // as that distance for both points.
        Vector3 begin   = Camera.main.ScreenToWorldPoint (new Vector3 (beginPos.x, beginPos.y, Camera.main.transform.position.y));
        Vector3 end     = Camera.main.ScreenToWorldPoint (new Vector3 (pos.x, pos.y, Camera.main.transform.position.y));

        return Vector3.Distance (begin, end);
    }

    private Vector3 getShootDir (Vector3 pos)
    {
        // These screen positions have z 0, so the direction lies in the screen's x-y plane.
        return (pos - beginPos).normalized;
    }
}
