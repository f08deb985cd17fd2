/*
 * Toggles the widget in widgetData: if that id is on top of the WidgetManager stack the button
 * pops it, otherwise it pushes widgetData.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using eeGames.Widget;

public class WidgetButton : MonoBehaviour {
    public Button button;

    public WidgetPushData widgetData = new WidgetPushData(WidgetName.DailyPanel, true, false, false, false, true);

	/// <summary>
	/// Reset runs in the editor when the component is added or reset, and fills button from the
	/// same object.
	/// </summary>
	public void Reset(){
		button =gameObject.GetComponent<Button>();
	}
	// Use this for initialization
	void Start () {
		button.onClick.AddListener(OnButtonClick);
	}
	
	// Update is called once per frame
	void Update () {
	}



    public void  OnButtonClick(){
        if(WidgetButton.CheckTopWidget(widgetData.id))
        {
            OnPopClick();
        }
        else
        {
            OnPushClick();
        }
    }

    public static bool  CheckTopWidget(WidgetName id){
        return wSingleton<WidgetManager>.Instance.CheckTopWidget(id);
    }

    public void OnPushClick(){
        widgetData.Push();
    }
    public void OnPopClick(){
        // The pop is skipped when the stack is empty.
        if(wSingleton<WidgetManager>.Instance.nowStackSize >=1)
        {
         wSingleton<WidgetManager>.Instance.Pop(true);
        }

    }
}
