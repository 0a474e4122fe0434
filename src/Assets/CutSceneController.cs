/*
 * After a set delay, carries the Player and music objects over and switches to the named scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CutSceneController : MonoBehaviour
{
    public string sceneToLoad;
    public float cutSceneLength;

    // Start is called before the first frame update
    void Start()
    {
        // Runs scene once, cutSceneLength seconds after start.
        Invoke("scene", cutSceneLength);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void scene()
    {
        GameObject player = GameObject.Find("Player");
        // With no Player object, only the music object is kept across the load.
        if(player == null)
        {
            DontDestroyOnLoad(GameObject.Find("music"));
            SceneManager.LoadScene(sceneToLoad , LoadSceneMode.Single);
        }
        else
        {
            DontDestroyOnLoad(player);
            DontDestroyOnLoad(GameObject.Find("music"));
            SceneManager.LoadScene(sceneToLoad, LoadSceneMode.Single);
        }
        
    }

}
