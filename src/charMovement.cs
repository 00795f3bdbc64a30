/*
 * Runs the player character. FixedUpdate moves it right at speed units per second while isGame is
 * set and isLose is not. Update turns a mouse click or a new first touch into a ground jump or a
 * mid-air second jump. MainMenu sets isGame, and loseTrigger sets isLose, after which the body is
 * spun and its constraints released. Grounding comes from the footCollide trigger on the
 * "footCollider" object.
 */
using UnityEngine;

public class charMovement : MonoBehaviour {
    public float speed = 5f;
    public float jumpSpeed = 10f;
    public float doubleJumpSp = 20f;
    private footCollide foot;

    private int jumpTime;
    private int maxJumpTime = 2;
    private bool isJump;

    public bool isLose;
    public bool isGame;

	// Use this for initialization
	void Start () 
	{
        GameObject footObj = GameObject.Find("footCollider");
        foot = footObj.GetComponent<footCollide>();
	}
    void Update()
    {
        if (!isGame)
        {
            return;
        }
        if (isLose)
        {
            // While lost, torque about -z spins the body every frame and all constraints are
            // lifted. Returning here skips jump input.
            rigidbody.AddTorque(Vector3.forward * -10);
            rigidbody.constraints = RigidbodyConstraints.None; 
            return;
        }
        if (foot.isGround)
        {
            if (isJump)
            {
                // isJump marks an impulse applied on the previous frame, and here it becomes one
                // count. The ground branch still counts it because the foot trigger may not have
                // left the platform yet. Only a grounded frame with no pending jump resets the
                // count.
                jumpTime += 1;
                isJump = false;
            } 
            else
            {
                isJump = false;
                jumpTime = 0;
            }

        }
        else
        {
            if (isJump)
            {
                jumpTime += 1;
                isJump = false;             
            }
        }

        if (Input.GetMouseButtonDown(0) )
        {
            if (foot.isGround)
            {
                // Clearing vertical and z velocity first gives every jump the same height whatever
                // the fall speed.
                rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, 0);
                rigidbody.AddForce(0, jumpSpeed, 0, ForceMode.Impulse);
                isJump = true;
            }
            else
            {
                // Trace: a ground jump gives jumpTime 1 on the next frame, so an air press passes
                // 1 < 2. The frame after that it is 2, and further presses fail until landing
                // resets it. Walking off an edge leaves jumpTime at 0, which allows two air jumps.
                if (jumpTime < maxJumpTime)
                {
                    rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, 0);
                    rigidbody.AddForce(0, doubleJumpSp, 0, ForceMode.Impulse);
                    isJump = true;
                }
            }
        }
        // GetTouch(0) needs at least one active touch.
        if (Input.touchCount == 0)
        {
            return;
        }
        if (Input.GetTouch(0).phase == TouchPhase.Began)
        {

            if (foot.isGround)
            {
                rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, 0);
                rigidbody.AddForce(0, jumpSpeed, 0, ForceMode.Impulse);
                isJump = true;
            }
            else
            {
                if (jumpTime < maxJumpTime)
                {
                    rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, 0);
                    rigidbody.AddForce(0, doubleJumpSp, 0, ForceMode.Impulse);
                    isJump = true;
                }
            }
        }

    }
    
	void FixedUpdate () 
	{
        if (!isGame)
        {
            return;
        }
        if (!isLose)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so the character covers
            // speed units per second.
            this.transform.Translate(Vector3.right * speed * Time.deltaTime);
        }
	}
}
