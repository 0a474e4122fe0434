/*
 * While the player stands in this trigger and holds E, loads levelToLoad; this object must itself
 * be tagged door.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Door : MonoBehaviour
{
    public string levelToLoad;
    public Image black;
    public Animator anim;


    void OnTriggerStay2D(Collider2D collision)
    {
       if(collision.CompareTag("Player") && tag == "door" && Input.GetKey("e"))
        {
            DontDestroyOnLoad(collision);
            SceneManager.LoadScene(levelToLoad);
        }
    }
}
