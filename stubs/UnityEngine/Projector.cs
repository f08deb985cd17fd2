// Stand-in for Unity's Projector (the engine does not run here): on or off, nothing projected.
namespace UnityEngine
{
    public class Projector : Behaviour
    {
    }
}
