using UnityEngine;

public class playerCombat : MonoBehaviour
{
    private Rigidbody2D playerRB;
    private float timeBtwAttack;
    public float timeToAttack;
    public int damage;
    public Transform attackPos;
    private float attackRng;

    public LayerMask enemyIdentifier;

    void Start()
    {
       attackRng = 65f;
    }

    // Update is called once per frame
    void Update()
    {
        if (timeBtwAttack <= 0)
        {
            if (Input.GetKey(KeyCode.Q))
            {
                Collider2D[] enemies = Physics2D.OverlapCircleAll(attackPos.position, attackRng, enemyIdentifier);
                foreach(Collider2D enemy in enemies)
                {
                    enemy.GetComponent<Enemy>().takeDamage(damage);
                }
                timeBtwAttack = timeToAttack;
            }
        }
        else
        {
            timeBtwAttack -= Time.deltaTime;
        }
    }
}
