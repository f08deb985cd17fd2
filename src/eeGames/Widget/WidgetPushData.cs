namespace eeGames.Widget
{
    /// <summary>A Push call kept as data (a button's setting); e is kept with no branch.</summary>
    [System.Serializable]
    public class WidgetPushData
    {
        public WidgetName id;
        public bool show, keepBelow, c, d, e;

        public WidgetPushData(WidgetName id, bool show, bool keepBelow, bool c, bool d, bool e)
        {
            this.id = id;
            this.show = show;
            this.keepBelow = keepBelow;
            this.c = c;
            this.d = d;
            this.e = e;
        }

        public void Push()
        {
            WidgetManager.Instance.Push(id, show, keepBelow, c, d);
        }
    }
}
