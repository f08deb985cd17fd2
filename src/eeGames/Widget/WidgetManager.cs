using System.Collections.Generic;
using UnityEngine;

namespace eeGames.Widget
{
    /// <summary>
    /// The stack of shown panels. A pushed widget goes on top (loaded from Resources/Widgets/&lt;id&gt; when not
    /// loaded yet) and, unless keepBelow, hides the one below; a pop hides the top and shows the one below.
    /// </summary>
    public class WidgetManager : wSingleton<WidgetManager>
    {
        public Dictionary<WidgetName, Widget> widgets = new Dictionary<WidgetName, Widget>();
        public List<Widget> stack = new List<Widget>();

        /// <summary>Widgets on the stack; destroyed ones are dropped first.</summary>
        public int nowStackSize
        {
            get
            {
                stack.RemoveAll(w => w == null);
                return stack.Count;
            }
        }

        /// <summary>c and d are never passed true; they have no branch.</summary>
        public void Push(WidgetName id, bool show, bool keepBelow, bool c, bool d)
        {
            Widget widget = GetWidget(id);
            if (widget == null)
            {
                GameObject go = (GameObject)Instantiate(Resources.Load("Widgets/" + id));
                widget = go.GetComponent<Widget>();
                widgets[id] = widget;
            }
            Widget top = GetTopWidget();
            if (top != null && top != widget && !keepBelow)
                Hide(top);
            stack.Remove(widget);
            stack.Add(widget);
            widget.gameObject.SetActive(show);
            widget.OnShow.Invoke();
        }

        public void Pop()
        {
            Pop(false);
        }

        public void Pop(bool destroy)
        {
            Widget top = GetTopWidget();
            if (top == null)
                return;
            stack.Remove(top);
            Hide(top);
            if (destroy)
            {
                top.DestroyWidget();
                Destroy(top.gameObject);
            }
            if (nowStackSize > 0)
                Show(GetTopWidget());
        }

        public bool CheckTopWidget(WidgetName id)
        {
            Widget top = GetTopWidget();
            return top != null && top.Id == id;
        }

        public Widget GetTopWidget()
        {
            return nowStackSize > 0 ? stack[stack.Count - 1] : null;
        }

        /// <summary>The loaded widget for id, or null.</summary>
        public Widget GetWidget(WidgetName id)
        {
            Widget widget;
            widgets.TryGetValue(id, out widget);
            return widget;
        }

        /// <summary>Takes id off the stack without hiding it again (it was hidden already); the one below shows.</summary>
        public void SetPopOver(WidgetName id)
        {
            Widget top = GetTopWidget();
            stack.RemoveAll(w => w.Id == id);
            if (nowStackSize > 0 && GetTopWidget() != top)
                Show(GetTopWidget());
        }

        void Show(Widget widget)
        {
            widget.gameObject.SetActive(true);
            widget.OnShow.Invoke();
        }

        void Hide(Widget widget)
        {
            widget.gameObject.SetActive(false);
            widget.OnHide.Invoke();
        }
    }
}
