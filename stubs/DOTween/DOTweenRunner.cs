// Stand-in for DOTween (DG.Tweening): the hidden object whose Update steps the live tweens.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class DOTweenRunner : MonoBehaviour
    {
        public List<Tween> tweens = new List<Tween>();

        void Update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (!tweens.Contains(t)) continue;
                if (t.Gone() || t.Step(t.unscaled ? Time.unscaledDeltaTime : Time.deltaTime)) tweens.Remove(t);
            }
        }
    }
}
