/*
 * A scene-persistent singleton, created on first use, that loads the game data when it wakes. It
 * gives other scripts the raw data dictionary, keys by schema, a level record by number and the
 * user record. Its Update watches the Escape key and shows an exit prompt outside the loading and
 * gameplay scenes.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;

public class Main : MonoBehaviour
{
    public int nowCoins;
    public int nowLevel = 1;
    private static Main mainSington = null;
    // Use this for initialization


    void Awake()
    {
        // Unity runs Awake inside AddComponent, so when Sington creates this component the data is
        // loaded before Sington returns.
        GDEDataManager.Init("gde_data");// 数据管理
    }

    public Dictionary<string, object> GetGameDate()
    {

        return GDEDataManager.DataDictionary;

    }
    /// <summary>
    ///  获取关卡相关数据
    /// </summary>
    public List<string> GetKeysBySchema(string schemaName)
    {

        List<string> keyList;

        GDEDataManager.GetAllDataKeysBySchema(schemaName, out keyList);   

        return keyList;

    }


    public GDELevelDataData GetNowLevelData(int levelIndex)
    {
        GDELevelDataData gameData;

        // Level records are keyed as level plus the number, so 3 looks up level3.
        GameDataEditor.DictionaryExtensions.TryGetCustom(GetGameDate(), "level"+levelIndex, out gameData);

        return gameData;
    }

    public GDEUserDataData GetUserData()
    {
		
        GDEUserDataData gameData;

        GameDataEditor.DictionaryExtensions.TryGetCustom(GetGameDate(), "UserData", out gameData);

        return gameData;
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (Application.loadedLevelName == "Loading" || Application.loadedLevelName == "ingame")
            {
                /// 如果在loading 页面，或者ingame 不给删除
            }
            else
            {
                // Lookup by name keeps a single exit prompt: the clone is renamed ExitGame, so a
                // later Escape finds it and creates no second one.
                if (GameObject.Find("ExitGame") == null)
                {
                    (Instantiate(Resources.Load("ExitGame")) as GameObject).name = "ExitGame";
                }
            }
        }
    }

    public static Main Sington()
    {
        // Awake does not set mainSington, so the first call always creates a new Main on its own
        // object, kept across scene loads, even when a Main already sits in the scene.
        if (mainSington == null)
        {
            GameObject g = new GameObject();
            g.name = "Main";
            DontDestroyOnLoad(g);
            mainSington = g.AddComponent<Main>();
            return mainSington;
        }
        else
        {
            return mainSington;
        }
    }


    public void SpendCash(int number)
    {
        // Subtracts with no balance check, so stored cash goes below zero unless the caller checks
        // first.
        GetUserData().money -= number;
    }
}
