/*
 * Tip widget that, itemAnimDelay seconds after Start, plays uiAnimation. Two seconds later it
 * launches every reward animation and hides the "Congratulation" tween, and once anims[0].animTime
 * has passed it pops the top widget. Every delayed call targets this object so that OnDestroy can
 * cancel them.
 */
using DG.Tweening;
using eeGames.Widget;
using UnityEngine;

public class RemoveAdTipW : Widget
{
    public GetRewardAnim[] anims;
    public UiAnimation uiAnimation;

    public float itemAnimDelay = 0.5f;

    protected override void Awake() {
    }

    void Start () {
        DOVirtual.DelayedCall(itemAnimDelay, () =>
        {
            PlayAnim();
        }).SetTarget(this);
    }

    void OnDestroy()
    {
        // A tip closed early must not pop another widget later.
        DOTween.Kill(this);
        DestroyWidget();
    }

    [ContextMenu("PlayAnim")]
    public void PlayAnim()
    {
        uiAnimation.StartPlay();
        DOVirtual.DelayedCall(2, () => {
            for (int i = 0; i < anims.Length; i++)
            {
                anims[i].PlayAnim();
                anims[i].gameObject.SetActive(false);
            }
            UITween.HideTween("Congratulation");
            // anims must hold at least one entry.
            DOVirtual.DelayedCall(anims[0].animTime, () => {
                WidgetManager.Instance.Pop(true);
            }).SetTarget(this);
        }).SetTarget(this);
    }
}
