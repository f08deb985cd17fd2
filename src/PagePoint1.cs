/*
 * Draws one page indicator dot per page of the selector and marks the current page. Start
 * schedules Creat a tenth of a second later; Creat destroys the old dots, makes new ones and lays
 * them out. Every frame, Update sets all dots to the unselected sprite and then the current page's
 * dot to the selected one, and it also re-lays out positions when freashPositionInRuntime is set.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class PagePoint1 : MonoBehaviour
{
    public Sprite choosePoint;
    public Sprite noChoosePoint;
    public float xDistance = 10;
    public float yDistance;
    public Vector2 positionOffset;
    public PageSelect selector;
    public List<Image> points = new List<Image>();
    public bool freashPositionInRuntime = false;
    // Use this for initialization
    void Start()
    {
        points.Clear();
        Invoke("Creat", 0.1f);
    }

    public void Creat()
    {
        for (int i = 0; i < points.Count; i++)
        {
            if (points[i] != null)
            {
                Destroy(points[i].gameObject);
            }
        }
        points.Clear();
        // Dots start with zero size, and FreashPoint's SetNativeSize sizes them from the sprite.
        // If maxPage changes later, Creat does not run again on its own.
        for (int i = 0; i < selector.maxPage; i++)
        {

            GameObject obj = new GameObject();
            obj.AddComponent<Image>().rectTransform.sizeDelta = Vector2.zero;
            obj.name = "point" + i;
            obj.transform.parent = transform;
            obj.transform.localScale = Vector3.one;
            points.Add(obj.GetComponent<Image>());

        }
        FreashPosition();
    }

    void FreashPosition()
    {
        for (int i = 0; i < points.Count; i++)
        {
            // Dot i sits at i times the spacing plus the offset; xDistance 10, yDistance 0 and
            // offset (-15, 0) put dot 3 at (15, 0).
            points[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(i * xDistance, i * yDistance) + positionOffset;
        }

    }

    void FreashPoint()
    {
        if(points.Count > 0)
        {
            for (int i = 0; i < points.Count; i++)
            {
                points[i].sprite = noChoosePoint;
                points[i].SetNativeSize();
            }

            // nowPage indexes points directly, so it must lie between 0 and maxPage - 1 once the
            // dots exist.
            points[selector.nowPage].sprite = choosePoint;
            points[selector.nowPage].SetNativeSize();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (freashPositionInRuntime)
        {
            FreashPosition();
        }
        FreashPoint();
    }
}
