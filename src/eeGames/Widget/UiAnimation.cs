using DG.Tweening;
using UnityEngine;

namespace eeGames.Widget
{
    /// <summary>A panel's entrance: it grows from nothing to full size on unscaled time.</summary>
    public class UiAnimation : MonoBehaviour
    {
        public float duration = 0.5f;

        public void StartPlay()
        {
            transform.localScale = Vector3.zero;
            transform.DOScale(Vector3.one, duration).SetUpdate(true);
        }
    }
}
