using UnityEngine;
using UnityEngine.Events;

namespace eeGames.Widget
{
    /// <summary>A panel that WidgetManager pushes and pops by its Id.</summary>
    public class Widget : MonoBehaviour
    {
        public WidgetName Id;
        public UnityEvent OnShow = new UnityEvent();
        public UnityEvent OnHide = new UnityEvent();

        /// <summary>Tells the manager of a widget the scene holds; panels that override it empty are loaded by Push.</summary>
        protected virtual void Awake()
        {
            WidgetManager.Instance.widgets[Id] = this;
        }

        /// <summary>The manager forgets this widget, off the stack too.</summary>
        public void DestroyWidget()
        {
            WidgetManager manager = WidgetManager.Instance;
            if (manager.GetWidget(Id) == this)
                manager.widgets.Remove(Id);
            manager.stack.Remove(this);
        }
    }
}
