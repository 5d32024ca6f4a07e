// Stand-in for Unity's UI package (namespace UnityEngine.UI): the Slider that the gauges use,
// drawing nothing; each change of its value goes to the engine stand-in's record.
using System;

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float minValue = 0f;
        public float maxValue = 1f;
        float current;

        /// <summary>Kept between minValue and maxValue.</summary>
        public float value
        {
            get => current;
            set
            {
                var clamped = Math.Clamp(value, minValue, maxValue);
                if (clamped == current) return;
                current = clamped;
                Engine.Record($"{gameObject.name}: value {current}");
            }
        }
    }
}
