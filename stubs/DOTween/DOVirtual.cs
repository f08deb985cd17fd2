// Stand-in for DOTween (DG.Tweening): DOVirtual.DelayedCall.
namespace DG.Tweening
{
    public static class DOVirtual
    {
        public static Tween DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true)
        {
            return new Tweener(null, delay, null, null).SetUpdate(ignoreTimeScale).OnComplete(callback);
        }
    }
}
