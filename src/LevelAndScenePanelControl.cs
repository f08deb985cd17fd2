/*
 * Tracks whether the "levelsesee" UITween panel is shown, and exposes the most recently started
 * instance through a static property that stays null until Start runs.
 */
using UnityEngine;
using eeGames.Widget;

public class LevelAndScenePanelControl : MonoBehaviour
{
    public bool isShow;
    static LevelAndScenePanelControl _instance = null;

    public static LevelAndScenePanelControl instance
    {
        get { return _instance; }
    }

	void Start () {
        _instance = this;
        SetHide();

	}

    [ContextMenu("Show")]
    public void Show()
    {
        isShow = true;
        eeGames.Widget.UITween.ShowTween("levelsesee", true);
    }

    [ContextMenu("Hide")]
    public void Hide()
    {
        isShow = false;
        eeGames.Widget.UITween.HideTween("levelsesee", true); 
    }

    /// <summary>
    /// Only clears the flag; no tween is played.
    /// </summary>
    public void SetHide()
    {
        isShow = false;
    }
}
