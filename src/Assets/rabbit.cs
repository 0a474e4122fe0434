using UnityEngine;

public class rabbit : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            // The rabbit vanishes only when touched with exactly 5 items, and the Player-tagged
            // object needs a playerMove.
            if (collision.gameObject.GetComponent<playerMove>().score == 5)
            {
                print("nice");
                gameObject.SetActive(false);
            }
        }
    }
}
