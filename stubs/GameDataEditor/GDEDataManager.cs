// Stand-in for the GameDataEditor runtime plug-in: loads the game data JSON into typed objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// Init reads the TextAsset into DataDictionary: key -> object of GDE&lt;schema&gt;Data, built from the
    /// entry's fields by reflection; the objects live on, so changes are seen by later lookups.
    /// </summary>
    public static class GDEDataManager
    {
        /// <summary>
        /// Values here are typed objects; in the plug-in they are raw field dictionaries that the
        /// GDE…Data classes read.
        /// </summary>
        public static Dictionary<string, object> DataDictionary = new Dictionary<string, object>();
        static Dictionary<string, List<string>> schemaKeys = new Dictionary<string, List<string>>();

        public static void Init(string name)
        {
            DataDictionary = new Dictionary<string, object>();
            schemaKeys = new Dictionary<string, List<string>>();
            using (JsonDocument doc = JsonDocument.Parse(Resources.Load<TextAsset>(name).text))
            {
                foreach (JsonProperty entry in doc.RootElement.EnumerateObject())
                {
                    string schema = entry.Value.GetProperty("_gdeSchema").GetString();
                    object data = Read(Type.GetType("GameDataEditor.GDE" + schema + "Data"), entry.Value);
                    FieldInfo key = data.GetType().GetField("Key");
                    if (key != null) key.SetValue(data, entry.Name);
                    DataDictionary[entry.Name] = data;
                    if (!schemaKeys.ContainsKey(schema)) schemaKeys[schema] = new List<string>();
                    schemaKeys[schema].Add(entry.Name);
                }
            }
        }

        public static void GetAllDataKeysBySchema(string schema, out List<string> keys)
        {
            keys = schemaKeys.ContainsKey(schema) ? new List<string>(schemaKeys[schema]) : new List<string>();
        }

        static object Read(Type t, JsonElement e)
        {
            if (t == typeof(int)) return e.GetInt32();
            if (t == typeof(float)) return e.GetSingle();
            if (t == typeof(bool)) return e.GetBoolean();
            if (t == typeof(string)) return e.GetString();
            if (t == typeof(Color))
                return new Color(e[0].GetSingle(), e[1].GetSingle(), e[2].GetSingle(), e[3].GetSingle());
            if (t.IsGenericType)
            {
                IList list = (IList)Activator.CreateInstance(t);
                foreach (JsonElement x in e.EnumerateArray()) list.Add(Read(t.GetGenericArguments()[0], x));
                return list;
            }
            object o = Activator.CreateInstance(t);
            foreach (JsonProperty p in e.EnumerateObject())
            {
                FieldInfo f = t.GetField(p.Name);
                if (f != null) f.SetValue(o, Read(f.FieldType, p.Value));
            }
            return o;
        }
    }
}
