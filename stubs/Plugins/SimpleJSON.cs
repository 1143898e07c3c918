// Stand-in for SimpleJSON: parses a JSON text and reads it through lazy nodes, handing on to System.Text.Json.
using System.Globalization;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace SimpleJSON
{
    public static class JSON
    {
        // Null for an empty text; a malformed text throws.
        public static JSONNode Parse(string aJSON)
        {
            if (string.IsNullOrWhiteSpace(aJSON))
                return null;
            return JSONNode.Wrap(JsonNode.Parse(aJSON), false);
        }
    }

    public class JSONNode
    {
        static readonly JsonSerializerOptions Options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        readonly JsonNode node; // null for a JSON null and for a missing key or index
        readonly bool missing;

        internal JSONNode(JsonNode node, bool missing)
        {
            this.node = node;
            this.missing = missing;
        }

        internal static JSONNode Wrap(JsonNode node, bool missing)
        {
            return node is JsonArray ? new JSONArray(node) : new JSONNode(node, missing);
        }

        // A missing key gives a node that equals null.
        public JSONNode this[string aKey]
        {
            get { return node is JsonObject o && o.TryGetPropertyValue(aKey, out JsonNode v) ? Wrap(v, false) : Wrap(null, true); }
        }

        public JSONNode this[int aIndex]
        {
            get { return node is JsonArray a && aIndex >= 0 && aIndex < a.Count ? Wrap(a[aIndex], false) : Wrap(null, true); }
        }

        public int Count
        {
            get { return node is JsonArray a ? a.Count : node is JsonObject o ? o.Count : 0; }
        }

        // The text of a string, the JSON text of anything else, "" for null or missing.
        public string Value
        {
            get
            {
                if (node is null)
                    return "";
                if (node is JsonValue v && v.GetValueKind() == JsonValueKind.String)
                    return v.GetValue<string>();
                return node.ToJsonString(Options);
            }
        }

        public int AsInt
        {
            get { return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? (int)d : 0; }
        }

        public bool AsBool
        {
            get { return bool.TryParse(Value, out bool b) ? b : AsInt != 0; }
        }

        public JSONArray AsArray
        {
            get { return this as JSONArray; }
        }

        // The JSON text (a string keeps its quotes); "" for a missing key.
        public override string ToString()
        {
            return node is null ? (missing ? "" : "null") : node.ToJsonString(Options);
        }

        public static implicit operator string(JSONNode d)
        {
            return d == null ? null : d.Value;
        }

        public static bool operator ==(JSONNode a, object b)
        {
            if (b is null)
                return a is null || a.node is null;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(JSONNode a, object b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class JSONArray : JSONNode
    {
        internal JSONArray(JsonNode node) : base(node, false)
        {
        }
    }
}
