// Stand-in for the GameDataEditor runtime plug-in: typed lookup in its data dictionary.
using System.Collections.Generic;

namespace GameDataEditor
{
    public static class DictionaryExtensions
    {
        /// <summary>The value for key as a T, or false and default when missing or of another type.</summary>
        public static bool TryGetCustom<TKey, TValue, T>(this Dictionary<TKey, TValue> dict, TKey key, out T data)
        {
            TValue value;
            bool found = dict.TryGetValue(key, out value) && value is T;
            data = found ? (T)(object)value : default(T);
            return found;
        }
    }
}
