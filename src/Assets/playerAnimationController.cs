/*
 * Each physics step sets horizontal velocity from input, and feeds the Animator the input's size
 * and whether Fire1 is held.
 */
using UnityEngine;

public class playerAnimationController : MonoBehaviour
{
    public float maxSpeed;
    private Rigidbody2D playerRB;
    private Animator playerAnimator;
    // Start is called before the first frame update
    void Start()
    {
       playerRB = GetComponent<Rigidbody2D>();
       playerAnimator = GetComponent<Animator>();
    }

    void FixedUpdate()
    {
        float move = Input.GetAxis("Horizontal");
        playerRB.velocity = new Vector2(move * maxSpeed, playerRB.velocity.y);
        // Abs makes left and right drive the same Speed value, e.g. -0.5 gives 0.5.
        playerAnimator.SetFloat("Speed", Mathf.Abs(move));

        playerAnimator.SetBool("CtrlPress",Input.GetButton("Fire1"));
    }

}
