namespace GameDataEditor
{
    /// <summary>The player's record (schema UserData); nowcar is the key of the car in use, e.g. "car1".</summary>
    public class GDEUserDataData
    {
        public int money;
        public int nowlevel;
        public string nowcar;
    }
}
