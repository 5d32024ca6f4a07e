/*
 * On each physics step, counts the extended fingers of the first tracked hand. Once all five have
 * stayed extended for over 2.5 seconds, it fires the change trigger, plays sound1 and raises the
 * SliderControll_t01 gauge on the object named Slider. Any other finger count resets the timer and
 * fires return. Steps with no hand leave the timer untouched, so a hold continues across brief
 * tracking gaps.
 */
using UnityEngine;
using Leap;
using System.Linq;
using UnityEngine.SceneManagement;
using System;

public class StateChange : MonoBehaviour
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

            if (num == 5)
            {
                // Inside FixedUpdate, Time.deltaTime returns the fixed step, so at 0.02 s the
                // threshold is passed after roughly 125 steps.
                seconds += Time.deltaTime;

                if (seconds > 2.5)
                {
                    seconds = 0;
                    anim.SetTrigger("change");
                    audioSource.PlayOneShot(sound1);

                    sliderObject.GetComponent<SliderControll_t01>().OnGauge_inc();
                    

                }

            }
            else
            {
                seconds = 0;
                anim.SetTrigger("return");
            }
        }
    }


}
