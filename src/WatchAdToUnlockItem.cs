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
        w.finishWatchAdAction = () => w.Send(w.videoMethod);
        w.cashButton.onClick.AddListener(() => w.Send(w.cashMethod));
        w.videoButton.onClick.AddListener(w.OnClickWatchVideo);
        w.closeButton.onClick.AddListener(() => w.Send(string.Empty));
        return w;
    }

    /// <summary>
    /// Sends method to target when not empty, then closes the dialog.
    /// </summary>
    public void Send(string method)
    {
        if (!string.IsNullOrEmpty(method))
        {
            target.SendMessage(method, null, SendMessageOptions.DontRequireReceiver);
        }
        Destroy(gameObject);
    }
}
