// Stand-in for Unity's WaitForSeconds (the engine does not run here): a coroutine resumes after that scaled time.
namespace UnityEngine
{
    public sealed class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
