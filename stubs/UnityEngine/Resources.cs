// Stand-in for Unity's Resources: loads from the game's Resources folder beside the program. A data
// file (.txt, .csv, .json, .bytes) loads as a TextAsset, a prefab (.prefab, a small JSON file naming
// the object, its components with field values, and its children) as a GameObject asset, and art
// (images, fonts) as a blank placeholder named after its file. In a prefab, a component field whose
// value is "#TypeName" refers to that component of the same object. Unity's own prefab format is not
// rebuilt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly string[] textExtensions = { ".txt", ".csv", ".json", ".bytes" };
        private static readonly string[] fontExtensions = { ".ttf", ".otf" };
        private static readonly string[] imageExtensions = { ".png", ".jpg" };
        private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        private static readonly string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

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
            // The cache key joins path and type, so loading one prefab as a GameObject and again
            // as a component builds two separate objects; in Unity both come from the one prefab
            // asset.
            string key = path + "|" + type.Name;
            if (!loaded.TryGetValue(key, out Object asset))
            {
                asset = Read(path, type);
                if (asset != null)
                {
                    loaded[key] = asset;
                }
            }
            return asset;
        }

        /// <summary>Loads every asset of the type in the folder at path, in file name order.</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            var found = new List<T>();
            string directory = Path.Combine(folder, path);
            if (Directory.Exists(directory))
            {
                string[] files = Directory.GetFiles(directory);
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files)
                {
                    T asset = Load<T>(Path.Combine(path, Path.GetFileNameWithoutExtension(file)));
                    if (asset != null)
                    {
                        found.Add(asset);
                    }
                }
            }
            return found.ToArray();
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Nothing is unloaded here and every asset stays in the cache for the run, unlike
            // Unity, which frees assets no longer referenced.
            return new AsyncOperation();
        }

        private static Object Read(string path, Type type)
        {
            string file = Find(path, ".prefab");
            if (file != null && (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)))
            {
                GameObject prefab = BuildPrefab(JsonDocument.Parse(File.ReadAllText(file)).RootElement, null);
                return typeof(Component).IsAssignableFrom(type) ? prefab.GetComponent<Component>(type) : prefab;
            }
            if ((file = Find(path, textExtensions)) != null)
            {
                return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
            }
            if ((file = Find(path, fontExtensions)) != null)
            {
                return new Font { name = Path.GetFileNameWithoutExtension(file) };
            }
            if ((file = Find(path, imageExtensions)) != null)
            {
                // The placeholder is 1 by 1 whatever the image's size, while a texture loaded by
                // Unity has the image's own size.
                var texture = new Texture2D(1, 1) { name = Path.GetFileNameWithoutExtension(file) };
                if (type == typeof(Texture2D) || type == typeof(Texture))
                {
                    return texture;
                }
                return Sprite.Create(texture, new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
            }
            return null;
        }

        private static string Find(string path, params string[] extensions)
        {
            foreach (string extension in extensions)
            {
                string file = Path.Combine(folder, path + extension);
                if (File.Exists(file))
                {
                    return file;
                }
            }
            return null;
        }

        private static T GetComponent<T>(this GameObject go, Type type)
        {
            foreach (Component c in go.components)
            {
                if (type.IsInstanceOfType(c))
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        private static GameObject BuildPrefab(JsonElement json, Transform parent)
        {
            var go = new GameObject(json.GetProperty("name").GetString(), true);
            go.transform.SetParent(parent, false);
            if (json.TryGetProperty("components", out JsonElement components))
            {
                foreach (JsonElement c in components.EnumerateArray())
                {
                    Component component = go.AddComponent(FindType(c.GetProperty("type").GetString()));
                    if (c.TryGetProperty("fields", out JsonElement fields))
                    {
                        foreach (JsonProperty field in fields.EnumerateObject())
                        {
                            SetField(go, component, field.Name, field.Value);
                        }
                    }
                }
            }
            if (json.TryGetProperty("children", out JsonElement children))
            {
                foreach (JsonElement child in children.EnumerateArray())
                {
                    BuildPrefab(child, go.transform);
                }
            }
            return go;
        }

        private static void SetField(GameObject go, Component component, string name, JsonElement value)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field = component.GetType().GetField(name, flags);
            PropertyInfo property = field == null ? component.GetType().GetProperty(name, flags) : null;
            Type type = field != null ? field.FieldType : property.PropertyType;
            string text = value.ValueKind == JsonValueKind.String ? value.GetString() : string.Empty;
            object converted = typeof(Component).IsAssignableFrom(type) && text.StartsWith("#") ? go.GetComponent<Component>(FindType(text.Substring(1))) : Convert(value, type);
            if (field != null)
            {
                field.SetValue(component, converted);
            }
            else
            {
                property.SetValue(component, converted);
            }
        }

        private static object Convert(JsonElement value, Type type)
        {
            if (typeof(Object).IsAssignableFrom(type))
            {
                return Load(value.GetString(), type);
            }
            return value.Deserialize(type);
        }

        private static Type FindType(string name)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name);
                if (type != null)
                {
                    return type;
                }
            }
            throw new Exception("No component type " + name);
        }
    }
}
