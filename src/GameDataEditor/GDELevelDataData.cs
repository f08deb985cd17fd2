namespace GameDataEditor
{
    /// <summary>One level (schema LevelData); Key is the entry's key, e.g. "level3".</summary>
    public class GDELevelDataData
    {
        public string Key;
        public bool isunlcok;
        public int nowStars;
    }
}
