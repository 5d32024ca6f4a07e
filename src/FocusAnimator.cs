/*
 * Scales its object up when the pointer enters and back to 1 when it leaves. Both tweens use the
 * same duration and an overshooting iTween ease.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class FocusAnimator : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    /// <summary>
    /// Hover scale for x and y; z stays at 1.
    /// </summary>
    [SerializeField] private float extRate = 1.1f;
    [SerializeField] private float time = 0.2f;

    public void OnPointerEnter(PointerEventData eventData)
    {
        iTween.ScaleTo(this.gameObject, iTween.Hash(
            "scale", new Vector3(extRate, extRate, 1f),
            "time", time,
            "easeType", iTween.EaseType.easeOutBack
            ));
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        // A new tween starts on each enter and exit event.
        iTween.ScaleTo(this.gameObject, iTween.Hash(
            "scale", new Vector3(1f, 1f, 1f),
            "time", time,
            "easeType", iTween.EaseType.easeOutBack
            ));
    }
}
