// Stand-in for Unity's Sprite (the engine does not run here): a .png under Resources, named by its path.
namespace UnityEngine
{
    public class Sprite : Object
    {
        public Texture texture { get; internal set; }
    }
}
