using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class fadeT : MonoBehaviour
{
    public Image black;
    public Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        fading();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void fading()
    {
        // The Animator needs a bool parameter named "fade".
        anim.SetBool("fade", true);
        // Loads level3 five seconds after the fade starts.
        Invoke("scene", 5f);
    }

    void scene()
    {
        SceneManager.LoadScene("level3", LoadSceneMode.Single);
    }
}
