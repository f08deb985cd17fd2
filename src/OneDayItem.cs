/*
 * Base component for one day's entry in a daily reward list. Most members are empty virtual hooks
 * for subclasses. The two reward methods here only run the optional callback, and
 * InvokeRewardEvent fires the UnityEvents set in the inspector.
 */
using UnityEngine;
using System;
using UnityEngine.Events;

public class OneDayItem : MonoBehaviour
{
    [Header("一般奖励内容")]
    public UnityEvent todayReward;
    [Header("看广告额外奖励内容")]
    public UnityEvent watchADsReward;
    public virtual void Int()
    {

    }

    public virtual void GetNomalReward( Action callBack=null)
    {
        if (callBack!=null)
        {
            callBack();
            callBack = null;
        }
    }

    public virtual void GetADsReward(Action callBack=null)
    {
        if (callBack!=null)
        {
            callBack();
            callBack = null;
        }
    }

    public virtual void SetGetNomalReward(bool isNomal=true)
    {
    }

    public virtual void SetWatchAds()
    {
    }
    public virtual void SetToHasGet()
    {
    }

    public virtual void SetTodayChoosed()
    {
    }

    /// <summary>
    /// The normal and ad rewards are independent flags, so a single call can fire both, normal
    /// first; with both false nothing happens.
    /// </summary>
    public virtual void InvokeRewardEvent(bool nomalReward = true,bool watchAdsReward = false)
    {
        if (nomalReward)
        {
            if (todayReward != null)
            {
                todayReward.Invoke();
            }
        }
        if (watchAdsReward)
        {
            if (watchADsReward != null)
            {
                watchADsReward.Invoke();
            }
        }
    }
}
