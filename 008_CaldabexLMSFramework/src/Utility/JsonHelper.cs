using System.Text;
using Newtonsoft.Json;

namespace Caldabex.LMS.Framework.Utility
{
    /// <summary>
    /// Cache and queue values are UTF-8 JSON bytes.
    /// </summary>
    public static class JsonHelper
    {
        public static byte[] Serialize(object value)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value));
        }

        /// <summary>
        /// Null bytes give default(T).
        /// </summary>
        public static T Deserialize<T>(byte[] value)
        {
            if (value == null)
                return default(T);
            return JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(value));
        }

        public static T FromByteArray<T>(this byte[] value)
        {
            return Deserialize<T>(value);
        }
    }
}
