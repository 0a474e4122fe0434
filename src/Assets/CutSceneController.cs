using UnityEngine;
using UnityEngine.SceneManagement;

public class CutSceneController : MonoBehaviour
{
    public string sceneToLoad;
    public float cutSceneLength;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("scene", cutSceneLength);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void scene()
    {
        GameObject look = GameObject.Find("Player");
        if(look == null)
        {
            DontDestroyOnLoad(GameObject.Find("music"));
            SceneManager.LoadScene(sceneToLoad , LoadSceneMode.Single);
        }
        else
        {
            DontDestroyOnLoad(look);
            DontDestroyOnLoad(GameObject.Find("music"));
            SceneManager.LoadScene(sceneToLoad, LoadSceneMode.Single);
        }
        
    }

}
