// Stand-in for DOTween (DG.Tweening): a tween of one value, read at start and set each frame.
using System;

namespace DG.Tweening
{
    public class Tweener : Tween
    {
        Action begin;
        Action<float> set;

        public Tweener(UnityEngine.Object target, float duration, Action begin, Action<float> set)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            this.set = set;
        }

        protected override void Begin() { if (begin != null) begin(); }

        protected override void Goto(float pos)
        {
            if (set != null) set(duration > 0 ? Evaluate(ease, pos / duration) : 1);
        }
    }
}
