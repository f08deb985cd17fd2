// Stand-in for WelbeVel (the maker's shared library): its Singleton<T>.
namespace WelbeVel.Common
{
    public class Singleton<T> where T : class, new()
    {
        static T instance;

        public static T GetInstance()
        {
            if (instance == null) instance = new T();
            return instance;
        }
    }
}
