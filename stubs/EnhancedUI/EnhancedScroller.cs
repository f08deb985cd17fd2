// Stand-in for EnhancedUI (EnhancedScroller plug-in): one cell view per data index under itself, no recycling.
using System.Collections.Generic;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScroller : MonoBehaviour
    {
        public IEnhancedScrollerDelegate Delegate;
        public int dataNumberMuti = 1;
        /// The data index of the last JumpToDataIndex (-1: none).
        public int jumpedDataIndex = -1;
        List<EnhancedScrollerCellView> cells = new List<EnhancedScrollerCellView>();

        public void ReloadData()
        {
            foreach (EnhancedScrollerCellView c in cells) if (c != null) Destroy(c.gameObject);
            cells.Clear();
            int n = Delegate.GetNumberOfCells(this);
            for (int i = 0; i < n; i++)
            {
                EnhancedScrollerCellView c = Delegate.GetCellView(this, i, i);
                c.cellIndex = i;
                c.dataIndex = i;
                c.active = true;
                c.gameObject.SetActive(true);
                cells.Add(c);
            }
        }

        /// <summary>
        /// Only stores the index; EnhancedScroller scrolls to it.
        /// </summary>
        public void JumpToDataIndex(int dataIndex) { jumpedDataIndex = dataIndex; }

        public void RefreshActiveCellViews()
        {
            foreach (EnhancedScrollerCellView c in cells) if (c != null) c.RefreshCellView();
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            // Always a new instance; EnhancedScroller reuses a recycled view of the prefab when it
            // has one.
            EnhancedScrollerCellView c = (EnhancedScrollerCellView)Instantiate(cellPrefab);
            c.transform.SetParent(transform);
            return c;
        }
    }
}
