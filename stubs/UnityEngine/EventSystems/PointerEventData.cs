// Stand-in for Unity's PointerEventData (the engine does not run here): the pointer event the host hands on.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }
}
