using UnityEngine;

namespace eeGames.Widget
{
    /// <summary>A component made on first use on its own GameObject kept across scenes; made again once destroyed.</summary>
    public class wSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        static T _instance;

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<T>();
                }
                return _instance;
            }
        }
    }
}
