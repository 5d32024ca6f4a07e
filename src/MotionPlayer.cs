using UnityEngine;
using Live2D.Cubism.Framework.Motion;

/// <summary>
/// Plays Live2D motion clips through the CubismMotionController on the same object.
/// </summary>
public class MotionPlayer : MonoBehaviour
{
    CubismMotionController _motionController;
    // Start is called before the first frame update
    void Start()
    {
        _motionController = GetComponent<CubismMotionController>();
    }

    /// <summary>
    /// モーションの再生
    /// </summary>
    /// <param name="animation">再生するモーション</param>
    public void PlayMotion(AnimationClip animation)
    {
        // Skips quietly when no motion controller was found or no clip was passed.
        if(_motionController == null || animation == null)
        {
            return;
        }

        // アニメーションを未使用モーションスロットに設定
        _motionController.PlayAnimation(animation, 0, 2, false, 1.0f);
    }
}
