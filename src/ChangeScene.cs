using DG.Tweening;
using UnityEngine;

/// <summary>Loads a scene after a delay in real time.</summary>
public static class ChangeScene
{
    public static void StartChange(string scene, float seconds)
    {
        DOVirtual.DelayedCall(seconds, () => Application.LoadLevel(scene), true);
    }
}
