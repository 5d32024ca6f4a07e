using UnityEngine;

public class CameraZoom_i1 : MonoBehaviour
{
    private Transform tf;
    private Camera cam;

    // Start is called before the first frame update
    void Start()
    {
        tf = this.gameObject.GetComponent<Transform>();
        cam = this.gameObject.GetComponent<Camera>();
        // Each method runs once: a left move at 1 second, then a right move at 2 seconds.
        Invoke("zoomReset", 2.0f);
        Invoke("zoomIn", 1.0f);
    }
    public void zoomReset()
    {

        Vector3 MoveRight = new Vector3(0.5f, 0, 0);
        // The camera moves 0.5 times that one frame's deltaTime, so the step is small and depends
        // on frame rate.
        cam.transform.position += MoveRight * Time.deltaTime;
    }
    public void zoomIn()
    {
        Vector3 MoveLeft = new Vector3(-0.5f, 0, 0);
        cam.transform.position += MoveLeft * Time.deltaTime;

    }

    // Update is called once per frame
    void Update()
    {

    }
}
