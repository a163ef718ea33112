// Stand-in for the Unity engine's pointer events (UnityEngine.EventSystems): the example sends a
// touch's press and release to every script that handles them.
namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
