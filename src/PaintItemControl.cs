/*
 * Feeds the current car's paint list to an EnhancedScroller. The list is copied dataNumberMuti
 * times in a row into _data, and each cell maps its data index back to a position in the single
 * list with a modulo. Start must assign the delegate before LoadData, because ReloadData asks this
 * object for cell counts and views.
 */
using System;
using UnityEngine;
using EnhancedUI;
using EnhancedUI.EnhancedScroller;

public class PaintItemControl : MonoBehaviour, IEnhancedScrollerDelegate
{
    public EnhancedScroller scroller;
    public EnhancedScrollerCellView cellViewPrefab;
    public Garage garage;

    private SmallList<GameDataEditor.GDEItemData> _data;
    public float CellViewSize = 113f;

    void Start()
    {
        scroller.Delegate = this;
        LoadData();
    }

    private void LoadData()
    {
        _data = new SmallList<GameDataEditor.GDEItemData>();

        for (int i = 0; i < scroller.dataNumberMuti; i++)
        {
            for (var j = 0; j < garage.cars[garage.nowCar].paint_list.Count; j++)
            {
                _data.Add(garage.cars[garage.nowCar].paint_list[j]);
            }
        }

        scroller.ReloadData();
    }

    public void JumpTo(int item_i)
    {
        // Aims at the second copy of the list, two cells before the item. Example: 6 paints and
        // dataNumberMuti 3 give 18 entries, so item 4 jumps to 4 - 2 + 6 = 8.
        if (_data != null) scroller.JumpToDataIndex(item_i - 2 + _data.Count / scroller.dataNumberMuti);
    }

    /// <summary>
    /// Rebuilds _data from whichever car garage.nowCar now points at. Pass reloadData when the item
    /// count may change, since otherwise only the active cell views are refreshed.
    /// </summary>
    public void FreshView(bool reloadData = false)
    {
        if (_data != null)
        {
            _data.Clear();
            for (int i = 0; i < scroller.dataNumberMuti; i++)
            {
                for (var j = 0; j < garage.cars[garage.nowCar].paint_list.Count; j++)
                {
                    _data.Add(garage.cars[garage.nowCar].paint_list[j]);
                }
            }
        }

        if (reloadData) scroller.ReloadData();


        scroller.RefreshActiveCellViews();
    }

    #region TableView handlers

    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        return _data.Count;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return CellViewSize;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        var cellView = scroller.GetCellView(cellViewPrefab) as CarItemsView;

        // Example: with 6 paints, dataIndex 13 gets number 13 % 6 = 1, the second paint.
        cellView.name = "Cell_" + dataIndex + "_" + (dataIndex % (_data.Count / scroller.dataNumberMuti));

        cellView.number = (dataIndex % (_data.Count / scroller.dataNumberMuti));
        cellView.parentEnhancedScroller = scroller;
        cellView.garage = garage;
        cellView.SetData(_data[dataIndex]);

        return cellView;
    }

    #endregion
}
