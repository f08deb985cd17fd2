// Stand-in for Unity's RectTransform (the engine does not run here): every GameObject's transform is one.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
        public Vector2 offsetMax;
    }
}
