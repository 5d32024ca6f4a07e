// Stand-in for the Leap Motion device and its SDK (namespace Leap): no sensor is read; the host
// (example/, tests/) sets the hand in view, and every Controller sees it.
using System.Collections.Generic;
using System.Linq;

namespace Leap
{
    public class Controller
    {
        /// <summary>The hand the device sees; null when none is in view.</summary>
        public static Hand InView;

        public Frame Frame(int history) => new Frame { Hands = InView == null ? new List<Hand>() : new List<Hand> { InView } };
    }

    public class Frame
    {
        public List<Hand> Hands;
    }

    public class Hand
    {
        public List<Finger> Fingers;

        /// <summary>A hand whose first <paramref name="extended"/> of its five fingers are extended.</summary>
        public Hand(int extended) =>
            Fingers = Enumerable.Range(0, 5).Select(i => new Finger { IsExtended = i < extended }).ToList();
    }

    public class Finger
    {
        public bool IsExtended;
    }
}
