// Stand-in for the payment server, which can't be had here: the in-memory store (seeded from
// seed.json) and the records it keeps while the stand-in runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace PayServer
{
    public class Settings
    {
        public string host = "127.0.0.1";
        public int port = 18080;
        public int micropayAutoPayQueries = 2;
        public string defaultCashierPassword = "123456";
        public int qrLoginTimeoutSeconds = 300;
        public int smsCodeMinutes = 10;
    }

    public class Merchant
    {
        public string mchId, bankCode, signKey, mchName, merchantShortName, feeType, feeFh, commodityName;
        public List<string> apiCodes = new List<string>();
    }

    public class User
    {
        public string id, mchId, username, phone, realname, deptname = "", password;
        public bool isAdmin, enabled = true, deleted;
        public string isRefundAuth = "0", isOrderAuth = "0", isTotalAuth = "0", isActivityAuth = "0";
    }

    public class Provider
    {
        public string apiCode, providerName, color, micropayTradeType, nativeTradeType, fixedCodeTradeType;
        public List<string> authCodePrefixes = new List<string>();
    }

    public class Notice
    {
        public int id;
        public string title, channel, startTime, endTime, content;
    }

    public class VersionEntry
    {
        public string bankCode, verName, subDesc, updated_at;
        public int verCode, isUpdate;
        public string fileName, fileMd5;
        public byte[] file;
    }

    public class Order
    {
        public string outTradeNo, orderNoMch, transactionId = "", mchId, apiCode, service, kind;
        public string body = "", client = "", deviceInfo = "", uId = "", userName = "", authCode = "";
        public long money;
        public int state = 1;
        public DateTime addTime;
        public DateTime? tradeTime;
        public string affirm = "0", affirmUser = "";
        // Micropay only: the customer still has to confirm (state 1). autoPayLeft > 0 counts the
        // state queries left before the customer "confirms"; -1 waits for the confirm endpoint.
        public bool waiting;
        public int autoPayLeft = -1;
    }

    public class Refund
    {
        public string outRefundNo, refundNo, outTradeNo, mchId, apiCode, userId = "", userName = "", client = "", body = "";
        public long refundFee;
        public int state;
        public DateTime addTime;
        public DateTime? refundTime;
    }

    public class Session
    {
        public string skey, sauthid, userId, mchId;
    }

    public class QrLogin
    {
        public string loginSeq, userId;
        public DateTime created;
        public int code;
        public Session session;
    }

    public class SmsCode
    {
        public string phone, code;
        public DateTime time;
        public bool used;
    }

    public class Store
    {
        public List<Merchant> merchants = new List<Merchant>();
        public List<User> users = new List<User>();
        public List<Provider> providers = new List<Provider>();
        public Dictionary<string, string> tradeStateMap = new Dictionary<string, string>();
        public Dictionary<string, string> refundStateMap = new Dictionary<string, string>();
        public List<Notice> notices = new List<Notice>();
        public List<VersionEntry> versions = new List<VersionEntry>();

        // Filled while running.
        public List<Order> orders = new List<Order>();
        public List<Refund> refunds = new List<Refund>();
        public List<Session> sessions = new List<Session>();
        public List<QrLogin> qrLogins = new List<QrLogin>();
        public List<SmsCode> smsCodes = new List<SmsCode>();
        public HashSet<string> usedAuthCodes = new HashSet<string>();
        public Dictionary<string, string> equipment = new Dictionary<string, string>();
        private int seq;

        public static readonly JsonSerializerOptions ReadOptions = new JsonSerializerOptions
        {
            IncludeFields = true,
            PropertyNameCaseInsensitive = true,
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true
        };

        public static Store Load(string path)
        {
            return JsonSerializer.Deserialize<Store>(File.ReadAllText(path), ReadOptions);
        }

        /// <summary>A number unique while the stand-in runs, five digits wide.</summary>
        public string NextSeq()
        {
            seq++;
            return seq.ToString("D5");
        }

        public Merchant Merchant(string mchId)
        {
            return merchants.FirstOrDefault(m => m.mchId == mchId);
        }

        public Provider Provider(string apiCode)
        {
            return providers.FirstOrDefault(p => p.apiCode == apiCode);
        }

        public User UserById(string mchId, string id)
        {
            return users.FirstOrDefault(u => !u.deleted && u.mchId == mchId && u.id == id);
        }

        /// <summary>Admins log in with the merchant number, cashiers with their phone.</summary>
        public User UserByLogin(string username)
        {
            return users.FirstOrDefault(u => !u.deleted && (u.isAdmin ? u.mchId == username : u.phone == username));
        }

        public Session NewSession(User u)
        {
            Session s = new Session { skey = Guid.NewGuid().ToString("N"), sauthid = Guid.NewGuid().ToString("N"), userId = u.id, mchId = u.mchId };
            sessions.Add(s);
            return s;
        }

        /// <summary>An order of the merchant by its merchant order number, platform number or channel number.</summary>
        public Order FindOrder(string mchId, string no)
        {
            if (string.IsNullOrEmpty(no))
            {
                return null;
            }
            return orders.FirstOrDefault(o => o.mchId == mchId && (o.orderNoMch == no || o.outTradeNo == no || o.transactionId == no));
        }

        public long Refunded(Order o, int state)
        {
            return refunds.Where(r => r.outTradeNo == o.outTradeNo && r.state == state).Sum(r => r.refundFee);
        }

        public long Refundable(Order o)
        {
            return o.money - Refunded(o, 1) - Refunded(o, 0);
        }

        /// <summary>Marks an order paid now, with a channel transaction number.</summary>
        public void Pay(Order o)
        {
            o.state = 2;
            o.waiting = false;
            o.tradeTime = DateTime.Now;
            o.transactionId = "4" + o.apiCode.PadLeft(3, '0') + o.tradeTime.Value.ToString("yyyyMMddHHmmss") + NextSeq();
        }
    }
}
