// Unity エンジンのスタンドイン: UnityEngine.Resources
// プレハブは Resources/<path>.json: {"name", "components": {型名: {フィールド: 値}}, "children": [...]}
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
            Converters = { new JsonStringEnumConverter() }
        };

        /// <summary>
        /// プレハブを読む. 結果はシーンに置かれない.
        /// </summary>
        public static Object Load(string path, Type type)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            if (!File.Exists(file))
            {
                return null;
            }
            using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(file)))
            {
                return Build(document.RootElement, null);
            }
        }

        private static GameObject Build(JsonElement element, Transform parent)
        {
            GameObject gameObject = new GameObject(element.GetProperty("name").GetString(), false);
            gameObject.transform.parent = parent;
            foreach (JsonProperty component in element.GetProperty("components").EnumerateObject())
            {
                // FindType takes the first Component type with that short name and throws when
                // none exists; Unity resolves prefab components by their exact type.
                Component added = gameObject.AddComponent(FindType(component.Name));
                foreach (JsonProperty field in component.Value.EnumerateObject())
                {
                    FieldInfo info = PlayerLoop.FindField(added.GetType(), field.Name);
                    info.SetValue(added, field.Value.Deserialize(info.FieldType, options));
                }
            }
            JsonElement children;
            if (element.TryGetProperty("children", out children))
            {
                foreach (JsonElement child in children.EnumerateArray())
                {
                    Build(child, gameObject.transform);
                }
            }
            return gameObject;
        }

        private static Type FindType(string typeName)
        {
            return AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .First(t => t.Name == typeName && typeof(Component).IsAssignableFrom(t));
        }
    }
}
