/*
 * Runs a timed reward tip: itemAnimDelay after Start it plays uiAnimation, infoShowDuration later
 * it hides the items tween, and itemAnimDuration after that it pops the widget stack; with the
 * defaults that is 0.5 + 4 + 2 = 6.5 seconds after Start.
 */
using DG.Tweening;
using eeGames.Widget;
using UnityEngine;
using UnityEngine.UI;

public class ItemsTipW : Widget
{
	public Image[] icons;
    public float infoShowDuration = 4f;

    public UiAnimation uiAnimation;
    public float itemAnimDelay = 0.5f;
    public float itemAnimDuration = 2f;
    public Text priceText;
	public string hideItemTweenName = "Congratulation";

	protected override void Awake()
	{
	}

	protected virtual  void Start()
	{
		// Each delay passes true for ignoreTimeScale, so the tip runs on real time even at
		// timeScale 0, and SetTarget(this) lets OnDestroy kill the pending calls.
		DOVirtual.DelayedCall(itemAnimDelay,PlayAnim,true).SetTarget(this);
	}

	private void OnDestroy()
	{
		// A tip closed or destroyed early must not pop another widget later.
		DOTween.Kill(this);
		DestroyWidget();
	}

	public void SetIcons(params Sprite[] targetIcons){
		// Loops over targetIcons, so it needs no more sprites than icons holds; icons beyond the
		// passed count keep their sprites.
		for(int i=0;i<targetIcons.Length;++i){
			icons[i].sprite = targetIcons[i];
			icons[i].SetNativeSize();
		}
	}

	public void SetText(Text text){
        priceText.text = text.text;
    }

    [ContextMenu("PlayAnim")]
	public void PlayAnim()
	{
		if(uiAnimation!=null){
			uiAnimation.StartPlay();
		}
        DOVirtual.DelayedCall(infoShowDuration,() => {  
            PlayItemAnim();
        },true).SetTarget(this);
	}

	protected virtual void PlayItemAnim(){
		if(!string.IsNullOrEmpty(hideItemTweenName)){
		    UITween.HideTween(hideItemTweenName);
		}
        DOVirtual.DelayedCall(itemAnimDuration,() => {
            PlayItemAnimFinish();
        },true).SetTarget(this);
	}

    protected virtual void PlayItemAnimFinish(){
        CloseTip();
    }

    public void CloseTip(){
        wSingleton<WidgetManager>.Instance.Pop(true);
    }
}
