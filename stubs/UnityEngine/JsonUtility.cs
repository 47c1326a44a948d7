// Unity エンジンのスタンドイン: UnityEngine.JsonUtility (System.Text.Json に渡す)
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        /// <summary>
        /// System.Text.Json fills public fields only, so private [SerializeField] fields stay
        /// unset, unlike Unity's JsonUtility.
        /// </summary>
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }
    }
}
