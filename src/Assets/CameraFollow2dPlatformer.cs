/*
 * Eases the camera toward the object named Player every frame, while keeping it at or above the
 * height it started at.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CameraFollow2dPlatformer : MonoBehaviour
{
    public Transform playerFollowed;
    public float cameraFlowVal;

    private Vector3 offset;
    private float bottomY;

    // Start is called before the first frame update
    void Start()
    {

        print(SceneManager.GetActiveScene().name);

         // The target is looked up by name, overriding any value assigned in the Inspector.
         playerFollowed = GameObject.Find("Player").transform;
        offset = transform.position - playerFollowed.position;
        bottomY = transform.position.y;


    }

    private void Update()
    {
        Vector3 targetPos = playerFollowed.position;
        targetPos = new Vector3(targetPos.x, targetPos.y, -10);
        // Each frame covers cameraFlowVal × deltaTime of the remaining gap; 2 × 0.02 s moves it 4%
        // closer, so the camera slows as it nears.
        transform.position = Vector3.Lerp(transform.position, targetPos, cameraFlowVal * Time.deltaTime);
        if (transform.position.y < bottomY) //dont follow the player below, stop cam
        {
            transform.position = new Vector3(transform.position.x, bottomY, transform.position.z);
        }
    }
}
