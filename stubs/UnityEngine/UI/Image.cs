// Stand-in for Unity UI's Image (the engine does not run here): its sprite, colour and fill, nothing drawn.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount = 1;

        public RectTransform rectTransform
        {
            get { return (RectTransform)transform; }
        }

        /// <summary>Sizes the image to its sprite's pixel size.</summary>
        public void SetNativeSize()
        {
            if (sprite != null)
            {
                rectTransform.sizeDelta = new Vector2(sprite.texture.width, sprite.texture.height);
            }
        }
    }
}
