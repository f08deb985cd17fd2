// Stand-in for Unity's Resources (the engine does not run here): reads Resources/ beside the built assembly.
// .prefab is a GameObject template (see PrefabReader), .json/.txt a TextAsset, .png a Sprite or Texture.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static string root = Path.Combine(Path.GetDirectoryName(typeof(Resources).Assembly.Location), "Resources");

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type type)
        {
            string key = path + (type == typeof(Sprite) ? "|sprite" : "");
            if (!loaded.TryGetValue(key, out Object asset))
            {
                // A Sprite request and a Texture request for the same path are cached apart and
                // read separately, so the sprite's texture is a different object from the loaded
                // Texture, unlike Unity, where both refer to one asset.
                asset = Read(Path.Combine(root, path), Path.GetFileName(path), type == typeof(Sprite));
                loaded[key] = asset;
            }
            return type.IsInstanceOfType(asset) ? asset : null;
        }

        static Object Read(string file, string name, bool sprite)
        {
            Object asset = null;
            if (File.Exists(file + ".prefab"))
            {
                asset = PrefabReader.Read(File.ReadAllText(file + ".prefab"));
            }
            else if (File.Exists(file + ".json") || File.Exists(file + ".txt"))
            {
                asset = new TextAsset { text = File.ReadAllText(File.Exists(file + ".json") ? file + ".json" : file + ".txt") };
            }
            else if (File.Exists(file + ".png"))
            {
                byte[] png = File.ReadAllBytes(file + ".png");
                Texture texture = new Texture { name = name, width = BigEndian(png, 16), height = BigEndian(png, 20) };
                asset = sprite ? new Sprite { texture = texture } : texture;
            }
            if (asset != null)
            {
                asset.name = name;
            }
            return asset;
        }

        static int BigEndian(byte[] b, int at)
        {
            return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3];
        }
    }
}
