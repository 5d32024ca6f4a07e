using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Final stage: on start plays change5, the sound after 2 seconds, and loads scene_lannevo after 5
/// seconds.
/// </summary>
public class StateChange5_lannevo : MonoBehaviour
{
    GameObject sliderObject;
    public AudioClip sound1;
    AudioSource audioSource;
    Animator anim;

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
        SceneManager.LoadScene("scene_lannevo");
    }

    // Start is called before the first frame update
    void Start()
    {
        sliderObject = GameObject.Find("Slider");
        audioSource = GetComponent<AudioSource>();
        anim = GetComponent<Animator>();

        // The flag is set just before the test, so only the first branch runs from here.
        SliderControll_lannevo.OnSpecialMotion = true;
        if (SliderControll_lannevo.OnSpecialMotion)
        {
            anim.SetTrigger("change5");
            // Invoke looks the method up by name, so renaming OnSound or OnReturnScene breaks
            // these calls silently.
            Invoke("OnSound", 2.0f);
            SliderControll_lannevo.OnSpecialMotion = false;
            Invoke("OnReturnScene", 5f);
        }
        else
        {
            anim.SetTrigger("return5");
        }
    }
}
