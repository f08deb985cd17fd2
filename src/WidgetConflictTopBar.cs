/*
 * Adapts the widget's layout to whether a top bar exists when it wakes: with TopBarW.instance set
 * it lowers the panel's top edge and shows the top-bar items, otherwise it shows the close button
 * and the items meant for no top bar.
 */
using System.Collections.Generic;
using DG.Tweening;
using eeGames.Widget;
using UnityEngine;
using UnityEngine.UI;

public class WidgetConflictTopBar :Widget
{
    public RectTransform panelRootAdjustTopAnchor;
    public float topBarTopAdjustValue = -80f;

    public GameObject closeButton;

    public List<GameObject> itemWithTopbar = new List<GameObject>();
    public List<GameObject> itemsWithoutTopbar = new List<GameObject>();
   
    protected override void Awake(){
        base.Awake();
        // Reads the static instance once, so a top bar that wakes later is not seen.
        bool topBarActive = TopBarW.instance != null;
        if(panelRootAdjustTopAnchor != null){
            if(topBarActive){
                // With the default -80 the top edge sits 80 units below its anchors; offsetMax.x
                // is also forced to 0.
                panelRootAdjustTopAnchor.offsetMax = new Vector2(0,topBarTopAdjustValue);
            }else{
                panelRootAdjustTopAnchor.offsetMax = new Vector2(0,0);
            }
        }

        ToggleOjectActive(closeButton,!topBarActive);
        ToggleOjectActive(itemWithTopbar,topBarActive);
        ToggleOjectActive(itemsWithoutTopbar,!topBarActive);
    }

    public static void ToggleOjectActive<T>(List<T> list,bool flag) where T : Component
    {
        if(list == null)
            return;
        for(int i=0;i<list.Count;++i){
            ToggleOjectActive(list[i],flag);
        }
    }
    public static void ToggleOjectActive<T>(T obj,bool flag) where T : Component
    {
        // Calls SetActive only when activeSelf differs from the flag; null entries are skipped.
        if(obj != null && obj.gameObject.activeSelf != flag){
            obj.gameObject.SetActive(flag);
        }
    }
    public static void ToggleOjectActive(List<GameObject> list,bool flag)
    {
        if(list == null)
            return;
        for(int i=0;i<list.Count;++i){
            ToggleOjectActive(list[i],flag);
        }
    }
    public static void ToggleOjectActive(GameObject obj,bool flag)
    {
        if(obj != null && obj.activeSelf != flag){
            obj.SetActive(flag);
        }
    }

}
