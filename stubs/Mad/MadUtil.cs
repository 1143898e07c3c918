// Stand-in for the maker's helper class (MadUtil): the device id and JSON read into plain objects.
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Mad
{
    public class MadUtil
    {
        public static readonly MadUtil instance = new MadUtil();

        public string getDeviceUniqueId() { return SystemInfo.deviceUniqueIdentifier; }

        // Objects become Dictionary<string, object>, arrays List<object>, numbers long (or double), then strings, bools, null.
        public T jsonObjToJsonStr<T>(string json)
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
                return Plain(doc.RootElement) is T value ? value : JsonSerializer.Deserialize<T>(json);
        }

        static object Plain(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> d = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject()) d[p.Name] = Plain(p.Value);
                    return d;
                case JsonValueKind.Array:
                    List<object> l = new List<object>();
                    foreach (JsonElement i in e.EnumerateArray()) l.Add(Plain(i));
                    return l;
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number: return e.TryGetInt64(out long n) ? (object)n : e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }
    }
}
