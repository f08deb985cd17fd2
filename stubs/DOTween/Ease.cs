// Stand-in for DOTween (DG.Tweening): the eases the game names.
namespace DG.Tweening
{
    public enum Ease { Linear, InOutSine, OutQuad, OutExpo }
}
