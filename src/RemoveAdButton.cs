/*
 * A button that opens the shop panel when the pointer is released, only while the interstitial
 * flag is on; otherwise it is greyed at start and does nothing. In scenes whose name contains
 * ingame it plays the Shopmove show tween. Elsewhere it hides that tween and posts
 * SetAllUnchoosed.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using eeGames.Widget;

public class RemoveAdButton : MonoBehaviour, IPointerUpHandler {

	// Use this for initialization
	void Start () {
        if (!ZallalinSDK.Instance().isAdmobInterstitialOpen)
        {
            // Greying is checked only once at start, so a later change of the flag does not update
            // the colour.
            GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if(ZallalinSDK.Instance().isAdmobInterstitialOpen)
        {
            if (Application.loadedLevelName.Contains("ingame"))
            {
                eeGames.Widget.WidgetManager.Instance.Push(eeGames.Widget.WidgetName.ShopPanle, true, false, false, false);
                UITween.ShowTween("Shopmove");

            }
            else
            {
                eeGames.Widget.WidgetManager.Instance.Push(eeGames.Widget.WidgetName.ShopPanle, true, false, false, false);

                UITween.HideTween("Shopmove");

                NotificationCenter.DefaultCenter.PostNotification(this, "SetAllUnchoosed");
            }
        }
    }
}
