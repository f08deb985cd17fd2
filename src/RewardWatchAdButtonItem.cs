/*
 * Watch-ad button that mirrors whether ZallalinSDK has a reward video ready. Update polls the SDK
 * every frame and calls SetAdState only when the answer changes, which swaps the available and
 * unavailable texts and sprite. A click runs the callbacks matching the last polled state.
 * OnUnityVideoAdCompleted, an override of ZallalinComponent, runs the finish callbacks. Each event
 * has a plain Action and one that receives this button, and unset ones are skipped.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class RewardWatchAdButtonItem : ZallalinComponent
{
    // unity ad state
    public bool adStateFlag = false;

    public Text adStateAvailableText;
    public Text adStateNoAvailableText;
    public Image adStateImage;
    public Sprite availableSprite;
    public Sprite noAvailableSprite;

    //响应事件
    public Action availableAction;
    public Action noAvailableAction;
    public Action finishWatchAdAction;

    public Action<RewardWatchAdButtonItem> availableActionButton;
    public Action<RewardWatchAdButtonItem> noAvailableActionButton;
    public Action<RewardWatchAdButtonItem> finishWatchAdActionButton;

    public bool preAdStateFalg = true;

    // 是否在没有广告的时候显示提示
    public bool showNoVailableAdDialog = true;

    // 是否在广告平台中取得
    // 广告平台的图片大，需要调整
    public bool SetNativeSize = true;


    void Awake()
    {
        // Draws whatever adStateFlag holds before any poll (false unless set in the inspector), so
        // the button starts in its unavailable look until the first poll reports a ready video.
        SetAdState();
    }

    // Update is called once per frame
    void Update()
    {
        adStateFlag = ZallalinSDK.Instance().IsRewardUnityVideoAdReady();
        if (preAdStateFalg != adStateFlag)
        {
            SetAdState();
        }
    }

    [ContextMenu("SetAdState")]
    public void SetAdState()
    {
        if (adStateNoAvailableText != null)
        {
            adStateNoAvailableText.gameObject.SetActive(!adStateFlag);
        }

        if (adStateAvailableText != null)
        {
            adStateAvailableText.gameObject.SetActive(adStateFlag);
        }
        
        if (adStateImage != null)
        {
            if (adStateFlag)
            {
                adStateImage.sprite = availableSprite;
            }
            else
            {
                adStateImage.sprite = noAvailableSprite;
            }

            // Resizes the image to match whichever sprite was just assigned.
            if (SetNativeSize)
            {
                adStateImage.SetNativeSize();
            }
        }
        // Recording the drawn state is what lets Update skip redraws until the SDK's answer flips.
        preAdStateFalg = adStateFlag;
    }

    public void OnClickWatchVideo()
    {
        if (adStateFlag)
        {
            if (availableAction != null)
            {
                availableAction();
            }

            if (availableActionButton != null)
            {
                availableActionButton(this);
            }
        }
        else
        {
            if (noAvailableAction != null)
            {
                noAvailableAction();
            }

            if (noAvailableActionButton != null)
            {
                noAvailableActionButton(this);
            }

            // With no video ready, the connection prompt appears after the callbacks unless
            // showNoVailableAdDialog is off.
            if (showNoVailableAdDialog)
            {
                OnClickNoAvailableVideo();
            }
        }
    }

    public void OnClickNoAvailableVideo()
    {
        InfoWindowsCtrl.AddInfo(gameObject, "Please check your internet connection", string.Empty, true, string.Empty);
    }

    public override void OnUnityVideoAdCompleted()
    {
        if (finishWatchAdAction != null)
        {
            finishWatchAdAction();
        }

        if (finishWatchAdActionButton != null)
        {
            finishWatchAdActionButton(this);
        }
    }
}
