using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Makes the level tiles from the hidden levelIcon template, columns x rows per page, pages side by
/// side pageWidth apart.
/// </summary>
public class LevelListMaker : MonoBehaviour
{
    public GameObject levelIcon;
    public Transform content;
    public int columns = 5;
    public int rows = 2;
    public Vector2 spacing = new Vector2(150, 150);
    public float pageWidth = 1000;

    public int GetPageCountPer()
    {
        return columns * rows;
    }

    // Levels count from 1, pages from 0: with 10 per page, level 11 is on page 1.
    public int GetLevelPage(int level)
    {
        return (level - 1) / GetPageCountPer();
    }

    public List<GameObject> MakeList(int count)
    {
        levelIcon.SetActive(false);
        List<GameObject> list = new List<GameObject>();
        for (int i = 0; i < count; i++)
        {
            GameObject go = Instantiate(levelIcon);
            go.transform.SetParent(content);
            go.transform.localScale = Vector3.one;
            int n = i % GetPageCountPer();
            go.transform.localPosition = new Vector3(i / GetPageCountPer() * pageWidth + n % columns * spacing.x, -(n / columns) * spacing.y, 0);
            go.SetActive(true);
            list.Add(go);
        }
        return list;
    }
}
