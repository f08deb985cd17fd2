/*
 * Plain record of one car; Garage loads one per Car key in schema order, builds its item grids
 * from these lists and points nowpaint and nowwheel at the chosen list entry.
 */
using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>One car (schema Car): price, upgrade level and handling, and its items.</summary>
    public class GDECarData
    {
        public bool isunlcok;
        public int money;
        public int nowLevel;
        public int upDateMoney;
        public float handl;
        public float handlAdd;
        public float speed;
        public float speedAdd;
        public int isbgm;
        /// <summary>
        /// The same object as the entry of its list marked isequip.
        /// </summary>
        public GDEItemData nowpaint;
        public GDEItemData nowwheel;
        public GDEItemData temppaint;
        public GDEItemData tempwheel;
        public List<GDEItemData> paint_list;
        public List<GDEItemData> wheel_list;
        public List<GDEItemData> borad_list;
        public List<GDEItemData> decorate_list;
    }
}
