/*
 * Plays the special motion once as the scene starts. Start raises the static
 * SliderControll_t01.OnSpecialMotion flag. The first Update then fires change5, schedules sound1
 * two seconds later and a load of Main_t20 after 5.5 seconds, and clears the flag so later frames
 * fire return5. For the first two seconds, each frame also shrinks the Main Camera through
 * CameraZoom.
 */
using UnityEngine;
using Leap;
using UnityEngine.SceneManagement;

public class StateChange5 : MonoBehaviour
{
    float seconds;
    GameObject sliderObject;
    GameObject cameraObject;
    public AudioClip sound1;

    void OnMotion()

    {
        anim.SetTrigger("change5");
    }

    void OnSound()
    {
        audioSource.PlayOneShot(sound1);
    }
    void OnReturnScene()
    {
        SceneManager.LoadScene("Main_t20");
    }
    void OnZoomOut()
    {
        cameraObject.GetComponent<CameraZoom>().zoomReset();
    }

    private AudioSource audioSource;
    Animator anim;
    // Use this for initialization
    void Start()
    {
        seconds = 0f;
        this.cameraObject = GameObject.Find("Main Camera");
        this.sliderObject = GameObject.Find("Slider");
        audioSource = GetComponent<AudioSource>();
        // Animatorのコンポーネントを取得
        anim = GetComponent<Animator>();



        SliderControll_t01.OnSpecialMotion = true;
    }

    // Update is called once per frame
    void Update()
    {
        seconds += Time.deltaTime;
        if (seconds < 2f)
        {
            // The zoom step is per frame: at 60 fps about 120 calls shrink the orthographic size
            // by roughly 0.42.
            cameraObject.GetComponent<CameraZoom>().zoomIn();
        }


        if (SliderControll_t01.OnSpecialMotion)
        {
            anim.SetTrigger("change5");
            Invoke("OnSound", 2.0f);
            Invoke("OnReturnScene", 5.5f);
            SliderControll_t01.OnSpecialMotion = false;

        }
        else
        {
            anim.SetTrigger("return5");
        }





    }
}
