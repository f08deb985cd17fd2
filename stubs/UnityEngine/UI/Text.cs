// Stand-in for Unity UI's Text (the engine does not run here): its string, nothing drawn.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color = Color.white;
    }
}
