namespace eeGames.Widget
{
    /// <summary>The panels WidgetManager can push; each names its prefab Resources/Widgets/&lt;name&gt;.</summary>
    public enum WidgetName
    {
        ShopPanle, DailyPanel, SpinPrizeWheelPanel, SettingPanel, FirstPurchasePanel, OutletsPanel, RemoveAdTipPanel,
        FirstPurchaseTipPanel
    }
}
