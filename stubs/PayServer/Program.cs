// Stand-in for the payment server, which can't be had here: starts the HTTP listener on 127.0.0.1,
// reads settings.json and seed.json, and carries the wire rules every client call shares
// (POST of JSON text, the {result, code, message} reply, the MD5 "sign", the session cookies).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace PayServer
{
    /// <summary>What the handler answers: status, content type and body.</summary>
    public class Reply
    {
        public int status = 200;
        public string contentType = "application/json;charset=UTF-8";
        public byte[] body;

        public static Reply Text(string text, int status = 200)
        {
            return new Reply { status = status, contentType = "text/plain;charset=UTF-8", body = Encoding.UTF8.GetBytes(text + "\n") };
        }
    }

    /// <summary>A refused call: result 0 and this plain message.</summary>
    public class Fail : Exception
    {
        public string code;

        public Fail(string message, string code = "FAIL") : base(message)
        {
            this.code = code;
        }
    }

    public static partial class Program
    {
        public static Settings settings;
        public static Store store;
        public static string baseUrl;

        public static readonly JsonSerializerOptions WriteOptions = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };

        public static void Main(string[] args)
        {
            string dir = AppContext.BaseDirectory;
            settings = JsonSerializer.Deserialize<Settings>(File.ReadAllText(Path.Combine(dir, "settings.json")), Store.ReadOptions);
            string envPort = Environment.GetEnvironmentVariable("PAYSERVER_PORT");
            if (!string.IsNullOrEmpty(envPort))
            {
                settings.port = int.Parse(envPort);
            }
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length)
                {
                    settings.port = int.Parse(args[++i]);
                }
            }
            baseUrl = "http://" + settings.host + ":" + settings.port + "/";
            store = Store.Load(Path.Combine(dir, "seed.json"));
            MakePackages();

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            Console.WriteLine("PayServer stand-in listening on " + baseUrl);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        private static void Handle(HttpListenerContext ctx)
        {
            Reply reply;
            string path = ctx.Request.Url.AbsolutePath.Trim('/');
            try
            {
                string text;
                using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                lock (store)
                {
                    reply = Api(path, ctx.Request, text) ?? PayerSide(path, ctx.Request, text) ?? Reply.Text("no such path: " + path, 404);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                reply = Reply.Text("server error: " + ex.Message, 500);
            }
            try
            {
                ctx.Response.StatusCode = reply.status;
                ctx.Response.ContentType = reply.contentType;
                ctx.Response.ContentLength64 = reply.body.Length;
                ctx.Response.OutputStream.Write(reply.body, 0, reply.body.Length);
                ctx.Response.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("reply to " + path + " failed: " + ex.Message);
            }
        }

        /// <summary>The reply envelope; on success message holds the payload's JSON text.</summary>
        public static Reply Envelope(int result, string code, string message)
        {
            Dictionary<string, object> env = new Dictionary<string, object> { ["result"] = result, ["code"] = code, ["message"] = message };
            return new Reply { body = Encoding.UTF8.GetBytes(ToJson(env)) };
        }

        public static string ToJson(object o)
        {
            return JsonSerializer.Serialize(o, WriteOptions);
        }

        /// <summary>A body value as the client's Convert.ToString would give it; "" when absent.</summary>
        public static string Str(JsonNode node)
        {
            if (node == null)
            {
                return "";
            }
            if (node is JsonValue v)
            {
                if (v.TryGetValue(out string s))
                {
                    return s;
                }
                if (v.GetValueKind() == JsonValueKind.True || v.GetValueKind() == JsonValueKind.False)
                {
                    return v.GetValueKind() == JsonValueKind.True ? "True" : "False";
                }
            }
            return node.ToJsonString();
        }

        public static string Md5Hex(string text)
        {
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
        }

        public static string Md5Hex(byte[] data)
        {
            return Convert.ToHexString(MD5.HashData(data)).ToLowerInvariant();
        }

        /// <summary>
        /// The client's sign: every key but sign/nns with a non-empty value, keys sorted,
        /// "k1=v1&...&key=" + signKey, MD5 of the UTF-8 text, upper-case hex.
        /// </summary>
        public static string MakeSign(Dictionary<string, string> map, string signKey, IComparer<string> order)
        {
            List<string> keys = map.Keys.Where(k => !string.IsNullOrEmpty(map[k])
                && !k.Equals("sign", StringComparison.OrdinalIgnoreCase) && !k.Equals("nns", StringComparison.OrdinalIgnoreCase)).ToList();
            keys.Sort(order);
            string text = string.Join("&", keys.Select(k => k + "=" + map[k])) + "&key=" + signKey.Trim();
            return Md5Hex(text).ToUpperInvariant();
        }

        /// <summary>
        /// Checks the body's sign against the merchant key; the client sorts with its culture's
        /// comparer, which agrees with ordinal order for its key sets, so both orders are accepted.
        /// </summary>
        public static bool SignOk(JsonObject body, string signKey)
        {
            string sign = Str(body["sign"]);
            if (sign == "")
            {
                return false;
            }
            Dictionary<string, string> map = new Dictionary<string, string>();
            foreach (KeyValuePair<string, JsonNode> p in body)
            {
                map[p.Key] = Str(p.Value);
            }
            return sign == MakeSign(map, signKey, StringComparer.Ordinal) || sign == MakeSign(map, signKey, StringComparer.InvariantCulture);
        }

        /// <summary>The session named by the SKEY and SAUTHID cookies, if its user may still work.</summary>
        public static Session SessionOf(HttpListenerRequest req)
        {
            Dictionary<string, string> cookies = new Dictionary<string, string>();
            foreach (string part in (req.Headers["Cookie"] ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0)
                {
                    cookies[part.Substring(0, eq).Trim()] = part.Substring(eq + 1).Trim();
                }
            }
            cookies.TryGetValue("SKEY", out string skey);
            cookies.TryGetValue("SAUTHID", out string sauthid);
            Session s = store.sessions.FirstOrDefault(x => x.skey == skey && x.sauthid == sauthid);
            if (s == null)
            {
                return null;
            }
            User u = store.UserById(s.mchId, s.userId);
            return u != null && u.enabled ? s : null;
        }

        public static string Time(DateTime? t)
        {
            return t.HasValue ? t.Value.ToString("yyyy-MM-dd HH:mm:ss") : "";
        }
    }
}
