/*
 * Top bar of dialog buttons, each of which toggles a widget on the WidgetManager stack: clicking
 * an unchosen button pushes its widget and marks only that button chosen, and clicking the chosen
 * one pops the top. About 0.6 seconds later a check clears the choice if the top widget's object
 * has gone inactive. It also drives the daily button's light and exposes itself through a static
 * instance.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using eeGames.Widget;

public class TopBarW : Widget
{
	/// <summary>
	/// Set in Awake; WidgetConflictTopBar checks whether it is non-null to tell if a top bar
	/// exists.
	/// </summary>
	public static TopBarW instance;

    public ThreeStateButton dailyButton;
    public ThreeStateButton dailySpinButton;

    public ThreeStateButton outletsButton;

    public ThreeStateButton firstPuechaseButton;

    public ThreeStateButton settingButton;

    public Button cashButton;

    protected override void Awake()
    {
        AddListener(dailyButton,OnDailyClick);
        AddListener(dailySpinButton,OnDailySpinClick);
        AddListener(outletsButton,OnOutlestClick);
        AddListener(firstPuechaseButton,OnFirstPuechaseClick);
        AddListener(settingButton,OnSettingClick);
        AddListener(cashButton,OnCashClick);
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        SetAllUnchoosed();
        // Registers for notifications of the same names; MainBackButton posts SetAllUnchoosed
        // after each accepted back click.
        NotificationCenter.DefaultCenter.AddObserver(this, "SetAllUnchoosed");
        NotificationCenter.DefaultCenter.AddObserver(this, "FreshRedPointSymbol");
        // The daily reward event refreshes the light through the same delayed path as the
        // notification.
        DailyBonusControl.OnGetReward += FreshRedPointSymbol;
        FreshDailyLightState();
    }

	public void FreshDailyLightState(){
        // The daily button stays lit while DailyBonusControl reports that the ads reward has not
        // been taken.
        ThreeStateButton.SetLight(dailyButton,!DailyBonusControl.HasGotAdsReward());
    }

	public void FreshRedPointSymbol(){
		// Waits 3 real-time seconds before reading the reward state again.
		DOVirtual.DelayedCall (3f, () => {
			FreshDailyLightState();
		}, true);
	}


    public void OnBack()
	{
        SetAllUnchoosed();
        // Pops whatever widget is on top, and leaves an empty stack alone.
        if(wSingleton<WidgetManager>.Instance.nowStackSize >= 1)
        {
           wSingleton<WidgetManager>.Instance.Pop(true);
        }
	}
    void OnDestroy(){
        // Must mirror the calls in Awake and Start with the same handlers, or the buttons and the
        // daily event keep handlers after destroy.
        RemoveListener(dailyButton,OnDailyClick);
        RemoveListener(dailySpinButton,OnDailySpinClick);
        RemoveListener(outletsButton,OnOutlestClick);
        RemoveListener(firstPuechaseButton,OnFirstPuechaseClick);
        RemoveListener(settingButton,OnSettingClick);
        RemoveListener(cashButton,OnCashClick);
        DailyBonusControl.OnGetReward -= FreshRedPointSymbol;
        
        DestroyWidget();
    }
    /// <summary>
    /// Cash opens the shop without marking any three-state button chosen; it only clears them.
    /// </summary>
    void OnShopClick()
    {
        SetAllUnchoosed();
        wSingleton<WidgetManager>.Instance.Push(WidgetName.ShopPanle, true, false, false, false);
    }
    public void OnCashClick()
    {
        OnShopClick();
    }
    public void OnDailyClick()
    {
        WidgetDialogButtonClick(dailyButton,WidgetName.DailyPanel);
    }
    public void OnDailySpinClick()
    {
        WidgetDialogButtonClick(dailySpinButton,WidgetName.SpinPrizeWheelPanel);
    }
    public void OnSettingClick()
    {
        WidgetDialogButtonClick(settingButton,WidgetName.SettingPanel,"SettingButton");
    }
    public void OnFirstPuechaseClick()
    {
        WidgetDialogButtonClick(firstPuechaseButton,WidgetName.FirstPurchasePanel);
    }
    public void OnOutlestClick()
    {
        WidgetDialogButtonClick(outletsButton,WidgetName.OutletsPanel);
    }
	/// <summary>Widgets the dialog button click.
	///根据widget的状态设置按钮的状态
	/// </summary>
    public void WidgetDialogButtonClick(ThreeStateButton dialogButton,WidgetName id,string tweenName = "")
    {
        if (dialogButton == null)
            return;
        if (!dialogButton.choosed)
        {
            wSingleton<WidgetManager>.Instance.Push(id, true, false, false, false);
            // Clearing runs before SetChoosed, so the clicked button ends up the only one of the
            // five that is chosen.
            SetAllUnchoosed();
            dialogButton.SetChoosed();
            if(!string.IsNullOrEmpty(tweenName))
            {
                // Only the settings button passes a tween name.
                UITween.ShowTween(tweenName);
            }

        }
        else
        {
            // A second click on the chosen button pops the top widget, not the widget with this
            // id.
            OnBack();
            if(!string.IsNullOrEmpty(tweenName))
            {
                UITween.HideTween(tweenName);
            }
        }

        // Invoke finds the method by its name string, so renaming ChechTweenOverButtonState breaks
        // this call.
        Invoke("ChechTweenOverButtonState",0.6f);
    }

	/// <summary>Sets all items unchoosed.
	///设置全部button为未选中状态
	/// </summary>
    public void SetAllUnchoosed()
    {
        ThreeStateButton.SetChoosed(false,dailyButton,dailySpinButton,settingButton,firstPuechaseButton,outletsButton);
    }

	public void ChechTweenOverButtonState(){			
		// A top widget that is still on the stack but whose object is inactive gets marked popped
		// over by its Id, and the buttons are cleared.
		if(wSingleton<WidgetManager>.Instance.nowStackSize >=1&&!wSingleton<WidgetManager>.Instance.GetTopWidget().gameObject.activeSelf){
			wSingleton<WidgetManager>.Instance.SetPopOver(wSingleton<WidgetManager>.Instance.GetTopWidget().Id);
            SetAllUnchoosed();
		}
	}

    /// <summary>
    /// The three-state overloads forward to their inner _button; every overload skips null items,
    /// so unassigned fields are allowed.
    /// </summary>
    public static void AddListener(ThreeStateButton item,UnityEngine.Events.UnityAction action)
    {
        if(item !=null)
        {
            AddListener(item._button,action);
        }
    }
    public static void AddListener(Button item,UnityEngine.Events.UnityAction action)
    {
        if(item !=null)
        {
            item.onClick.AddListener(action);
        }
    }
    public static void RemoveListener(ThreeStateButton item,UnityEngine.Events.UnityAction action)
    {
        if(item !=null)
        {
            RemoveListener(item._button,action);
        }
    }
    public static void RemoveListener(Button item,UnityEngine.Events.UnityAction action)
    {
        if(item !=null)
        {
            item.onClick.RemoveListener(action);
        }
    }
}
