// Stand-in for Unity's KeyCode (the engine does not run here): the keys the game reads.
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27,
        C = 99,
        V = 118
    }
}
