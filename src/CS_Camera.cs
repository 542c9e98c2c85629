using UnityEngine;

/// <summary>
/// Camera that follows the ball's x and y at z = −10 every frame. While shaking, it also shifts y
/// by 50 units per second, up or down, and switches direction when the ball's x passes ±RANGE_X.
/// </summary>
public class CS_Camera : MonoBehaviour
{
    const float RANGE_X = 3.0f;

    CS_Ball ball;

    private bool isShake;
    private bool isRight;

	// Use this for initialization
	void Start ()
    {
        ball = GameObject.FindGameObjectWithTag("Ball").GetComponent<CS_Ball>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        // The ball is looked up again whenever the reference is null, for example after the ball
        // object is destroyed and replaced.
        if (ball == null ) { ball = GameObject.FindGameObjectWithTag("Ball").GetComponent<CS_Ball>(); }
        if (isShake == false)
        {
            Vector3 pos = ball.transform.position;
            pos.z = -10;
            transform.position = pos;
        }
        else
        {
            if (isRight)
            {
                Vector3 pos = ball.transform.position;
                pos.y += Time.deltaTime * 50.0f;
                pos.z = -10;
                transform.position = pos;

                // The direction test reads the ball's x, so it changes only when the ball moves
                // beyond 3 or −3.
                if (pos.x > RANGE_X)
                {
                    isRight = false;
                }
            }
            else
            {
                Vector3 pos = ball.transform.position;
                pos.y -= Time.deltaTime * 50.0f;
                pos.z = -10;
                transform.position = pos;

                if (pos.x < -RANGE_X)
                {
                    isRight = true;
                }
            }
        }
    }

    public void Shake()
    {
        isShake = true;
    }

    public void ResetShake()
    {
        isShake = false;
    }
}
