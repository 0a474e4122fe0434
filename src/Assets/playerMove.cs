/*
 * Drives the player from horizontal input and jumps, tracks floor contact through collisions, and
 * counts collected items. Jumping depends on onGround, which only the collision callbacks set.
 * When score reaches five in the welding101 scene, the player is kept and level3 loads. Touching
 * an end trigger loads end.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class playerMove : MonoBehaviour
{
    public bool hasGoneToSchool;
    public int score;
   public int playerSpeed = 10;
   public int playerJumpPower = 1250;
    private bool facingRight = false;
    private float moveX;
    private bool onGround;
   // Start is called before the first frame update
    void Start()
    {
        onGround = false;
        hasGoneToSchool = false;
        score = 0;
    }

    // Update is called once per frame
    void Update()
    {
        PlayerMove();
        if (score == 5)
        {
            if(SceneManager.GetActiveScene().name == "welding101")
            {
                // Keeps this player object alive into level3, so its score and hasGoneToSchool
                // carry over.
                DontDestroyOnLoad(gameObject);
                SceneManager.LoadScene("level3");
                print("nice");
                hasGoneToSchool = true;
            }
        }
        
    }

    void PlayerMove()
    {
        moveX = Input.GetAxis("Horizontal");
        if (Input.GetButtonDown("Jump"))
        {
            Jump();
        }

        // Flips when moveX < 0 with facingRight false, or moveX > 0 with facingRight true,
        // toggling the flag; zero input never flips.
        if (moveX < 0.0f && facingRight == false)
        {
            flipPlayer();
        }
        else if (moveX > 0.0f && facingRight == true)
        {
            flipPlayer();
        }
        // Only x velocity is replaced, so gravity and jump force keep acting on y.
        gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(moveX * playerSpeed, gameObject.GetComponent<Rigidbody2D>().velocity.y);
    }

    void Jump()
    {
        if (onGround == true)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.up * playerJumpPower);
        }
    }

    void flipPlayer()
    {
        facingRight = !facingRight;
        Vector2 scale = gameObject.transform.localScale;
        // A negative x scale mirrors the sprite and its children.
        scale.x *= -1;
        transform.localScale = scale;
    }

    void OnCollisionEnter2D(Collision2D collision)
    {


        if (collision.gameObject.CompareTag("floor")) //return false if not
        {
            onGround = true;
        }
    }

    void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("floor"))
        {
            onGround = false;
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("item"))
        {
            collision.gameObject.SetActive(false);
            score++;
        }
        if (collision.gameObject.CompareTag("end"))
        {
            SceneManager.LoadScene("end");
        }

        
    }
}
