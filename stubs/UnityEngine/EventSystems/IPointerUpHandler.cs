// Stand-in for Unity's IPointerUpHandler (the engine does not run here): the host calls OnPointerUp for a click.
namespace UnityEngine.EventSystems
{
    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
