// Stand-in for DOTween (DG.Tweening): the DO... shortcuts the game uses.
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>
        /// Takes no snapping argument; DOTween's DOMoveY and DOMove both have one.
        /// </summary>
        public static Tweener DOMoveY(this Transform t, float y, float duration)
        {
            float from = 0;
            return new Tweener(t, duration, () => from = t.position.y,
                k => { Vector3 p = t.position; p.y = from + (y - from) * k; t.position = p; });
        }

        public static Tweener DOMove(this Transform t, Vector3 to, float duration)
        {
            Vector3 from = Vector3.zero;
            return new Tweener(t, duration, () => from = t.position, k => t.position = from + (to - from) * k);
        }

        public static Tweener DOScale(this Transform t, Vector3 to, float duration)
        {
            Vector3 from = Vector3.zero;
            return new Tweener(t, duration, () => from = t.localScale, k => t.localScale = from + (to - from) * k);
        }

        public static Tweener DOFade(this CanvasGroup g, float to, float duration)
        {
            float from = 0;
            return new Tweener(g, duration, () => from = g.alpha, k => g.alpha = from + (to - from) * k);
        }

        public static Tweener DOColor(this Light l, Color to, float duration)
        {
            Color from = to;
            return new Tweener(l, duration, () => from = l.color, k => l.color = from + (to - from) * k);
        }

        public static Tweener DOColor(this Material m, Color to, float duration)
        {
            Color from = to;
            return new Tweener(m, duration, () => from = m.color, k => m.color = from + (to - from) * k);
        }
    }
}
