// Stand-in for Unity's JsonUtility and serialized-field rules (UnityEngine), for running the game's scripts without Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

// [Serializable]/[NonSerialized] are read from the metadata flags, which .NET marks obsolete along with BinaryFormatter.
#pragma warning disable SYSLIB0050

namespace UnityEngine
{
    /// <summary>Unity's serialization rules, shared by Instantiate (field copy) and JsonUtility.</summary>
    internal static class Serial
    {
        static readonly Dictionary<Type, FieldInfo[]> cache = new Dictionary<Type, FieldInfo[]>();
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        internal const int MaxDepth = 10;

        /// <summary>Serialized fields, base class first: public or [SerializeField]; not static, const, readonly or [NonSerialized]; of a serializable type.</summary>
        internal static FieldInfo[] Fields(Type type)
        {
            if (cache.TryGetValue(type, out FieldInfo[] found)) return found;
            var list = new List<FieldInfo>();
            if (type.BaseType != null && type.BaseType != typeof(object) && type.BaseType != typeof(ValueType)) list.AddRange(Fields(type.BaseType));
            foreach (FieldInfo f in type.GetFields(Declared))
                if (!f.IsInitOnly && !f.IsLiteral && (f.Attributes & FieldAttributes.NotSerialized) == 0 && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && Supported(f.FieldType))
                    list.Add(f);
            return cache[type] = list.ToArray();
        }

        internal static bool Leaf(Type t) => t.IsPrimitive || t.IsEnum || t == typeof(string);
        internal static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        internal static Type Element(Type t) => t.IsArray ? t.GetElementType() : IsList(t) ? t.GetGenericArguments()[0] : null;
        internal static bool Composite(Type t) => (t.Attributes & TypeAttributes.Serializable) != 0 && !t.IsPrimitive && !t.IsEnum && !t.IsAbstract && !t.IsInterface && !t.IsGenericType && !t.IsArray
            && !typeof(Delegate).IsAssignableFrom(t) && !typeof(Object).IsAssignableFrom(t) && !(t.Namespace ?? "").StartsWith("System");
        static bool Supported(Type t)
        {
            Type e = Element(t);
            if (e != null) return (!t.IsArray || t.GetArrayRank() == 1) && Element(e) == null && Supported(e);
            return Leaf(t) || Composite(t) || typeof(Object).IsAssignableFrom(t);
        }

        /// <summary>Copies the serialized fields by value; references to objects in map point at their copies.</summary>
        internal static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth = 0)
        {
            foreach (FieldInfo f in Fields(src.GetType())) f.SetValue(dst, Copy(f.GetValue(src), f.FieldType, map, depth));
        }

