using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The daily bonus. Today's day advances by one on each calendar day whose reward was taken;
/// today's reward is taken once a day, the ads reward once a day after the video.
/// </summary>
public class DailyBonusControl : MonoBehaviour
{
    public static event Action OnGetReward;
    public OneDayItem[] days;
    public Button getButton;
    public RewardWatchAdButtonItem adsButton;
    public int today;

    static string Today()
    {
        return DateTime.Now.ToString("yyyy-MM-dd");
    }

    public static bool HasGotAdsReward()
    {
        return PlayerPrefs.GetString("DailyAdsDate") == Today();
    }

    static bool HasGotReward()
    {
        return PlayerPrefs.GetString("DailyDate") == Today();
    }

    void Awake()
    {
        // DailyCount counts the days taken; once today's is taken, today is the last of them.
        int count = PlayerPrefs.GetInt("DailyCount");
        today = (HasGotReward() ? count - 1 : count) % days.Length;
        for (int i = 0; i < today; i++)
        {
            days[i].SetToHasGet();
        }
        days[today].SetTodayChoosed();
        getButton.onClick.AddListener(GetTodayReward);
        adsButton.GetComponent<Button>().onClick.AddListener(adsButton.OnClickWatchVideo);
        adsButton.availableActionButton = b => ZallalinSDK.Instance().WatchRewardUnityVideoAd(b);
        adsButton.finishWatchAdAction = GetAdsReward;
    }

    public void GetTodayReward()
    {
        if (HasGotReward())
        {
            return;
        }
        days[today].GetNomalReward(() =>
        {
            days[today].InvokeRewardEvent(true, false);
            PlayerPrefs.SetString("DailyDate", Today());
            PlayerPrefs.SetInt("DailyCount", PlayerPrefs.GetInt("DailyCount") + 1);
            OnGetReward?.Invoke();
        });
    }

    public void GetAdsReward()
    {
        if (HasGotAdsReward())
        {
            return;
        }
        days[today].GetADsReward(() =>
        {
            days[today].InvokeRewardEvent(false, true);
            PlayerPrefs.SetString("DailyAdsDate", Today());
            OnGetReward?.Invoke();
        });
    }
}
