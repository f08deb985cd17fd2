// Stand-in for DOTween (DG.Tweening): tweens played one after another (Linear ease by default).
using System.Collections.Generic;

namespace DG.Tweening
{
    public class Sequence : Tween
    {
        List<Tween> tweens = new List<Tween>();
        List<float> starts = new List<float>();

        public Sequence() { ease = Ease.Linear; }

        public Sequence Append(Tween t)
        {
            DOTween.Remove(t);
            tweens.Add(t);
            starts.Add(duration);
            duration += t.duration;
            return this;
        }

        internal override bool Gone() { return tweens.Exists(t => t.Gone()); }

        protected override void Goto(float pos)
        {
            float p = duration > 0 ? Evaluate(ease, pos / duration) * duration : 0;
            // Tweens starting after p keep their state; DOTween rewinds them when playing
            // backward.
            for (int i = 0; i < tweens.Count && starts[i] <= p; i++)
                tweens[i].Run(System.Math.Min(p - starts[i], tweens[i].duration));
        }
    }
}
