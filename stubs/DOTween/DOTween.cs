// Stand-in for DOTween (DG.Tweening): Sequence(), Kill(target), and the hidden runner that steps live tweens.
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static DOTweenRunner runner;

        public static Sequence Sequence() { return new Sequence(); }

        internal static void Add(Tween t)
        {
            if (runner == null)
            {
                GameObject go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<DOTweenRunner>();
            }
            runner.tweens.Add(t);
        }

        /// Stops every tween whose target is target.
        public static void Kill(object target) { if (runner != null) runner.tweens.RemoveAll(t => (object)t.target == target); }

        internal static void Remove(Tween t) { if (runner != null) runner.tweens.Remove(t); }
    }
}
