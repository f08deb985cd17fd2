/*
 * Keeps a static list of every UITween that has woken and scales all that share a name to one
 * (show) or zero (hide), each over its own duration. Destroyed entries are dropped before each
 * pass. The one-argument overloads run on scaled time, so a zero time scale stalls them; passing
 * ignoreTimeScale true uses unscaled time.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace eeGames.Widget
{
    /// <summary>
    /// Shows (scale one) and hides (scale zero) every live UITween of a name; the object stays active.
    /// </summary>
    public class UITween : MonoBehaviour
    {
        public string tweenName;
        public float duration = 0.3f;

        /// <summary>
        /// Being static, it outlives scenes; destroyed entries compare equal to null, which is how
        /// TweenAll prunes them.
        /// </summary>
        static List<UITween> live = new List<UITween>();

        void Awake()
        {
            live.Add(this);
        }

        public static void ShowTween(string name)
        {
            ShowTween(name, false);
        }

        public static void ShowTween(string name, bool ignoreTimeScale)
        {
            TweenAll(name, Vector3.one, ignoreTimeScale);
        }

        public static void HideTween(string name)
        {
            HideTween(name, false);
        }

        public static void HideTween(string name, bool ignoreTimeScale)
        {
            TweenAll(name, Vector3.zero, ignoreTimeScale);
        }

        static void TweenAll(string name, Vector3 scale, bool ignoreTimeScale)
        {
            live.RemoveAll(t => t == null);
            foreach (UITween t in live)
                if (t.tweenName == name)
                    t.transform.DOScale(scale, t.duration).SetUpdate(ignoreTimeScale);
        }

        /// <summary>Hidden at once.</summary>
        public void SetHide()
        {
            transform.localScale = Vector3.zero;
        }

        /// <summary>
        /// Acts on every UITween with this name, this one included, on scaled time.
        /// </summary>
        public void ShowAllThisName()
        {
            ShowTween(tweenName);
        }

        public void HideAllThisName()
        {
            HideTween(tweenName);
        }
    }
}
