/*
 * Each physics step checks the first tracked Leap hand for five extended fingers. Holding them for
 * over 2.5 seconds fires change, plays sound1 and raises the slider gauge, then starts the count
 * again. Start must cache the Slider object, the components and the Controller before FixedUpdate
 * runs.
 */
using UnityEngine;
using Leap;
using System.Linq;

public class StateChange_lannevo : MonoBehaviour
{
    GameObject sliderObject;
    public AudioClip sound1;
    AudioSource audioSource;
    /// <summary>
    /// Hold time across steps; it is left unchanged on steps where no hand is tracked.
    /// </summary>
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

            //指5本の判定
            isExtendedFingers = System.Array.ConvertAll(fingers, i => i.IsExtended);
            if (System.Array.FindAll(isExtendedFingers, n=>n == true).Count() == 5)
            {
                seconds += Time.deltaTime;
                
                if (seconds > 2.5f)//2.5秒間5本指になったら次のアニメーションで
                {
                    seconds = 0f;
                    anim.SetTrigger("change");
                    audioSource.PlayOneShot(sound1);
                    // Looks up SliderControll_lannevo on the Slider found at Start each time the
                    // gesture completes.
                    sliderObject.GetComponent<SliderControll_lannevo>().OnGauge_inc();
                }
            }
            else
            {
                seconds = 0f;
                // Fewer than five fingers resets the hold and sets return again on every such
                // step.
                anim.SetTrigger("return");
            }
        }

    }
}
