using UnityEngine;
using System;

namespace EnhancedUI.EnhancedScroller
{
    /// <summary>
    /// This is a basic cell view class. It includes two variables which will be set by the
    /// scroller to uniquely identify the cell, along with three non-serialized variables
    /// that are used by the scroller.
    /// </summary>
    public class EnhancedScrollerCellView : MonoBehaviour
    {
        public string cellIdentifier;
        public Int32 cellIndex;

        /// <summary>
        /// NonSerialized keeps these runtime values out of the saved prefab and scene data, so they
        /// start at their defaults when a cell is created.
        /// </summary>
        [NonSerialized]
        public Int32 dataIndex;
        [NonSerialized]
        public Boolean active;
        [NonSerialized]
        public EnhancedScroller parentEnhancedScroller;

        /// <summary>
        /// This virtual method is a script override point that can be overridden
        /// in a subclass to implement cell refreshing. This base implementation
        /// does nothing.
        /// </summary>
        public virtual void RefreshCellView()
        {
        }
    }
}
