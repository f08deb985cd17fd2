// Stand-in for DOTween (DG.Tweening): a tween stepped each frame by the hidden DOTweenRunner.
using System;

namespace DG.Tweening
{
    public abstract class Tween
    {
        public UnityEngine.Object target;
        public float duration, elapsed;
        public Ease ease = Ease.OutQuad;
        public int loops = 1;
        public LoopType loopType;
        public bool unscaled, started;
        public TweenCallback onComplete;

        protected Tween() { DOTween.Add(this); }

        protected virtual void Begin() { }
        protected abstract void Goto(float pos);

        /// True when the target (if any) was destroyed.
        internal virtual bool Gone() { return (object)target != null && target == null; }

        internal void Run(float pos)
        {
            if (!started) { started = true; Begin(); }
            Goto(pos);
        }

        /// Advances by dt; true when finished (OnComplete called).
        internal bool Step(float dt)
        {
            elapsed += dt;
            bool done = loops >= 0 && elapsed >= duration * loops;
            int loop = done ? loops - 1 : (int)(elapsed / duration);
            float pos = done ? duration : elapsed - loop * duration;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) pos = duration - pos;
            Run(pos);
            if (done && onComplete != null) onComplete();
            return done;
        }

        internal static float Evaluate(Ease e, float t)
        {
            switch (e)
            {
                case Ease.Linear: return t;
                case Ease.InOutSine: return (1 - (float)Math.Cos(Math.PI * t)) / 2;
                case Ease.OutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
                // Every other ease is drawn as OutQuad, unlike DOTween, which computes each ease.
                default: return t * (2 - t);
            }
        }
    }
}
