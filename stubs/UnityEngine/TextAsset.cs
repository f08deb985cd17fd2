// Stand-in for Unity's TextAsset (the engine does not run here): a .json or .txt file under Resources.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }
}
