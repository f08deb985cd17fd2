/*
 * Ignores clicks that come within clickMinInterval seconds of the last accepted one, then goes
 * back one step by the first case that applies: restore cached widgets, pop the widget stack, hide
 * the level and scene panel, or load backSceneName.
 */
using UnityEngine;
using eeGames.Widget;
using UnityEngine.UI;

public class MainBackButton : MonoBehaviour
{
    public Button backButton;    
    public string backSceneName = "Cover";
    public float clickMinInterval =1f;
    public float lastClickTime = -1;

    void Start()
    {
        backButton.onClick.AddListener(OnBackClick);
    }
    void Reset()
    {
        backButton = GetComponent<Button>();
    }

    void OnDestroy()
    {
        backButton.onClick.RemoveListener(OnBackClick);

        
    }

    public void OnBackClick()
    {
        // With lastClickTime at -1, a first click at realtime t gives t+1, which is never below
        // the default 1 second, so it passes; rejected clicks leave the window where it was.
        if(Time.realtimeSinceStartup - lastClickTime <clickMinInterval)
        {               
            Debug.LogError("Ignore Double Click");
            return;
        }
        else
        {
            lastClickTime = Time.realtimeSinceStartup;
        }
        
        if(WidgetPopAndCacheButton.CheckPushCacheWidgets())
        {
            WidgetPopAndCacheButton.PushCacheWidgets();
        }
        else if (wSingleton<WidgetManager>.Instance.nowStackSize >= 1)
        {
            wSingleton<WidgetManager>.Instance.Pop();
        }
        else if (LevelAndScenePanelControl.instance.isShow)
        {
            LevelAndScenePanelControl.instance.Hide();
        }
        else
        {
           Debug.Log("Back To Cover!!");
           ChangeScene.StartChange(backSceneName,2f);
        }
        NotificationCenter.DefaultCenter.PostNotification(this, "SetAllUnchoosed");

    }
}
