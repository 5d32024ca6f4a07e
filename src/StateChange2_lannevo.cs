using UnityEngine;
using Leap;
using System.Linq;
using UnityEngine.SceneManagement;
using System;

/// <summary>
/// Holding two fingers for over 2.5 seconds changes the pose, plays a sound and lowers the
/// SliderControll_lannevo gauge by 20.
/// </summary>
public class StateChange2_lannevo : MonoBehaviour
{
    GameObject sliderObject;
    float seconds;
    public AudioClip sound1;
    AudioSource audioSource;
    private Controller controller;
    private Finger[] fingers;
    private bool[] isExtendedFingers;
    Animator anim;

    // Use this for initialization
    void Start()
    {
        // The scene needs an object named Slider that carries SliderControll_lannevo.
        sliderObject = GameObject.Find("Slider");
        audioSource = GetComponent<AudioSource>();
        // Animatorのコンポーネントを取得
        anim = GetComponent<Animator>();
        this.controller = new Controller();
        this.fingers = new Finger[5];
        this.isExtendedFingers = new bool[5];
    }

    // Update is called once per frame
    void Update()
    {
        // This runs in Update, so the hold timer counts real frame time.
        var frame = this.controller.Frame(0);
        if (frame.Hands.Count != 0)
        {
            var hands = frame.Hands;
            this.fingers = hands[0].Fingers.ToArray();
            this.isExtendedFingers = Array.ConvertAll(this.fingers, (i) =>
            {
                return i.IsExtended;
            });

            // trueがいくつあるか数える
            var num = this.isExtendedFingers.Count(n => n);

            if (num == 2)
            {
                seconds += Time.deltaTime;
                if (seconds > 2.5)
                {
                    // Resetting the timer makes a held gesture fire again every 2.5 seconds.
                    seconds = 0;
                    anim.SetTrigger("change2");
                    audioSource.PlayOneShot(sound1);
                    sliderObject.GetComponent<SliderControll_lannevo>().OnGauge_dec();

                }

            }
            else
            {

                // Any other finger count restarts the hold.
                seconds = 0;
                anim.SetTrigger("return2");
            }
        }
    }
}
