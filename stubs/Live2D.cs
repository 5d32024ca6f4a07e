// Stand-in for the Live2D Cubism renderer (namespace Live2D.Cubism.Framework.Motion): nothing is
// drawn; each motion played goes to the engine stand-in's record.
using UnityEngine;

namespace Live2D.Cubism.Framework.Motion
{
    public class CubismMotionController : Component
    {
        public void PlayAnimation(AnimationClip clip, int layerIndex, int priority, bool isLoop, float speed) =>
            Engine.Record($"{gameObject.name}: motion {clip}");
    }
}
