// Stand-in for the maker's game-server client (DsAPI) and the server behind it, kept in a local folder.
// Each request returns a new id and answers callback(id, json) on a later frame, in the shape ServerManager reads.
// Folder: EngineHost.Setting("Server.Folder", <persistentDataPath>/server), created when needed:
//   users/<uid>.json  the user's last backup: the VELDEZADataClass JSON object (requestUserDataBackup),
//                     or the "data" string of a post "userDataBackup" (MadRest.cs) as a JSON string.
//   mail.json         [{"mailId":"m1","uid":"<uid>","message":"text","item":{"type":"jewelry","value":10},"received":false}]
//                     no file: no mail. requsetConfirmMail sets "received" to true.
//   coupons.json      {"<CODE>":{"item":{"type":"p1","value":0},"usedBy":["<uid>"]}}   no file: no coupon.
// Setting "Server.Now" (a date and time, local unless it names an offset) fixes the server clock.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using UnityEngine;

namespace Mad
{
    /// <summary>
    /// Requests that touch data read their JSON files anew each time: each request method builds a
    /// reply object and hands it to Answer, which takes the next id from a per-instance counter,
    /// serializes the reply at once and queues the callback through Later, which runs it on a
    /// coroutine of the single instance one frame later. Coupon and mail confirmations change the
    /// parsed tree and then rewrite the whole file. The instance property creates that hidden
    /// object on first use, so a destroyed one is replaced on the next call.
    /// </summary>
    public class DsAPI : MonoBehaviour
    {
        public delegate void ResultDelegate(int requestId, string resJson);

        static DsAPI _instance;
        internal static readonly JsonSerializerOptions Opts = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        internal readonly MadRalvarenRest ralvaren = new MadRalvarenRest();
        internal readonly MadDaeriRest daeri = new MadDaeriRest();
        int lastId;

        public static DsAPI instance
        {
            get
            {
                if (_instance == null)
                {
                    GameObject go = new GameObject("DsAPI");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<DsAPI>();
                }
                return _instance;
            }
        }

        public int requestGetUserData(string uid, ResultDelegate callback)
        {
            JsonNode data = Read(UserFile(uid));
            return Answer(callback, data == null ? new JsonObject { ["info"] = 1 } : new JsonObject { ["info"] = 0, ["detail"] = data });
        }

        public int requestUserDataBackup(string uid, VELDEZADataClass data, ResultDelegate callback)
        {
            string path = UserFile(uid);
            if (path == null || data == null) return Answer(callback, new JsonObject { ["info"] = 1 });
            Write(path, JsonUtility.ToJson(data));
            return Answer(callback, new JsonObject { ["info"] = 0 });
        }

        public int requestConfirmCoupon(string coupon, string uid, ResultDelegate callback)
        {
            string path = Path.Combine(Folder, "coupons.json");
            JsonObject all = Read(path) as JsonObject;
            JsonObject c = coupon == null ? null : all?[coupon] as JsonObject;
            JsonObject res = new JsonObject();
            int detail = 2; // unknown code
            if (c != null)
            {
                JsonArray used = c["usedBy"] as JsonArray;
                if (used == null) c["usedBy"] = used = new JsonArray();
                if (used.Any(u => u?.ToString() == uid)) detail = 1; // already used by this uid
                else
                {
                    used.Add(uid);
                    Write(path, all.ToJsonString(Opts));
                    res["item"] = c["item"]?.ToJsonString(Opts);
                    detail = 0;
                }
            }
            res["success"] = detail == 0;
            res["detail"] = detail;
            res["currentTime"] = NowMs();
            return Answer(callback, res);
        }

        public int requestGetCurrentTime(ResultDelegate callback)
        {
            return Answer(callback, new JsonObject { ["currentTime"] = NowMs() });
        }

        public int requestGetMailList(string uid, ResultDelegate callback)
        {
            JsonArray result = new JsonArray();
            foreach (JsonNode m in Mails())
                if (m?["uid"]?.ToString() == uid && !Received(m))
                    result.Add(new JsonObject { ["mailId"] = m["mailId"]?.ToString(), ["message"] = m["message"]?.ToString(), ["item"] = m["item"]?.ToJsonString(Opts) });
            return Answer(callback, new JsonObject { ["result"] = result });
        }

        public int requsetConfirmMail(string mailId, ResultDelegate callback)
        {
            JsonArray mails = Mails();
            JsonNode m = mails.FirstOrDefault(x => x?["mailId"]?.ToString() == mailId && !Received(x));
            if (m == null) return Answer(callback, new JsonObject { ["success"] = false, ["detail"] = 1 });
            m["received"] = true;
            Write(Path.Combine(Folder, "mail.json"), mails.ToJsonString(Opts));
            return Answer(callback, new JsonObject { ["success"] = true, ["detail"] = 0 });
        }

        int Answer(ResultDelegate callback, JsonObject reply)
        {
            int id = ++lastId;
            string json = reply.ToJsonString(Opts);
            Later(() => callback?.Invoke(id, json));
            return id;
        }

        static JsonArray Mails() { return Read(Path.Combine(Folder, "mail.json")) as JsonArray ?? new JsonArray(); }

        static bool Received(JsonNode mail) { return mail["received"]?.GetValue<bool>() ?? false; }

        // Milliseconds since 0001-01-01 UTC: ResultServertime turns them into ticks and then into local time.
        static long NowMs()
        {
            string now = EngineHost.Setting("Server.Now", null);
            DateTime utc = string.IsNullOrEmpty(now) ? DateTime.UtcNow
                : DateTime.Parse(now, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal | DateTimeStyles.AdjustToUniversal);
            return utc.Ticks / TimeSpan.TicksPerMillisecond;
        }

        internal static string Folder { get { return EngineHost.Setting("Server.Folder", Path.Combine(Application.persistentDataPath, "server")); } }

        internal static string UserFile(string uid)
        {
            return string.IsNullOrEmpty(uid) ? null : Path.Combine(Folder, "users", Uri.EscapeDataString(uid) + ".json");
        }

        internal static JsonNode Read(string path)
        {
            return path != null && File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)) : null;
        }

        internal static void Write(string path, string json)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, json);
        }

        internal static void Later(Action answer) { instance.StartCoroutine(NextFrame(answer)); }

        static IEnumerator NextFrame(Action answer)
        {
            yield return null;
            answer();
        }
    }
}
