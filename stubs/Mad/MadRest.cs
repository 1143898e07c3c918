// Stand-in for the maker's REST clients (MadRalvarenRest, MadDaeriRest): post(id, api, json) answers through the
// response event on a later frame, from the server folder described in DsAPI.cs.
using System;
using System.Text.Json.Nodes;

namespace Mad
{
    public class MadRalvarenRest
    {
        public delegate void ResponseDelegate(int id, string json);
        public event ResponseDelegate OnRalvarenResponse;

        internal MadRalvarenRest() { }

        public static MadRalvarenRest Instance { get { return DsAPI.instance.ralvaren; } }

        public void post(int id, string api, string json)
        {
            string reply = Serve(api, json).ToJsonString(DsAPI.Opts);
            DsAPI.Later(() => OnRalvarenResponse?.Invoke(id, reply));
        }

        // userDataBackup {"uid","data"} keeps "data" as the user's backup; userDataRestore {"uid"} answers it as
        // "detail" (ServerManager reads the text right after "detail":" up to the next quote).
        static JsonObject Serve(string api, string json)
        {
            try
            {
                JsonNode req = JsonNode.Parse(json);
                string path = DsAPI.UserFile(req?["uid"]?.ToString());
                if (api == "userDataBackup")
                {
                    JsonNode data = req["data"];
                    if (path == null || data == null) return new JsonObject { ["info"] = 1 };
                    DsAPI.Write(path, data.ToJsonString(DsAPI.Opts));
                    return new JsonObject { ["info"] = 0 };
                }
                if (api == "userDataRestore")
                    return DsAPI.Read(path) is JsonValue v && v.TryGetValue(out string s)
                        ? new JsonObject { ["info"] = 0, ["detail"] = s } : new JsonObject { ["info"] = 1, ["detail"] = " " };
            }
            catch (Exception e) when (e is System.Text.Json.JsonException || e is InvalidOperationException) { }
            return new JsonObject { ["info"] = 2 };
        }
    }
}

public class MadDaeriRest
{
    public delegate void ResponseDelegate(int id, string json);
    public event ResponseDelegate OnDaeriResponse;

    internal MadDaeriRest() { }

    public static MadDaeriRest Instance { get { return Mad.DsAPI.instance.daeri; } }

    // cryptTest: the server sends back what it was sent (this stand-in has no encryption to round-trip through).
    public void post(int id, string api, string json)
    {
        string reply = api == "cryptTest" ? json : "{\"info\":2}";
        Mad.DsAPI.Later(() => OnDaeriResponse?.Invoke(id, reply));
    }
}
