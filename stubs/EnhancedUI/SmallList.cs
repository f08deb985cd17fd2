// Stand-in for EnhancedUI (EnhancedScroller plug-in): its SmallList.
using System.Collections.Generic;

namespace EnhancedUI
{
    public class SmallList<T>
    {
        List<T> items = new List<T>();

        public int Count { get { return items.Count; } }
        public T this[int i] { get { return items[i]; } }
        public void Add(T item) { items.Add(item); }
        public void Clear() { items.Clear(); }
    }
}
