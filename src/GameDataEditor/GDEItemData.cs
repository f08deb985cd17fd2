using UnityEngine;

namespace GameDataEditor
{
    /// <summary>A car item (paint, wheel, board or ornament); icon under Icon/, resouce under CarTex/.</summary>
    public class GDEItemData
    {
        public bool isunlcok;
        public bool isequip;
        public int money;
        public string icon;
        public string resouce;
        public Color paintcolor;
    }
}
