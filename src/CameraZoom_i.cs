using UnityEngine;

public class CameraZoom_i : MonoBehaviour
{
    private Transform tf;
    private Camera cam;

    // Start is called before the first frame update
    void Start()
    {
        tf = this.gameObject.GetComponent<Transform>();
        cam = this.gameObject.GetComponent<Camera>();
    }
    /// <summary>
    /// Callers run this once per frame, so the total zoom depends on the frame count.
    /// </summary>
    public void zoomIn()
    {
        cam.orthographicSize -= 0.0035f;

    }
    /// <summary>
    /// Reverses exactly one zoomIn step.
    /// </summary>
    public void zoomReset()
    {
        cam.orthographicSize += 0.0035f;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
