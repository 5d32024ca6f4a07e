using UnityEngine;

public class move : MonoBehaviour
{
    // Start is called before the first frame updat
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Because this runs every frame, a new Move call is scheduled each frame; the snap starts
        // 7.2 seconds in and repeats from then on.
        Invoke("Move", 7.2f);
    }
    void Move()
    {
        // The target position is fixed.
        transform.position = new Vector3(-3.5f, -1.8f, 0f);


    }
}
