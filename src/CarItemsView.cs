using EnhancedUI.EnhancedScroller;

/// <summary>
/// A scroller cell for one garage item. Its item is the one of the ItemBuyButton beside it, so
/// the scroller's SetData and ItemListCtrl's LoadData give the same result.
/// </summary>
public class CarItemsView : EnhancedScrollerCellView
{
    public int number;
    public Garage garage;

    public GameDataEditor.GDEItemData _data
    {
        get { return GetComponent<ItemBuyButton>().data; }
    }

    public void SetData(GameDataEditor.GDEItemData item)
    {
        GetComponent<ItemBuyButton>().LoadData(item);
    }

    public override void RefreshCellView()
    {
        SetData(_data);
    }
}
