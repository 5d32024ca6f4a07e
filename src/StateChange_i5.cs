using UnityEngine;
using Leap;
using UnityEngine.SceneManagement;

public class StateChange_i5 : MonoBehaviour
{
    float seconds,moveBackSeconds;
    GameObject sliderObject;
    GameObject cameraObject;
    public AudioClip sound1;

    void OnMotion()

    {
        anim.SetTrigger("specialchange");
    }

    void OnSound()
    {
        audioSource.PlayOneShot(sound1);
    }
    void OnReturnScene()
    {
        SceneManager.LoadScene("girl");
    }
    void OnZoomOut()
    {
        cameraObject.GetComponent<CameraZoom_i1>().zoomIn();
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



        // This sets the SliderControll_t01 flag, so the first Update starts the special motion.
        SliderControll_t01.OnSpecialMotion = true;
    }

    // Update is called once per frame
    void Update()
    {
        seconds += Time.deltaTime;
        if (seconds < 2f)
        {
            // moveBackSeconds follows the elapsed time during the first 2 seconds while the camera
            // nudges right each frame.
            moveBackSeconds = seconds;
            cameraObject.GetComponent<CameraZoom_i1>().zoomReset();
        }

        // While moveBackSeconds is above zero, each frame schedules another left nudge 4 seconds
        // later and counts moveBackSeconds down.
        if (moveBackSeconds > 0f)
        {
            Invoke("OnZoomOut",4.0f);
            moveBackSeconds -= Time.deltaTime;
        }

        // The flag is used only once, so every later frame sends specialreturn.
        if (SliderControll_t01.OnSpecialMotion)
        {
            anim.SetTrigger("specialchange");
       
            SliderControll_t01.OnSpecialMotion = false;
            // Returns to the girl scene 10 seconds after the motion starts.
            Invoke("OnReturnScene", 10.0f);
            
        }
        else
        {
            anim.SetTrigger("specialreturn");
            


        }






    }
}
