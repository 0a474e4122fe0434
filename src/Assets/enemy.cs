using UnityEngine;





public class Enemy : MonoBehaviour
{
    

    public int health;
    public float speed;

    public GameObject bloodEffect;



    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Death is checked on the next Update, so health may go below zero, and the deferred
        // Destroy still lets this frame's move run.
        if (health <= 0)
        {
            Destroy(gameObject);
        }
        transform.Translate(Vector2.left * speed * Time.deltaTime);   
    }

    public void takeDamage(int damage)
    {
        // Blood spawns on every hit.
        Instantiate(bloodEffect, transform.position, Quaternion.identity);
        health = health - damage;
    }

}
