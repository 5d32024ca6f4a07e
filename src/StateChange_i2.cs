/*
 * On each physics step, counts the extended fingers of the first tracked hand. Once exactly two
 * have stayed extended for over 2.5 seconds, it fires walkchange, plays sound1 and calls
 * OnGauge_inc on the SliderControll_i of the object named Slider, adding 10. Any other count
 * resets the timer and fires walkreturn. Steps with no hand keep the timer.
 */
using UnityEngine;
using Leap;
using System.Linq;
using UnityEngine.SceneManagement;
using System;

public class StateChange_i2 : MonoBehaviour
{
    GameObject sliderObject;
    public AudioClip sound1;
    AudioSource audioSource;
    float seconds;
    private Controller controller;
    private Finger[] fingers;
    private bool[] isExtendedFingers;
    Animator anim;
    // Use this for initialization
    void Start()
    {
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

    }
    void FixedUpdate()
    {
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
                    seconds = 0;
                    anim.SetTrigger("walkchange");
                    audioSource.PlayOneShot(sound1);
                    sliderObject.GetComponent<SliderControll_i>().OnGauge_inc();


                }


            }
            else
            {
                seconds = 0;
                // Set on each step that sees a hand without exactly two fingers extended, not only
                // when a hold ends.
                anim.SetTrigger("walkreturn");
            }
        }
    }
}
