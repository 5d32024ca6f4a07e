/*
 * Each physics step reads the current Leap frame and counts the extended fingers of the first
 * hand. Exactly three fingers held for over 2.5 seconds fires change3, plays sound1 and raises the
 * slider gauge. Start must cache the Slider object, the components and the Controller before
 * FixedUpdate uses them, and seconds is the only state kept between steps.
 */
using UnityEngine;
using Leap;
using System.Linq;

public class StateChange3_lannevo : MonoBehaviour
{
    GameObject sliderObject;
    public AudioClip sound1;
    AudioSource audioSource;
    /// <summary>
    /// Kept, not cleared, while no hand is tracked, so losing the hand pauses the hold count
    /// instead of restarting it.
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

            //指3本の判定
            isExtendedFingers = System.Array.ConvertAll(fingers, i => i.IsExtended);
            if (System.Array.FindAll(isExtendedFingers, n=>n == true).Count() == 3)
            {
                seconds += Time.deltaTime;
                
                if (seconds > 2.5f)//2.5秒間3本指になったら次のアニメーションで
                {
                    // Cleared so that a pose still being held fires again only after another 2.5
                    // seconds.
                    seconds = 0f;
                    anim.SetTrigger("change3");
                    audioSource.PlayOneShot(sound1);
                    sliderObject.GetComponent<SliderControll_lannevo>().OnGauge_inc();
                }
            }
            else
            {
                seconds = 0f;
                anim.SetTrigger("return3");
            }
        }

    }
}