        static object Copy(object v, Type t, Dictionary<Object, Object> map, int depth)
        {
            // A null string, array, list or nested serializable object stays null in the copy
            // here. Unity's serializer keeps no null for these field kinds and gives the clone an
            // empty or default value.
            if (v == null || Leaf(t)) return v;
            if (v is Object o) return map.TryGetValue(o, out Object c) ? c : o;
            Type e = Element(t);
            if (e != null)
            {
                var items = (IList)v;
                IList copy = t.IsArray ? Array.CreateInstance(e, items.Count) : (IList)Activator.CreateInstance(t);
                for (int i = 0; i < items.Count; i++)
                    if (t.IsArray) copy[i] = Copy(items[i], e, map, depth); else copy.Add(Copy(items[i], e, map, depth));
                return copy;
            }
            if (depth >= MaxDepth) return null;
            object n = Activator.CreateInstance(t, true);
            CopyFields(v, n, map, depth + 1);
            return n;
        }
    }

    /// <summary>
    /// Unity's JsonUtility rules over System.Text.Json: serialized fields only; a null string is written "", a null array or
    /// list [], a null nested object as one of defaults; enums as numbers. Fields holding engine objects are left out.
    /// On read, missing keys keep the current values, unknown keys are ignored and numbers are read leniently.
    /// </summary>
    public static class JsonUtility
    {
        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            using var stream = new MemoryStream();
            using (var w = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = prettyPrint, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                WriteObject(w, obj, 0);
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json) || type == null) return null;
            if (typeof(Object).IsAssignableFrom(type)) throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            object obj = Activator.CreateInstance(type, true);
            FromJsonOverwrite(json, obj);
            return obj;
        }

        /// <summary>Overwrites the fields of objectToOverwrite (a MonoBehaviour too) that the JSON names.</summary>
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (string.IsNullOrEmpty(json) || objectToOverwrite == null) return;
            try
            {
                using var doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip });
                ReadObject(doc.RootElement, objectToOverwrite, 0);
            }
            catch (JsonException e) { throw new ArgumentException("JSON parse error: " + e.Message); }
        }

        /// <summary>The fields JSON uses: serialized fields of the script (not of the engine's own classes), no engine-object references.</summary>
        static IEnumerable<FieldInfo> JsonFields(Type t)
        {
            foreach (FieldInfo f in Serial.Fields(t))
            {
                bool engineField = typeof(Object).IsAssignableFrom(f.DeclaringType) && f.DeclaringType.Namespace == "UnityEngine";
                Type v = Serial.Element(f.FieldType) ?? f.FieldType;
                // Fields that hold engine objects, or arrays and lists of them, are left out of
                // the JSON in this stub. Unity's JsonUtility instead writes such references on a
                // MonoBehaviour or ScriptableObject as instance IDs.
                if (!engineField && !typeof(Object).IsAssignableFrom(v)) yield return f;
            }
        }

        static void WriteObject(Utf8JsonWriter w, object obj, int depth)
        {
            w.WriteStartObject();
            foreach (FieldInfo f in JsonFields(obj.GetType()))
            {
                w.WritePropertyName(f.Name);
                WriteValue(w, f.GetValue(obj), f.FieldType, depth);
            }
            w.WriteEndObject();
        }

        static void WriteValue(Utf8JsonWriter w, object v, Type t, int depth)
        {
            Type e = Serial.Element(t);
            if (t == typeof(string)) w.WriteStringValue((string)v ?? "");
            else if (t == typeof(bool)) w.WriteBooleanValue((bool)v);
            else if (t == typeof(float)) w.WriteNumberValue(float.IsFinite((float)v) ? (float)v : 0);
            else if (t == typeof(double)) w.WriteNumberValue(double.IsFinite((double)v) ? (double)v : 0);
            else if (t == typeof(ulong)) w.WriteNumberValue((ulong)v);
            else if (t.IsEnum || t.IsPrimitive) w.WriteNumberValue(Convert.ToInt64(v, CultureInfo.InvariantCulture));
            else if (e != null)
            {
                w.WriteStartArray();
                if (v != null) foreach (object item in (IList)v) WriteValue(w, item, e, depth);
                w.WriteEndArray();
            }
            else if (depth >= Serial.MaxDepth) { w.WriteStartObject(); w.WriteEndObject(); }
            else WriteObject(w, v ?? Activator.CreateInstance(t, true), depth + 1);
        }

        static void ReadObject(JsonElement json, object obj, int depth)
        {
            if (json.ValueKind != JsonValueKind.Object || depth > Serial.MaxDepth) return;
            foreach (FieldInfo f in JsonFields(obj.GetType()))
                if (json.TryGetProperty(f.Name, out JsonElement v) && Read(v, f.FieldType, f.GetValue(obj), depth, out object value))
                    f.SetValue(obj, value);
        }

        /// <summary>Reads one value; false (keep the current one) for null or a value of the wrong kind.</summary>
        static bool Read(JsonElement v, Type t, object current, int depth, out object value)
        {
            value = null;
            JsonValueKind k = v.ValueKind;
            if (k == JsonValueKind.Null || k == JsonValueKind.Undefined) return false;
            Type e = Serial.Element(t);
            if (t == typeof(string)) { value = k == JsonValueKind.String ? v.GetString() : v.GetRawText(); return true; }
            if (t == typeof(bool))
            {
                if (k == JsonValueKind.True || k == JsonValueKind.False) value = k == JsonValueKind.True;
                else if (Number(v, out double d)) value = d != 0;
                else if (k == JsonValueKind.String && bool.TryParse(v.GetString(), out bool b)) value = b;
                return value != null;
            }
            if (t == typeof(char)) { string s = k == JsonValueKind.String ? v.GetString() : null; value = string.IsNullOrEmpty(s) ? '\0' : s[0]; return s != null; }
            if (t.IsEnum || t.IsPrimitive)
            {
                if (t.IsEnum && k == JsonValueKind.String && Enum.TryParse(t, v.GetString(), true, out object named)) { value = named; return true; }
                if (!Number(v, out double d)) return false;
                long l = 0;
                bool whole = k == JsonValueKind.Number && v.TryGetInt64(out l);
                if (t == typeof(float)) value = (float)d;
                else if (t == typeof(double)) value = d;
                else if (t.IsEnum) value = Enum.ToObject(t, whole ? l : (long)d);
                else if (t == typeof(ulong)) value = k == JsonValueKind.Number && v.TryGetUInt64(out ulong u) ? u : (ulong)d;
                else value = Convert.ChangeType(whole ? l : (long)Math.Truncate(d), t, CultureInfo.InvariantCulture);
                return true;
            }
            if (e != null)
            {
                if (k != JsonValueKind.Array) return false;
                var items = new List<object>();
                foreach (JsonElement item in v.EnumerateArray())
                    items.Add(Read(item, e, null, depth, out object x) ? x : Serial.Composite(e) ? Activator.CreateInstance(e, true) : e.IsValueType ? Activator.CreateInstance(e) : null);
                IList list = t.IsArray ? Array.CreateInstance(e, items.Count) : (IList)Activator.CreateInstance(t);
                for (int i = 0; i < items.Count; i++) if (t.IsArray) list[i] = items[i]; else list.Add(items[i]);
                value = list;
                return true;
            }
            if (!Serial.Composite(t) || k != JsonValueKind.Object) return false;
            value = current ?? Activator.CreateInstance(t, true);
            ReadObject(v, value, depth + 1);
            return true;
        }

        static bool Number(JsonElement v, out double d)
        {
            d = 0;
            if (v.ValueKind == JsonValueKind.Number) return v.TryGetDouble(out d);
            return v.ValueKind == JsonValueKind.String && double.TryParse(v.GetString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }
    }
}
