// Stand-in: replacement of the app framework's JSON helper (serialize/deserialize through JsonConvert).
using Newtonsoft.Json;

namespace Intersoft.Crosslight
{
    public static class SimpleJson
    {
        public static string SerializeObject(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T DeserializeObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
