// Stand-in for Unity's CanvasGroup (the engine does not run here): the group's alpha.
namespace UnityEngine
{
    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
    }
}
