using UnityEngine;
using DG.Tweening;

/// <summary>
/// A screen fade: the method is sent to target once the fade is over.
/// </summary>
public class FadeEffect
{
    public static void DoFade(float seconds, GameObject target, string method, float delay)
    {
        DOVirtual.DelayedCall(delay + seconds, () => target.SendMessage(method));
    }
}
