// Stand-in for DOTween (DG.Tweening): the callback type of OnComplete and DelayedCall.
namespace DG.Tweening
{
    public delegate void TweenCallback();
}
