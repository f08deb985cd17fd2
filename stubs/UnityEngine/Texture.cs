// Stand-in for Unity's Texture (the engine does not run here): a .png under Resources, named by its path; only
// its size is read from the file's header, no pixels.
namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; internal set; }
        public int height { get; internal set; }
    }
}
