using eeGames.Widget;
using UnityEngine.EventSystems;

/// <summary>
/// The first-purchase pack's buy button. A paid bill pushes the tip, which pays the reward itself.
/// </summary>
public class FirstPurchaseButton : ZallalinComponent, IPointerUpHandler {
    public string key = "FirstPurchase";

    public void OnPointerUp(PointerEventData eventData) {
        // The first-purchase flow starts here, so the singleton is made before the tip pays.
        FirstPurchaseSingleton singleton = FirstPurchaseSingleton.instance;
        ZallalinSDK.Instance().BillItem(this, key);
    }

    public override void BuySucceeded() {
        WidgetManager.Instance.Push(WidgetName.FirstPurchaseTipPanel, true, true, false, false);
    }
}
