using UnityEngine;
using UnityEngine.UI;
using Leap;
using System.Linq;
using System;

/// <summary>
/// Turns the extended-finger count of the first tracked hand into rock, scissors or paper.
/// </summary>
public class HandRSP : MonoBehaviour
{
    private Controller controller;
    private Finger[] fingers;
    private bool[] isGripFingers;
    public RSP rsp;

    private void Default(AnimationClip animation)
    {

    }
    // Start is called before the first frame update
    void Start()
    {
        this.controller = new Controller();
        this.fingers = new Finger[5];
        this.isGripFingers = new bool[5];
    }

    // Update is called once per frame
    void Update()
    {
        var frame = this.controller.Frame(0);
        // When no hand is in view, rsp keeps its last value.
        if (frame.Hands.Count != 0)
        {
            var hands = frame.Hands;
            this.fingers = hands[0].Fingers.ToArray();
            this.isGripFingers = Array.ConvertAll(this.fingers, (i) =>
            {
                return i.IsExtended;
            });
            Debug.Log(this.isGripFingers[0] + "," + this.isGripFingers[1] + "," + this.isGripFingers[2] + "," + this.isGripFingers[3] + "," + this.isGripFingers[4]);

            // trueがいくつあるか数える
            var num = this.isGripFingers.Count(n => n);
            // 0 fingers is rock, 1 to 3 is scissors, and 4 or 5 is paper.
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
    /// <summary>
    /// Keep these integer values if anything stores or compares them as numbers.
    /// </summary>
    public enum RSP
    {
        Rock = 0,
        Scissors = 1,
        Paper = 2
    }
}
