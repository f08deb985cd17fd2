// Stand-in for Unity's Light (the engine does not run here): its colour, nothing lit.
namespace UnityEngine
{
    public class Light : Behaviour
    {
        public Color color = Color.white;
    }
}
