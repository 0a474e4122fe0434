/*
 * Pressing Q damages every Enemy inside a circle around attackPos, then blocks further attacks
 * until timeToAttack seconds pass.
 */
using UnityEngine;

public class playerCombat : MonoBehaviour
{
    private Rigidbody2D playerRB;
    private float timeBtwAttack;
    public float timeToAttack;
    public int damage;
    public Transform attackPos;
    private float attackRange;

    public LayerMask enemyIdentifier;

    void Start()
    {
       attackRange = 65f;
    }

    // Update is called once per frame
    void Update()
    {
        // The cooldown counts down only while above zero; holding Q attacks again as soon as it
        // reaches zero.
        if (timeBtwAttack <= 0)
        {
            if (Input.GetKey(KeyCode.Q))
            {
                // The radius is fixed at 65 units in Start, and only colliders on enemyIdentifier
                // layers count.
                Collider2D[] enemies = Physics2D.OverlapCircleAll(attackPos.position, attackRange, enemyIdentifier);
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
