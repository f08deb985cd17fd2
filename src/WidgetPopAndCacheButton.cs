using System.Collections.Generic;
using eeGames.Widget;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Its click pops every widget on the stack and remembers their ids; MainBackButton pushes them back.
/// </summary>
public class WidgetPopAndCacheButton : MonoBehaviour
{
    public Button button;

    static List<WidgetName> cacheWidgets = new List<WidgetName>();

    void Start()
    {
        button.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        WidgetManager manager = WidgetManager.Instance;
        while (manager.nowStackSize > 0)
        {
            cacheWidgets.Insert(0, manager.GetTopWidget().Id);
            manager.Pop();
        }
    }

    public static bool CheckPushCacheWidgets()
    {
        return cacheWidgets.Count > 0;
    }

    /// <summary>Pushes the remembered widgets back, bottom first, and forgets them.</summary>
    public static void PushCacheWidgets()
    {
        foreach (WidgetName id in cacheWidgets)
            WidgetManager.Instance.Push(id, true, false, false, false);
        cacheWidgets.Clear();
    }
}
