/*
 * Builds the level select screen at start. It collects every LevelData key, sets the page
 * selector's page count and current page, and asks LevelListMaker for one icon per level. Each
 * icon then gets its level number and stars and is locked or unlocked.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSelect : MonoBehaviour
{
    // Use this for initialization
    public LevelListMaker maker;
    public SelectType1 pageSelect;
    void Start()
    {
        List<string> keyList = new List<string>();
        List<string> levelKeys = Main.Sington().GetKeysBySchema("LevelData");

        foreach (var key in levelKeys)
        {
            GameDataEditor.GDELevelDataData data;
            GameDataEditor.DictionaryExtensions.TryGetCustom(Main.Sington().GetGameDate(), key, out data);
            keyList.Add(key);
        }


        // Rounds up so that a partial page counts: 23 levels at 10 per page give 3 pages.
        int pageCount = Mathf.CeilToInt((float)keyList.Count / maker.GetPageCountPer());
        pageSelect.maxPage = pageCount;
        pageSelect.nowPage = maker.GetLevelPage(Main.Sington().GetUserData().nowlevel);

        // 生产
        List<GameObject> levelList = maker.MakeList(keyList.Count);
        for (int i = 0; i < levelList.Count; i++)
        {
            GameDataEditor.GDELevelDataData data;
            GameDataEditor.DictionaryExtensions.TryGetCustom(Main.Sington().GetGameDate(), keyList[i], out data);

            // Icons are paired with keys by position. The level number is the key with its first
            // five characters removed, so level12 gives 12; a key without a five-character prefix
            // followed by digits makes int.Parse throw.
            levelList[i].GetComponent<LevelIcon>().level = int.Parse(data.Key.Remove(0, 5));
            levelList[i].GetComponent<LevelIcon>().starCount = data.nowStars;
            if (data.isunlcok == false)
            {
                levelList[i].GetComponent<LevelIcon>().SetLock();
            }
            else
            {
                levelList[i].GetComponent<LevelIcon>().SetUnLock();
            }
        }
    }

    public void Back()
    {
        Loading.LoadScene("Garage", "Loading");
    }

}
