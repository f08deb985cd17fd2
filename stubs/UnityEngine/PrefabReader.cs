// Stand-in for Unity's prefab assets (the engine does not run here): reads the stand-in's own plain JSON form.
//
// A node: { "name": "Root", "active": true, "position": [x,y,z], "scale": [x,y,z],
//           "components": [ { "type": "ShopW", "fields": { "Id": "ShopPanle" } } ], "children": [ nodes ] }
// Every node has its RectTransform already; "active" defaults to true. "type" is a class's name or full name.
// Field values: JSON numbers, booleans and strings; enums by name; Color [r,g,b,a]; Vector2/Vector3 as arrays;
// arrays and lists as JSON arrays. A field of an Object type takes { "ref": "Child/Grandchild" } (names from the
// root, "" for the root), giving the GameObject, its transform or its component of the field's type; a string
// for such a field is a Resources path ("Icon/coin"). A UnityEvent takes
// { "calls": [ { "target": "path", "type": "RewardResponses", "method": "CoinReward", "arg": 100 } ] }.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine.Events;

namespace UnityEngine
{
    internal static class PrefabReader
    {
        public static GameObject Read(string json)
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                List<KeyValuePair<Component, JsonElement>> fields = new List<KeyValuePair<Component, JsonElement>>();
                GameObject root = Build(doc.RootElement, fields);
                foreach (KeyValuePair<Component, JsonElement> pair in fields)
                {
                    foreach (JsonProperty p in pair.Value.EnumerateObject())
                    {
                        // Type.GetField with only a name finds public fields alone, so a private
                        // field marked with SerializeField cannot be set from the prefab file and
                        // throws here, while Unity prefabs do store such fields.
                        var f = pair.Key.GetType().GetField(p.Name);
                        if (f == null)
                        {
                            throw new ArgumentException(pair.Key.GetType().Name + " has no field " + p.Name);
                        }
                        f.SetValue(pair.Key, Value(f.FieldType, p.Value, root));
                    }
                }
                return root;
            }
        }

        static GameObject Build(JsonElement node, List<KeyValuePair<Component, JsonElement>> fields)
        {
            GameObject g = new GameObject(node.GetProperty("name").GetString(), true);
            JsonElement e;
            if (node.TryGetProperty("active", out e))
            {
                g.activeSelf = e.GetBoolean();
            }
            // No rotation is read for a node, so every built transform starts at identity
            // rotation; a Unity prefab keeps each object's saved rotation.
            if (node.TryGetProperty("position", out e))
            {
                g.transform.localPosition = (Vector3)Value(typeof(Vector3), e, g);
            }
            if (node.TryGetProperty("scale", out e))
            {
                g.transform.localScale = (Vector3)Value(typeof(Vector3), e, g);
            }
            if (node.TryGetProperty("components", out e))
            {
                foreach (JsonElement c in e.EnumerateArray())
                {
                    Component component = (Component)Activator.CreateInstance(TypeNamed(c.GetProperty("type").GetString()));
                    component.gameObject = g;
                    g.components.Add(component);
                    if (c.TryGetProperty("fields", out JsonElement f))
                    {
                        fields.Add(new KeyValuePair<Component, JsonElement>(component, f.Clone()));
                    }
                }
            }
            if (node.TryGetProperty("children", out e))
            {
                foreach (JsonElement child in e.EnumerateArray())
                {
                    Build(child, fields).transform.SetParent(g.transform, false);
                }
            }
            return g;
        }

        static Type TypeNamed(string name)
        {
            foreach (Type t in typeof(PrefabReader).Assembly.GetTypes())
            {
                if ((t.FullName == name || t.Name == name) && typeof(Component).IsAssignableFrom(t))
                {
                    return t;
                }
            }
            throw new ArgumentException("No component type " + name);
        }

        static GameObject At(GameObject root, string path)
        {
            return path == "" ? root : root.transform.Find(path).gameObject;
        }

        static object Value(Type type, JsonElement e, GameObject root)
        {
            if (e.ValueKind == JsonValueKind.Null)
            {
                return null;
            }
            if (type == typeof(string)) return e.GetString();
            if (type == typeof(int)) return e.GetInt32();
            if (type == typeof(float)) return e.GetSingle();
            if (type == typeof(bool)) return e.GetBoolean();
            if (type.IsEnum) return Enum.Parse(type, e.GetString());
            if (type == typeof(Color) || type == typeof(Vector3) || type == typeof(Vector2))
            {
                float[] v = new float[4] { 0, 0, 0, 1 };
                int i = 0;
                foreach (JsonElement x in e.EnumerateArray())
                {
                    v[i++] = x.GetSingle();
                }
                return type == typeof(Color) ? new Color(v[0], v[1], v[2], v[3]) : type == typeof(Vector3) ? (object)new Vector3(v[0], v[1], v[2]) : new Vector2(v[0], v[1]);
            }
            if (typeof(UnityEventBase).IsAssignableFrom(type))
            {
                UnityEventBase ev = (UnityEventBase)Activator.CreateInstance(type);
                foreach (JsonElement c in e.GetProperty("calls").EnumerateArray())
                {
                    JsonElement arg;
                    object argument = null;
                    if (c.TryGetProperty("arg", out arg))
                    {
                        argument = arg.ValueKind == JsonValueKind.String ? arg.GetString() : arg.ValueKind == JsonValueKind.Number ? (object)arg.GetDouble() : arg.GetBoolean();
                    }
                    ev.persistentCalls.Add(new UnityEventBase.PersistentCall
                    {
                        target = At(root, c.GetProperty("target").GetString()).GetComponent(TypeNamed(c.GetProperty("type").GetString())),
                        method = c.GetProperty("method").GetString(),
                        argument = argument
                    });
                }
                return ev;
            }
            if (type.IsArray || typeof(IList).IsAssignableFrom(type))
            {
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                foreach (JsonElement x in e.EnumerateArray())
                {
                    list.Add(Value(element, x, root));
                }
                if (!type.IsArray)
                {
                    return list;
                }
                Array array = Array.CreateInstance(element, list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            if (e.ValueKind == JsonValueKind.String)
            {
                return Resources.Load(e.GetString(), type);
            }
            GameObject g = At(root, e.GetProperty("ref").GetString());
            return type == typeof(GameObject) ? g : (object)g.GetComponent(type);
        }
    }
}
