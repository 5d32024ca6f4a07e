// Stand-in for Unity's event system (namespace UnityEngine.EventSystems): the pointer handler
// interfaces that the buttons implement; the host calls them as the pointer would.
namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}
