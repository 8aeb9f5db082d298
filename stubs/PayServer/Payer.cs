// Stand-in for the payment server, which can't be had here: the payer's and the phone's side that
// no client call does (paying a native order or a fixed collection code, confirming a waiting
// micropay or a QR login, reading issued SMS codes), plus the files the server hands out
// (channel icons, notice pages, the update package).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace PayServer
{
    public static partial class Program
    {
        /// <summary>Answers the stand-in's own paths, or null when the path is none of them.</summary>
        private static Reply PayerSide(string path, HttpListenerRequest req, string text)
        {
            NameValueCollection q = HttpUtility.ParseQueryString(req.Url.Query);
            if (req.HttpMethod == "POST" && !text.TrimStart().StartsWith("{"))
            {
                q.Add(HttpUtility.ParseQueryString(text));
            }
            bool act = req.HttpMethod == "POST" || q["act"] == "1";
            try
            {
                switch (path)
                {
                    case "standin/native/pay": return Reply.Text(act ? PayNative(q["outTradeNo"]) : ShowOrder(q["outTradeNo"]));
                    case "standin/micropay/confirm": return Reply.Text(MicropayEnd(q["outTradeNo"] ?? q["authCode"], true));
                    case "standin/micropay/cancel": return Reply.Text(MicropayEnd(q["outTradeNo"] ?? q["authCode"], false));
                    case "standin/qrlogin/confirm": return Reply.Text(QrLoginEnd(q["loginSeq"], q["user"], true));
                    case "standin/qrlogin/cancel": return Reply.Text(QrLoginEnd(q["loginSeq"], q["user"], false));
                    case "standin/sms": return Reply.Text(ListSms(q["phone"]));
                    case "standin/orders": return Reply.Text(ListOrders());
                    case "tordaria/payMoneyNew": return Reply.Text(PayMoneyNew(q, act));
                }
                if (path.StartsWith("standin/icon/"))
                {
                    string[] name = path.Substring("standin/icon/".Length).Replace(".png", "").Split('_');
                    Provider p = store.Provider(name[0]) ?? throw new Fail("no such icon");
                    return new Reply { contentType = "image/png", body = Png(name.Length > 1 && name[1] == "small" ? 32 : 64, p.color) };
                }
                if (path.StartsWith("standin/download/"))
                {
                    VersionEntry v = store.versions.FirstOrDefault(x => "standin/download/" + x.fileName == path) ?? throw new Fail("no such file");
                    return new Reply { contentType = "application/octet-stream", body = v.file };
                }
                if (path.StartsWith("standin/notice/"))
                {
                    Notice n = store.notices.FirstOrDefault(x => "standin/notice/" + x.id == path) ?? throw new Fail("no such notice");
                    string html = "<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(n.title) + "</title></head><body><h3>"
                        + WebUtility.HtmlEncode(n.title) + "</h3><p>" + WebUtility.HtmlEncode(n.content).Replace("\n", "<br>") + "</p></body></html>";
                    return new Reply { contentType = "text/html;charset=UTF-8", body = Encoding.UTF8.GetBytes(html) };
                }
            }
            catch (Fail f)
            {
                return Reply.Text(f.Message, 400);
            }
            return null;
        }

        private static string Yuan(long fen)
        {
            return (fen / 100) + "." + (fen % 100).ToString("D2");
        }

        private static string ShowOrder(string outTradeNo)
        {
            Order o = store.orders.FirstOrDefault(x => x.outTradeNo == outTradeNo) ?? throw new Fail("Order not found: " + outTradeNo);
            return "Order " + o.outTradeNo + " of merchant " + o.mchId + ", amount " + Yuan(o.money) + ", channel " + store.Provider(o.apiCode)?.providerName
                + ", state " + o.state + (o.state == 1 ? "\nTo pay: POST to this URL, or add &act=1" : "");
        }

        /// <summary>The payer scans the native QR code and pays.</summary>
        private static string PayNative(string outTradeNo)
        {
            Order o = store.orders.FirstOrDefault(x => x.outTradeNo == outTradeNo && x.kind == "native") ?? throw new Fail("Native order not found: " + outTradeNo);
            if (o.state != 1)
            {
                throw new Fail("Order " + o.outTradeNo + " is not waiting for payment (state " + o.state + ")");
            }
            store.Pay(o);
            return "PAID outTradeNo=" + o.outTradeNo + " orderNoMch=" + o.orderNoMch + " money=" + o.money;
        }

        /// <summary>The customer enters (confirm) or abandons (cancel, order closed) a waiting micropay.</summary>
        private static string MicropayEnd(string no, bool confirm)
        {
            Order o = store.orders.FirstOrDefault(x => x.kind == "micropay" && (x.outTradeNo == no || x.authCode == no)) ?? throw new Fail("Micropay order not found: " + no);
            if (!o.waiting || o.state != 1)
            {
                throw new Fail("Order " + o.outTradeNo + " is not waiting for the customer (state " + o.state + ")");
            }
            if (confirm)
            {
                store.Pay(o);
                return "PAID outTradeNo=" + o.outTradeNo + " money=" + o.money;
            }
            o.waiting = false;
            o.state = 3;
            return "CLOSED outTradeNo=" + o.outTradeNo;
        }

        /// <summary>The phone app, logged in as user (mchId for an admin, phone for a cashier), confirms or cancels a QR login.</summary>
        private static string QrLoginEnd(string loginSeq, string user, bool confirm)
        {
            QrLogin qr = store.qrLogins.FirstOrDefault(x => x.loginSeq == loginSeq) ?? throw new Fail("Unknown QR login: " + loginSeq);
            if (qr.code != 0 || qr.created.AddSeconds(settings.qrLoginTimeoutSeconds) < DateTime.Now)
            {
                throw new Fail("QR login " + loginSeq + " is no longer waiting");
            }
            if (!confirm)
            {
                qr.code = 2;
                return "CANCELLED " + loginSeq;
            }
            User u = store.UserByLogin(user ?? "");
            if (u == null || !u.enabled)
            {
                throw new Fail("Unknown or disabled user: " + user);
            }
            qr.userId = u.id;
            qr.session = store.NewSession(u);
            qr.code = 1;
            return "CONFIRMED " + loginSeq + " as " + user;
        }

        /// <summary>Without a phone, every issued code; with one, only its newest unused code.</summary>
        private static string ListSms(string phone)
        {
            if (!string.IsNullOrEmpty(phone))
            {
                return store.smsCodes.LastOrDefault(x => x.phone == phone && !x.used)?.code ?? throw new Fail("No code issued for " + phone);
            }
            return string.Join("\n", store.smsCodes.Select(x => Time(x.time) + " " + x.phone + " " + x.code + (x.used ? " used" : "")));
        }

        private static string ListOrders()
        {
            return string.Join("\n", store.orders.Select(o => Time(o.addTime) + " outTradeNo=" + o.outTradeNo + " orderNoMch=" + o.orderNoMch
                + " kind=" + o.kind + " apiCode=" + o.apiCode + " money=" + o.money + " state=" + o.state + (o.waiting ? " waiting" : "")));
        }

        /// <summary>The fixed collection code: GET shows it, POST (or act=1) pays money (or the fixed amount) and stores a paid order.</summary>
        private static string PayMoneyNew(NameValueCollection q, bool pay)
        {
            Merchant m = store.Merchant(q["mchId"]) ?? throw new Fail("Unknown merchant: " + q["mchId"]);
            User u = store.UserById(m.mchId, q["userId"]) ?? throw new Fail("Unknown collection code user: " + q["userId"]);
            List<Provider> channels = store.providers.Where(p => m.apiCodes.Contains(p.apiCode) && !string.IsNullOrEmpty(p.fixedCodeTradeType)).ToList();
            string fixedMoney = q["fixedMoney"] ?? "";
            if (!pay)
            {
                return "Collection code of " + m.merchantShortName + " (merchant " + m.mchId + "), cashier " + (u.isAdmin ? m.mchName : u.realname)
                    + "\nAmount: " + (fixedMoney != "" ? fixedMoney + " fen (fixed)" : "entered by the payer (money=<fen>)")
                    + "\nChannels: " + string.Join(", ", channels.Select(p => p.apiCode + " " + p.providerName))
                    + "\nTo pay: POST to this URL (or add &act=1), optionally with apiCode=<channel>";
            }
            string moneyText = fixedMoney != "" ? fixedMoney : q["money"] ?? "";
            if (!long.TryParse(moneyText, out long money) || money < 1 || money > 5000000)
            {
                throw new Fail("Invalid amount: " + moneyText);
            }
            Provider channel = q["apiCode"] == null ? channels.FirstOrDefault() : channels.FirstOrDefault(p => p.apiCode == q["apiCode"]);
            if (channel == null)
            {
                throw new Fail("HAS_NO_PRIVILEGE");
            }
            Order o = NewOrder(null, m, channel, "fixed", channel.fixedCodeTradeType, money);
            o.client = q["client"] ?? "";
            o.body = q["body"] ?? m.commodityName ?? "";
            if (!u.isAdmin)
            {
                o.uId = u.id;
                o.userName = u.realname;
            }
            store.Pay(o);
            return "PAID outTradeNo=" + o.outTradeNo + " orderNoMch=" + o.orderNoMch + " money=" + o.money + " apiCode=" + o.apiCode;
        }

        /// <summary>Writes each version's package (a zip named DalneVia_<verCode>.rar) to a temp folder and notes its MD5.</summary>
        private static void MakePackages()
        {
            string dir = Path.Combine(Path.GetTempPath(), "payserver-" + settings.port);
            Directory.CreateDirectory(dir);
            foreach (VersionEntry v in store.versions)
            {
                v.fileName = "DalneVia_" + v.verCode + ".rar";
                string file = Path.Combine(dir, v.fileName);
                File.Delete(file);
                // Entries dated by the version, so the package (and its MD5) is the same at every start.
                DateTimeOffset stamp = new DateTimeOffset(2025, 1, 1, 0, 0, 0, TimeSpan.Zero);
                using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
                {
                    ZipArchiveEntry version = zip.CreateEntry("version.txt");
                    version.LastWriteTime = stamp;
                    using (StreamWriter w = new StreamWriter(version.Open()))
                    {
                        w.Write(v.verCode + "\n" + v.verName + "\n");
                    }
                    ZipArchiveEntry readme = zip.CreateEntry("readme.txt");
                    readme.LastWriteTime = stamp;
                    using (StreamWriter w = new StreamWriter(readme.Open()))
                    {
                        w.Write("Update package " + v.verName + " (" + v.verCode + ") made by the payment server stand-in.\n" + v.subDesc + "\n");
                    }
                }
                v.file = File.ReadAllBytes(file);
                v.fileMd5 = Md5Hex(v.file);
                Console.WriteLine("update package " + file + " md5 " + v.fileMd5);
            }
        }

        /// <summary>A square PNG of one colour ("#RRGGBB"), the blank placeholder for a channel icon.</summary>
        private static byte[] Png(int size, string color)
        {
            int rgb = Convert.ToInt32((color ?? "#888888").TrimStart('#'), 16);
            byte[] raw = new byte[size * (size * 3 + 1)];
            for (int y = 0; y < size; y++)
            {
                for (int x = 0; x < size; x++)
                {
                    int i = y * (size * 3 + 1) + 1 + x * 3;
                    raw[i] = (byte)(rgb >> 16);
                    raw[i + 1] = (byte)(rgb >> 8);
                    raw[i + 2] = (byte)rgb;
                }
            }
            MemoryStream packed = new MemoryStream();
            using (ZLibStream z = new ZLibStream(packed, CompressionLevel.Optimal, true))
            {
                z.Write(raw, 0, raw.Length);
            }
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            byte[] header = new byte[13];
            header[3] = (byte)size;
            header[7] = (byte)size;
            header[8] = 8;
            header[9] = 2;
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", packed.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] typed = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            uint crc = 0xFFFFFFFF;
            foreach (byte b in typed)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            crc ^= 0xFFFFFFFF;
            s.Write(new[] { (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length });
            s.Write(typed);
            s.Write(new[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc });
        }
    }
}
