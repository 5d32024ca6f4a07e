/*
 * Classifies the first tracked hand each frame as rock, scissors or paper from how many of its
 * fingers are extended, and stores the result in rsp. The Leap controller is created in Start and
 * polled in Update. When no hand is seen, rsp keeps its last value.
 */
using UnityEngine;
using UnityEngine.UI;
using Leap;
using System.Linq;
using System;

public class HandRSP : MonoBehaviour
{
    private Controller controller;
    private Finger[] fingers;
    private bool[] isExtendedFingers;
    public RSP rsp;

    private void Default(AnimationClip animation)
    {

    }
    // Start is called before the first frame update
    void Start()
    {
        this.controller = new Controller();
        this.fingers = new Finger[5];
        this.isExtendedFingers = new bool[5];
    }

    // Update is called once per frame
    void Update()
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
            // Indexes 0 to 4 directly, so this relies on the hand reporting five fingers.
            Debug.Log(this.isExtendedFingers[0] + "," + this.isExtendedFingers[1] + "," + this.isExtendedFingers[2] + "," + this.isExtendedFingers[3] + "," + this.isExtendedFingers[4]);

            // trueがいくつあるか数える
            var num = this.isExtendedFingers.Count(n => n);
            // Example: two extended fingers give Scissors; four or five give Paper.
            if (num==0)
            {
                this.rsp = RSP.Rock;
            }
            else if (num < 4)
            {
                this.rsp = RSP.Scissors;
            }
            else
            {
                this.rsp = RSP.Paper;
            }
        }
    }
    public enum RSP
    {
        Rock = 0,
        Scissors = 1,
        Paper = 2
    }
}
