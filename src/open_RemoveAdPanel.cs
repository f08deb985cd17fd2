/*
 * Opens RemoveAdPanel on click, and deactivates itself once the SDK reports no interstitial open.
 */
using UnityEngine;
using eeGames.Widget;

public class open_RemoveAdPanel : MonoBehaviour
{
    void Update()
    {
        if (!ZallalinSDK.Instance().isAdmobInterstitialOpen)
        {
            gameObject.SetActive(false);
        }
    }

    public void onClick()
    {
        UITween.ShowTween("RemoveAdPanel");
    }
}
