/*
 * Each physics step takes the first tracked Leap hand and counts its extended fingers. Exactly one
 * finger held for over 2.5 seconds fires change4, plays sound1 and raises the slider gauge.
 * Seconds carries the hold time between steps, and Start must set up the Slider, AudioSource,
 * Animator and Controller first.
 */
using UnityEngine;
using Leap;
using System.Linq;

public class StateChange4_lannevo : MonoBehaviour
{
    GameObject sliderObject;
    public AudioClip sound1;
    AudioSource audioSource;
    float seconds;

    Controller controller;
    Finger[] fingers;
    bool[] isExtendedFingers;
    Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        sliderObject = GameObject.Find("Slider");
        audioSource = GetComponent<AudioSource>();
        anim = GetComponent<Animator>();

        controller = new Controller();
        fingers = new Finger[5];
        isExtendedFingers = new bool[5];
    }

    // Update is called once per frame
    void Update()
    {

    }

    void FixedUpdate()
    {
        var frame = controller.Frame(0);
        if (frame.Hands.Count != 0)
        {
            var hands = frame.Hands;
            fingers = hands[0].Fingers.ToArray();

            //指1本の判定
            isExtendedFingers = System.Array.ConvertAll(fingers, i => i.IsExtended);
            if (System.Array.FindAll(isExtendedFingers, n => n == true).Count() == 1)
            {
                // Inside FixedUpdate, Time.deltaTime gives the fixed step, so at 0.02 s the count
                // needs about 125 consecutive one-finger steps.
                seconds += Time.deltaTime;

                if (seconds > 2.5f)//2.5秒間1本指（グー）になったら次のアニメーションで
                {
                    seconds = 0f;
                    anim.SetTrigger("change4");
                    audioSource.PlayOneShot(sound1);
                    sliderObject.GetComponent<SliderControll_lannevo>().OnGauge_inc();
                }
            }
            else
            {
                // Any other count restarts the hold and sets return4 on every step it lasts.
                seconds = 0f;
                anim.SetTrigger("return4");
            }
        }

    }
}
