using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unlock dialog from Resources "WatchAdToUnlockItem": the cash button sends cashMethod to the
/// target, a finished video sends videoMethod; either closes it, as does the close button.
/// </summary>
public class WatchAdToUnlockItem : RewardWatchAdButtonItem
{
    public Text text;
    public Text price;
    public Button cashButton;
    public Button videoButton;
    public Button closeButton;
    public GameObject target;
    public string cashMethod;
    public string videoMethod;

    public static WatchAdToUnlockItem AddInfo(GameObject target, string text, string price, string cashMethod, string videoMethod)
    {
        WatchAdToUnlockItem w = (Instantiate(Resources.Load("WatchAdToUnlockItem")) as GameObject).GetComponent<WatchAdToUnlockItem>();
        w.target = target;
        w.text.text = text;
        w.price.text = price;
        w.cashMethod = cashMethod;
        w.videoMethod = videoMethod;
        w.availableActionButton = b => ZallalinSDK.Instance().WatchRewardUnityVideoAd(b);
        w.finishWatchAdAction = () => InfoWindowsCtrl.Send(w.target, w.videoMethod, w.gameObject);
        w.cashButton.onClick.AddListener(() => InfoWindowsCtrl.Send(w.target, w.cashMethod, w.gameObject));
        w.videoButton.onClick.AddListener(w.OnClickWatchVideo);
        w.closeButton.onClick.AddListener(() => InfoWindowsCtrl.Send(w.target, string.Empty, w.gameObject));
        return w;
    }
}
