// Stand-in for the payment server, which can't be had here: the 28 paths the client's
// TordariaService calls, each checked (sign, nns, session) and answered from the store.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using D = System.Collections.Generic.Dictionary<string, object>;

namespace PayServer
{
    public static partial class Program
    {
        private enum Kind { Open, Signed, Session, Nns }

        /// <summary>One client call: its body, and the merchant and session it was checked against.</summary>
        private class Call
        {
            public HttpListenerRequest req;
            public JsonObject body;
            public Merchant mch;
            public Session session;

            public string P(string key)
            {
                return Str(body[key]).Trim();
            }

            /// <summary>A list filter: the array's items, or a single value as a one-item list.</summary>
            public List<string> L(string key)
            {
                if (body[key] is JsonArray a)
                {
                    return a.Select(Str).Where(x => x != "").ToList();
                }
                string v = P(key);
                return v == "" ? new List<string>() : new List<string> { v };
            }
        }

        private static readonly Dictionary<string, (Kind kind, Func<Call, object> fn)> Routes = new Dictionary<string, (Kind, Func<Call, object>)>
        {
            ["tordaria/user/tordariaLogin"] = (Kind.Open, Login),
            ["tordaria/user/getAuthCode"] = (Kind.Open, GetAuthCode),
            ["tordaria/connectProxy"] = (Kind.Open, ConnectProxy),
            ["tordaria/user/setPasswordForPhone"] = (Kind.Open, SetPasswordForPhone),
            ["tordaria/user/createQrLogin"] = (Kind.Open, CreateQrLogin),
            ["tordaria/user/checkQrLogin"] = (Kind.Open, CheckQrLogin),
            ["tordaria/upgrade/checkinVersion"] = (Kind.Open, CheckinVersion),
            ["tordaria/apiShowList"] = (Kind.Nns, ApiShowList),
            ["tordaria/queryOrderDetail"] = (Kind.Signed, QueryOrderDetail),
            ["tordaria/payQueryOrder"] = (Kind.Signed, PayQueryOrder),
            ["tordaria/tordariaRefund"] = (Kind.Signed, TordariaRefund),
            ["tordaria/user/saveOrUpdateTordariaUser"] = (Kind.Signed, SaveOrUpdateUser),
            ["tordaria/user/queryPageCashier"] = (Kind.Signed, QueryPageCashier),
            ["tordaria/user/deleteTordariaUser"] = (Kind.Signed, DeleteUser),
            ["tordaria/unifiedMicroPay"] = (Kind.Signed, UnifiedMicroPay),
            ["tordaria/unifiedNativePay"] = (Kind.Signed, UnifiedNativePay),
            ["tordaria/order/orderList"] = (Kind.Session, OrderList),
            ["tordaria/refundList"] = (Kind.Session, RefundList),
            ["tordaria/orderCount"] = (Kind.Signed, OrderCount),
            ["tordaria/queryRefundDetail"] = (Kind.Signed, QueryRefundDetail),
            ["tordaria/unifiedPayReverse"] = (Kind.Signed, UnifiedPayReverse),
            ["tordaria/user/resetPwd"] = (Kind.Signed, ResetPwd),
            ["tordaria/findTradeRemark"] = (Kind.Signed, FindTradeRemark),
            ["tordaria/findEquipmentNumber"] = (Kind.Signed, FindEquipmentNumber),
            ["tordaria/addTradeRemark"] = (Kind.Signed, AddTradeRemark),
            ["tordaria/addEquipmentNumber"] = (Kind.Signed, AddEquipmentNumber),
            ["tordaria/notice/get"] = (Kind.Signed, GetNoticeList),
            ["tordaria/orderAffirm"] = (Kind.Signed, OrderAffirm),
        };

        /// <summary>Answers a client call, or null when the path is none of them.</summary>
        private static Reply Api(string path, HttpListenerRequest req, string text)
        {
            if (!Routes.TryGetValue(path, out var route))
            {
                return null;
            }
            Reply reply;
            try
            {
                JsonObject body = new JsonObject();
                if (text.Trim() != "" && text.Trim() != "null")
                {
                    body = JsonNode.Parse(text) as JsonObject ?? throw new Fail("bad request body");
                }
                Call c = new Call { req = req, body = body, session = SessionOf(req) };
                if (route.kind == Kind.Signed)
                {
                    string mchId = c.P("mchId");
                    c.mch = mchId != "" ? store.Merchant(mchId) : (c.session == null ? null : store.Merchant(c.session.mchId));
                    if (c.mch == null)
                    {
                        throw mchId == "" ? new Fail("Not logged in or the session has expired, please log in again", "NO_SESSION") : new Fail("Unknown merchant " + mchId);
                    }
                    if (!SignOk(body, c.mch.signKey))
                    {
                        throw new Fail("Signature check failed", "SIGN_ERROR");
                    }
                }
                if (route.kind != Kind.Open)
                {
                    string mchId = route.kind == Kind.Session ? c.P("mchId") : c.mch?.mchId;
                    if (c.session == null || (mchId != null && c.session.mchId != mchId))
                    {
                        throw new Fail("Not logged in or the session has expired, please log in again", "NO_SESSION");
                    }
                    c.mch = store.Merchant(c.session.mchId);
                }
                reply = Envelope(1, "SUCCESS", ToJson(route.fn(c)));
            }
            catch (Fail f)
            {
                reply = Envelope(0, f.code, f.Message);
            }
            catch (System.Text.Json.JsonException)
            {
                reply = Envelope(0, "FAIL", "bad request body");
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + path + " -> " + System.Text.Encoding.UTF8.GetString(reply.body));
            return reply;
        }

        // ---------------------------------------------------------------- login and accounts

        private static object Login(Call c)
        {
            string username = c.P("username"), password = Str(c.body["password"]), bankCode = c.P("bankCode");
            User u = store.UserByLogin(username);
            Merchant m = u == null ? null : store.Merchant(u.mchId);
            if (u == null || m == null || u.password != password)
            {
                throw new Fail("Wrong account or password");
            }
            if (!string.Equals(m.bankCode, bankCode, StringComparison.OrdinalIgnoreCase))
            {
                throw new Fail("This account does not belong to bank code " + bankCode);
            }
            if (!u.enabled)
            {
                throw new Fail("This account is disabled");
            }
            return MchModel(u, store.NewSession(u));
        }

        /// <summary>What the client keeps as CommonUtil.mchModel after a login.</summary>
        private static D MchModel(User u, Session s)
        {
            Merchant m = store.Merchant(u.mchId);
            D d = UserRow(u);
            d["mchName"] = m.mchName;
            d["merchantShortName"] = m.merchantShortName;
            d["tradeName"] = m.commodityName;
            // Every trade type the client may offer; the merchant's own privileges are checked when paying.
            d["serviceType"] = string.Join(",", store.providers.SelectMany(p => new[] { p.micropayTradeType, p.nativeTradeType, p.fixedCodeTradeType }).Where(x => !string.IsNullOrEmpty(x)));
            d["signKey"] = m.signKey;
            d["cookieMap"] = new D { ["SKEY"] = s.skey, ["SAUTHID"] = s.sauthid };
            d["feeType"] = m.feeType;
            d["feeFh"] = m.feeFh;
            d["roleType"] = u.isAdmin ? "1" : "2";
            d["themeMd5"] = "";
            d["apiShowListMd5"] = Md5Hex(ToJson(ApiShowData()));
            Dictionary<string, string> names = store.providers.ToDictionary(p => p.apiCode, p => p.providerName);
            d["apiProviderMap"] = names;
            d["payTypeMap"] = names;
            d["refundStateMap"] = store.refundStateMap;
            d["tradeStateMap"] = store.tradeStateMap;
            return d;
        }

        /// <summary>A user as the cashier list and the login show it.</summary>
        private static D UserRow(User u)
        {
            return new D
            {
                ["id"] = u.id,
                ["username"] = u.isAdmin ? u.mchId : u.phone,
                ["realname"] = u.realname,
                ["phone"] = u.phone,
                ["deptname"] = u.deptname,
                ["remark"] = "",
                ["isAdmin"] = u.isAdmin ? "1" : "0",
                ["enabled"] = u.enabled,
                ["mchId"] = u.mchId,
                ["isSysAdmin"] = "0",
                ["isRefundAuth"] = u.isAdmin ? "1" : u.isRefundAuth,
                ["isOrderAuth"] = u.isAdmin ? "1" : u.isOrderAuth,
                ["isTotalAuth"] = u.isAdmin ? "1" : u.isTotalAuth,
                ["isActivityAuth"] = u.isAdmin ? "1" : u.isActivityAuth,
                ["delete"] = u.deleted ? "1" : "0",
            };
        }

        private static object GetAuthCode(Call c)
        {
            string phone = c.P("telephone") != "" ? c.P("telephone") : c.P("phone");
            string mchId = c.P("mchId");
            User u = store.users.FirstOrDefault(x => !x.deleted && x.phone == phone && phone != "" && (mchId == "" || x.mchId == mchId));
            if (u == null)
            {
                throw new Fail("This phone number is not registered");
            }
            SmsCode sms = new SmsCode { phone = phone, code = Random.Shared.Next(100000, 1000000).ToString(), time = DateTime.Now };
            store.smsCodes.Add(sms);
            Console.WriteLine("[SMS] to " + phone + ": verification code " + sms.code);
            return new D { ["telephone"] = phone, ["validMinutes"] = settings.smsCodeMinutes };
        }

        private static object SetPasswordForPhone(Call c)
        {
            string phone = c.P("telephone"), code = c.P("phoneCode"), password = Str(c.body["password"]);
            SmsCode sms = store.smsCodes.LastOrDefault(x => x.phone == phone && !x.used);
            if (sms == null || sms.code != code || sms.time.AddMinutes(settings.smsCodeMinutes) < DateTime.Now)
            {
                throw new Fail("Wrong or expired verification code");
            }
            CheckNewPassword(password, Str(c.body["repPassword"]));
            sms.used = true;
            List<User> owners = store.users.Where(x => !x.deleted && x.phone == phone).ToList();
            owners.ForEach(x => x.password = password);
            return new D { ["telephone"] = phone, ["users"] = owners.Count };
        }

        private static void CheckNewPassword(string password, string repPassword)
        {
            if (password == "")
            {
                throw new Fail("The new password is empty");
            }
            if (password != repPassword)
            {
                throw new Fail("The two passwords differ");
            }
        }

        private static object ResetPwd(Call c)
        {
            User u = store.UserById(c.mch.mchId, c.P("userId"));
            if (u == null || (c.P("telephone") != "" && c.P("telephone") != u.phone))
            {
                throw new Fail("Unknown user");
            }
            if (u.password != Str(c.body["oldPassword"]))
            {
                throw new Fail("The old password is wrong");
            }
            CheckNewPassword(Str(c.body["password"]), Str(c.body["repPassword"]));
            u.password = Str(c.body["password"]);
            return new D { ["userId"] = u.id };
        }

        private static object CreateQrLogin(Call c)
        {
            QrLogin q = new QrLogin { loginSeq = Guid.NewGuid().ToString("N"), created = DateTime.Now };
            store.qrLogins.Add(q);
            return new D { ["loginSeq"] = q.loginSeq, ["qrType"] = "login" };
        }

        /// <summary>
        /// code 0 while waiting for the phone, 1 once confirmed (data = the MchModel with a new session);
        /// a QR login cancelled on the phone or older than qrLoginTimeoutSeconds fails (result 0).
        /// </summary>
        private static object CheckQrLogin(Call c)
        {
            QrLogin q = store.qrLogins.FirstOrDefault(x => x.loginSeq == c.P("loginId"));
            if (q == null)
            {
                throw new Fail("Unknown QR login");
            }
            if (q.code == 0 && q.created.AddSeconds(settings.qrLoginTimeoutSeconds) < DateTime.Now)
            {
                q.code = 3;
            }
            if (q.code == 2 || q.code == 3)
            {
                throw new Fail(q.code == 2 ? "The QR login was cancelled on the phone" : "The QR code has expired, please refresh it", "QR_INVALID");
            }
            User u = q.code == 1 ? store.UserById(q.session.mchId, q.userId) : null;
            return new D { ["code"] = q.code, ["msg"] = q.code == 1 ? "confirmed" : "waiting for the phone to confirm", ["data"] = u == null ? null : MchModel(u, q.session) };
        }

        private static object ConnectProxy(Call c)
        {
            return new D { ["connected"] = true, ["via"] = c.req.Headers["Via"] ?? "", ["remote"] = c.req.RemoteEndPoint.ToString() };
        }

        // ---------------------------------------------------------------- cashiers

        private static object SaveOrUpdateUser(Call c)
        {
            string id = c.P("id"), phone = c.P("phone"), realname = c.P("realname");
            if (phone == "" || realname == "")
            {
                throw new Fail("Phone and name are required");
            }
            User u = null;
            if (id != "")
            {
                u = store.UserById(c.mch.mchId, id);
                if (u == null || u.isAdmin)
                {
                    throw new Fail("Unknown cashier " + id);
                }
            }
            if (store.users.Any(x => !x.deleted && x != u && x.phone == phone))
            {
                throw new Fail("The phone number " + phone + " is already used");
            }
            if (u == null)
            {
                int next = store.users.Select(x => int.TryParse(x.id, out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
                u = new User { id = next.ToString(), mchId = c.mch.mchId, password = settings.defaultCashierPassword };
                store.users.Add(u);
            }
            u.phone = phone;
            u.username = phone;
            u.realname = realname;
            u.deptname = c.P("deptname");
            u.isRefundAuth = c.P("isRefundAuth") == "1" ? "1" : "0";
            u.isOrderAuth = c.P("isOrderAuth") == "1" ? "1" : "0";
            u.isTotalAuth = c.P("isTotalAuth") == "1" ? "1" : "0";
            u.isActivityAuth = c.P("isActivityAuth") == "1" ? "1" : "0";
            u.enabled = !c.P("enabled").Equals("false", StringComparison.OrdinalIgnoreCase);
            return UserRow(u);
        }

        private static object QueryPageCashier(Call c)
        {
            int page = Math.Max(0, ParseInt(c.P("page"), 0)), size = ParseInt(c.P("pageSize"), 8);
            size = size < 1 ? 8 : size;
            string search = c.P("searchContent");
            List<User> list = store.users.Where(u => !u.deleted && !u.isAdmin && u.mchId == c.mch.mchId
                && (search == "" || (u.realname ?? "").Contains(search) || (u.phone ?? "").Contains(search))).ToList();
            return new D
            {
                ["currentPage"] = page,
                ["perPage"] = size,
                ["pageCount"] = (list.Count + size - 1) / size,
                ["totalRows"] = list.Count,
                ["data"] = list.Skip(page * size).Take(size).Select(UserRow).ToList(),
            };
        }

        private static object DeleteUser(Call c)
        {
            User u = store.UserById(c.mch.mchId, c.P("id"));
            if (u == null || u.isAdmin)
            {
                throw new Fail("Unknown cashier " + c.P("id"));
            }
            u.deleted = true;
            store.sessions.RemoveAll(s => s.mchId == u.mchId && s.userId == u.id);
            return new D { ["id"] = u.id };
        }

        // ---------------------------------------------------------------- paying

        private static long Money(Call c, string key)
        {
            if (!long.TryParse(c.P(key), NumberStyles.None, CultureInfo.InvariantCulture, out long money) || money < 1 || money > 5000000)
            {
                throw new Fail("Invalid amount: " + c.P(key));
            }
            return money;
        }

        private static Order NewOrder(Call c, Merchant m, Provider p, string kind, string service, long money)
        {
            DateTime now = DateTime.Now;
            string seq = store.NextSeq();
            Order o = new Order
            {
                orderNoMch = now.ToString("yyyyMMddHHmmss") + seq,
                outTradeNo = m.mchId + now.ToString("yyyyMMddHHmmss") + seq,
                mchId = m.mchId,
                apiCode = p.apiCode,
                service = service,
                kind = kind,
                money = money,
                addTime = now,
            };
            if (c != null)
            {
                o.body = c.P("body");
                o.client = c.P("client");
                o.deviceInfo = c.P("deviceInfo");
                o.uId = c.P("uId");
                o.userName = c.P("userName");
            }
            store.orders.Add(o);
            return o;
        }

        /// <summary>
        /// The payment code picks the channel by its first two digits (authCodePrefixes in seed.json).
        /// Its last digit decides what the customer does: 7 refuses, 8 waits for the confirm/cancel
        /// endpoint, 9 waits until micropayAutoPayQueries state queries have passed, others pay at once.
        /// </summary>
        private static object UnifiedMicroPay(Call c)
        {
            long money = Money(c, "money");
            string code = c.P("authCode");
            if (code.Length < 16 || code.Length > 24 || !code.All(char.IsAsciiDigit))
            {
                throw new Fail("Invalid payment code");
            }
            Provider p = store.providers.FirstOrDefault(x => x.authCodePrefixes.Any(code.StartsWith));
            if (p == null)
            {
                throw new Fail("Unsupported payment code");
            }
            if (!c.mch.apiCodes.Contains(p.apiCode) || string.IsNullOrEmpty(p.micropayTradeType))
            {
                throw new Fail("HAS_NO_PRIVILEGE", "HAS_NO_PRIVILEGE");
            }
            if (!store.usedAuthCodes.Add(code))
            {
                throw new Fail("This payment code has already been used");
            }
            char last = code[code.Length - 1];
            if (last == '7')
            {
                throw new Fail("Payment refused by the customer's account (insufficient balance)");
            }
            Order o = NewOrder(c, c.mch, p, "micropay", p.micropayTradeType, money);
            o.authCode = code;
            if (last == '8' || last == '9')
            {
                o.waiting = true;
                o.autoPayLeft = last == '9' ? Math.Max(1, settings.micropayAutoPayQueries) : -1;
            }
            else
            {
                store.Pay(o);
            }
            return OrderState(o);
        }

        private static object UnifiedNativePay(Call c)
        {
            long money = Money(c, "money");
            string apiCode = c.P("apiCode"), service = c.P("service");
            Provider p = apiCode != "" ? store.Provider(apiCode)
                : store.providers.FirstOrDefault(x => (x.nativeTradeType ?? "").Split(',').Contains(service));
            if (p == null || string.IsNullOrEmpty(p.nativeTradeType) || !c.mch.apiCodes.Contains(p.apiCode))
            {
                throw new Fail("HAS_NO_PRIVILEGE", "HAS_NO_PRIVILEGE");
            }
            Order o = NewOrder(c, c.mch, p, "native", p.nativeTradeType.Split(',')[0], money);
            string uuid = baseUrl + "standin/native/pay?outTradeNo=" + o.outTradeNo;
            return new D
            {
                ["uuid"] = uuid,
                ["codeImg"] = uuid,
                ["outTradeNo"] = o.outTradeNo,
                ["service"] = o.service,
                ["payType"] = p.apiCode,
                ["tradeName"] = p.providerName,
                ["money"] = o.money,
                ["addTime"] = Time(o.addTime),
                ["client"] = o.client,
                ["userName"] = o.userName,
                ["deviceInfo"] = o.deviceInfo,
                ["fixedCodeOrder"] = false,
                ["attach"] = "",
            };
        }

        /// <summary>An order as the micropay answer and the state query give it; state 2 is paid.</summary>
        private static D OrderState(Order o)
        {
            return new D
            {
                ["tradeName"] = store.Provider(o.apiCode)?.providerName,
                ["body"] = o.body,
                ["outTradeNo"] = o.outTradeNo,
                ["orderNoMch"] = o.orderNoMch,
                ["transactionId"] = o.transactionId,
                ["mchCreateIp"] = "127.0.0.1",
                ["timeStart"] = Time(o.addTime),
                ["addTime"] = Time(o.addTime),
                ["notifyTime"] = Time(o.tradeTime),
                ["money"] = o.money,
                ["daMoney"] = 0,
                ["state"] = o.state,
                ["tradeState"] = o.state.ToString(),
                ["attach"] = "",
                ["apiCode"] = o.apiCode,
                ["authCode"] = o.authCode,
                ["userName"] = o.userName,
                ["client"] = o.client,
                ["tradeType"] = o.service,
                ["service"] = o.service,
                ["deviceInfo"] = o.deviceInfo,
                ["mchId"] = o.mchId,
            };
        }

        private static object PayQueryOrder(Call c)
        {
            if (c.P("service") != "unified.trade.query")
            {
                throw new Fail("Unknown service " + c.P("service"));
            }
            Order o = store.orders.FirstOrDefault(x => x.mchId == c.mch.mchId && x.outTradeNo == c.P("outTradeNo"))
                ?? throw new Fail("Order not found");
            if (o.waiting && o.autoPayLeft > 0 && --o.autoPayLeft == 0)
            {
                store.Pay(o);
            }
            return OrderState(o);
        }

        private static object UnifiedPayReverse(Call c)
        {
            Order o = store.orders.FirstOrDefault(x => x.mchId == c.mch.mchId && x.outTradeNo == c.P("outTradeNo"))
                ?? throw new Fail("Order not found");
            if (o.state != 1 && o.state != 2)
            {
                throw new Fail("This order can't be reversed in its state (" + o.state + ")");
            }
            o.state = 8;
            o.waiting = false;
            return new D { ["outTradeNo"] = o.outTradeNo, ["state"] = o.state };
        }

        // ---------------------------------------------------------------- orders and refunds

        private static object QueryOrderDetail(Call c)
        {
            Order o = store.FindOrder(c.mch.mchId, c.P("orderNoMch")) ?? throw new Fail("Order not found");
            long refundable = store.Refundable(o);
            User u = o.uId == "" ? null : store.users.FirstOrDefault(x => x.mchId == o.mchId && x.id == o.uId);
            return new D
            {
                ["outTradeNo"] = o.outTradeNo,
                ["orderNoMch"] = o.orderNoMch,
                ["transactionId"] = o.transactionId,
                ["mchId"] = o.mchId,
                ["mchName"] = c.mch.mchName,
                ["userId"] = o.uId,
                ["userName"] = o.userName,
                ["realName"] = u?.realname ?? "",
                ["tradeState"] = o.state,
                ["tradeStateText"] = store.tradeStateMap.GetValueOrDefault(o.state.ToString(), ""),
                ["tradeType"] = o.service,
                ["tradeName"] = store.Provider(o.apiCode)?.providerName,
                ["apiCode"] = o.apiCode,
                ["addTime"] = Time(o.addTime),
                ["tradeTime"] = Time(o.tradeTime),
                ["tradeTimeNew"] = Time(o.tradeTime ?? o.addTime),
                ["notifyTime"] = Time(o.tradeTime),
                ["body"] = o.body,
                ["client"] = o.client,
                ["deviceInfo"] = o.deviceInfo,
                ["money"] = o.money,
                ["refundMoney"] = store.Refunded(o, 1),
                ["rfMoneyIng"] = store.Refunded(o, 0),
                ["rufundMark"] = (o.state == 2 || o.state == 4) && refundable > 0 ? 1 : 0,
                ["canAffirm"] = o.state == 2 ? 1 : 0,
                ["affirm"] = o.affirm,
                ["affirmUser"] = o.affirmUser,
                ["daMoney"] = 0,
                ["attach"] = "",
                ["wxVcardsList"] = new List<object>(),
            };
        }

        private static object OrderAffirm(Call c)
        {
            Order o = store.FindOrder(c.mch.mchId, c.P("orderNoMch")) ?? throw new Fail("Order not found");
            if (o.state != 2)
            {
                throw new Fail("Only a paid order can be confirmed");
            }
            if (o.affirm == "1")
            {
                throw new Fail("This order was already confirmed by " + o.affirmUser);
            }
            o.affirm = "1";
            o.affirmUser = c.P("affirmUser");
            return new D { ["orderNoMch"] = o.orderNoMch, ["affirm"] = o.affirm, ["affirmUser"] = o.affirmUser };
        }

        private static object TordariaRefund(Call c)
        {
            Order o = store.FindOrder(c.mch.mchId, c.P("outTradeNo")) ?? throw new Fail("Order not found");
            if (o.state != 2 && o.state != 4)
            {
                throw new Fail("This order can't be refunded in its state (" + o.state + ")");
            }
            if (c.P("totalFee") != o.money.ToString())
            {
                throw new Fail("The order amount does not match");
            }
            if (!long.TryParse(c.P("refundMoney"), NumberStyles.None, CultureInfo.InvariantCulture, out long fee) || fee < 1)
            {
                throw new Fail("Invalid refund amount: " + c.P("refundMoney"));
            }
            long refundable = store.Refundable(o);
            if (fee > refundable)
            {
                throw new Fail("The refund amount exceeds what can still be refunded (" + refundable + " fen)");
            }
            User u = store.UserById(c.mch.mchId, c.P("userId") != "" ? c.P("userId") : c.session.userId);
            if (u == null || (!u.isAdmin && u.isRefundAuth != "1"))
            {
                throw new Fail("No refund permission");
            }
            DateTime now = DateTime.Now;
            string seq = store.NextSeq();
            Refund r = new Refund
            {
                outRefundNo = o.mchId + now.ToString("yyyyMMddHHmmss") + seq,
                refundNo = "5" + o.apiCode.PadLeft(3, '0') + now.ToString("yyyyMMddHHmmss") + seq,
                outTradeNo = o.outTradeNo,
                mchId = o.mchId,
                apiCode = o.apiCode,
                refundFee = fee,
                state = 1,
                addTime = now,
                refundTime = now,
                userId = u.id,
                userName = c.P("userName"),
                client = c.P("client"),
                body = c.P("body"),
            };
            store.refunds.Add(r);
            o.state = 4;
            return new D
            {
                ["tradeState"] = o.state.ToString(),
                ["transactionId"] = o.transactionId,
                ["orderNoMch"] = o.orderNoMch,
                ["orderNo"] = o.orderNoMch,
                ["tradeType"] = o.service,
                ["addTime"] = Time(r.addTime),
                ["addTimeNew"] = Time(r.addTime),
                ["totalFee"] = o.money,
                ["refundMoney"] = r.refundFee,
                ["outTradeNo"] = o.outTradeNo,
                ["outRefundNo"] = r.outRefundNo,
                ["refundNo"] = r.refundNo,
                ["body"] = r.body,
                ["userName"] = r.userName,
                ["userId"] = r.userId,
                ["client"] = r.client,
                ["refundState"] = r.state,
            };
        }

        private static object QueryRefundDetail(Call c)
        {
            Refund r = store.refunds.FirstOrDefault(x => x.mchId == c.mch.mchId && (x.outRefundNo == c.P("outRefundNo") || x.refundNo == c.P("outRefundNo")))
                ?? throw new Fail("Refund not found");
            Order o = store.orders.First(x => x.outTradeNo == r.outTradeNo);
            User u = store.users.FirstOrDefault(x => x.mchId == r.mchId && x.id == r.userId);
            return new D
            {
                ["outRefundNo"] = r.outRefundNo,
                ["refundNo"] = r.refundNo,
                ["refundState"] = r.state,
                ["refundMoney"] = r.refundFee,
                ["refundFee"] = r.refundFee,
                ["refundChannel"] = "ORIGINAL",
                ["addTime"] = Time(r.addTime),
                ["addTimeNew"] = Time(r.addTime),
                ["refundTime"] = Time(r.refundTime),
                ["userId"] = r.userId,
                ["userName"] = r.userName,
                ["realName"] = u?.realname ?? "",
                ["client"] = r.client,
                ["body"] = r.body,
                ["totalFee"] = o.money,
                ["outTradeNo"] = o.outTradeNo,
                ["orderNo"] = o.orderNoMch,
                ["transactionId"] = o.transactionId,
                ["tradeType"] = o.service,
                ["tradeName"] = store.Provider(o.apiCode)?.providerName,
                ["tradeState"] = o.state,
                ["tradeTime"] = Time(o.tradeTime),
                ["tradeTimeNew"] = Time(o.tradeTime ?? o.addTime),
                ["mchId"] = r.mchId,
                ["mchName"] = c.mch.mchName,
                ["attach"] = "",
            };
        }

        /// <summary>A user id filters only for a cashier; the admin (or none) sees the whole merchant.</summary>
        private static string CashierFilter(Call c, string userId)
        {
            User u = store.UserById(c.mch.mchId, userId);
            return u != null && !u.isAdmin ? u.id : "";
        }

        private static DateTime ParseTime(string text, DateTime fallback)
        {
            string[] formats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy/MM/dd HH:mm:ss", "yyyy/M/d HH:mm:ss", "yyyy/MM/dd", "yyyy/M/d", "yyyyMMdd" };
            if (DateTime.TryParseExact(text, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime t)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out t))
            {
                return t;
            }
            return fallback;
        }

        private static int ParseInt(string text, int fallback)
        {
            return int.TryParse(text, out int n) ? n : fallback;
        }

        /// <summary>1-based page of a list, with the paging numbers the client reads.</summary>
        private static D Page<T>(Call c, List<T> all, Func<T, D> row)
        {
            int page = Math.Max(1, ParseInt(c.P("page"), 1)), size = ParseInt(c.P("pageSize"), 6);
            size = size < 1 ? 6 : size;
            return new D
            {
                ["currentPage"] = page,
                ["perPage"] = size,
                ["pageCount"] = (all.Count + size - 1) / size,
                ["totalRows"] = all.Count,
                ["data"] = all.Skip((page - 1) * size).Take(size).Select(row).ToList(),
            };
        }

        private static object OrderList(Call c)
        {
            DateTime from = ParseTime(c.P("startDate"), DateTime.Today).Date, to = ParseTime(c.P("endDate"), DateTime.Today).Date.AddDays(1);
            string cashier = CashierFilter(c, c.P("userId"));
            List<string> apis = c.L("apiProviderList"), states = c.L("tradeStateList");
            List<Order> list = store.orders.Where(o => o.mchId == c.mch.mchId && o.addTime >= from && o.addTime < to
                && (cashier == "" || o.uId == cashier) && (apis.Count == 0 || apis.Contains(o.apiCode))
                && (states.Count == 0 || states.Contains(o.state.ToString()))).OrderByDescending(o => o.addTime).ToList();
            return Page(c, list, o => new D
            {
                ["orderNoMch"] = o.orderNoMch,
                ["outTradeNo"] = o.outTradeNo,
                ["transactionId"] = o.transactionId,
                ["mchId"] = o.mchId,
                ["mchName"] = c.mch.mchName,
                ["operno"] = o.userName,
                ["money"] = o.money,
                ["totalFee"] = o.money,
                ["tradeState"] = o.state,
                ["tradeStateText"] = store.tradeStateMap.GetValueOrDefault(o.state.ToString(), ""),
                ["addTime"] = Time(o.addTime),
                ["tradeTime"] = Time(o.tradeTime),
                ["tradeTimeNew"] = Time(o.tradeTime ?? o.addTime),
                ["apiProvider"] = o.apiCode,
            });
        }

        private static bool RefundOfCashier(Refund r, string cashier)
        {
            return cashier == "" || r.userId == cashier || store.orders.Any(o => o.outTradeNo == r.outTradeNo && o.uId == cashier);
        }

        private static object RefundList(Call c)
        {
            DateTime from = ParseTime(c.P("startDate"), DateTime.Today).Date, to = ParseTime(c.P("endDate"), DateTime.Today).Date.AddDays(1);
            string cashier = CashierFilter(c, c.P("userId")), state = c.P("refundState");
            List<string> apis = c.L("apiProviderList");
            List<Refund> list = store.refunds.Where(r => r.mchId == c.mch.mchId && r.addTime >= from && r.addTime < to
                && RefundOfCashier(r, cashier) && (apis.Count == 0 || apis.Contains(r.apiCode))
                && (state == "" || state == r.state.ToString())).OrderByDescending(r => r.addTime).ToList();
            return Page(c, list, r =>
            {
                Order o = store.orders.First(x => x.outTradeNo == r.outTradeNo);
                return new D
                {
                    ["refundNo"] = r.refundNo,
                    ["outRefundNo"] = r.outRefundNo,
                    ["outTradeNo"] = r.outTradeNo,
                    ["transactionId"] = o.transactionId,
                    ["mchId"] = r.mchId,
                    ["totalFee"] = o.money,
                    ["refundFee"] = r.refundFee,
                    ["refundState"] = r.state,
                    ["addTimeNew"] = Time(r.addTime),
                    ["refundTimeNew"] = Time(r.refundTime ?? r.addTime),
                    ["tradeType"] = o.service,
                    ["tradeName"] = store.Provider(r.apiCode)?.providerName,
                    ["apiProvider"] = int.Parse(r.apiCode),
                    ["providerName"] = store.Provider(r.apiCode)?.providerName,
                };
            });
        }

        /// <summary>
        /// Paid orders (states 2 and 4) by pay time and successful refunds by refund time inside
        /// [startTime, endTime], per channel; the same sums for every countMethod.
        /// </summary>
        private static object OrderCount(Call c)
        {
            DateTime from = ParseTime(c.P("startTime"), DateTime.Today), to = ParseTime(c.P("endTime"), DateTime.Today.AddDays(1).AddSeconds(-1));
            string cashier = CashierFilter(c, c.P("userId")), api = c.P("apiProvider");
            List<Order> paid = store.orders.Where(o => o.mchId == c.mch.mchId && (o.state == 2 || o.state == 4)
                && o.tradeTime >= from && o.tradeTime <= to && (cashier == "" || o.uId == cashier) && (api == "" || o.apiCode == api)).ToList();
            List<Refund> refunded = store.refunds.Where(r => r.mchId == c.mch.mchId && r.state == 1
                && r.refundTime >= from && r.refundTime <= to && RefundOfCashier(r, cashier) && (api == "" || r.apiCode == api)).ToList();
            List<D> dataList = paid.Select(o => o.apiCode).Union(refunded.Select(r => r.apiCode)).OrderBy(a => int.Parse(a)).Select(a => new D
            {
                ["payTypeId"] = int.Parse(a),
                ["payTypeName"] = store.Provider(a)?.providerName,
                ["successFee"] = paid.Where(o => o.apiCode == a).Sum(o => o.money),
                ["successCount"] = paid.Count(o => o.apiCode == a),
                ["refundFee"] = refunded.Where(r => r.apiCode == a).Sum(r => r.refundFee),
                ["refundCount"] = refunded.Count(r => r.apiCode == a),
            }).ToList();
            return new D
            {
                ["countTotalFee"] = paid.Sum(o => o.money),
                ["countTotalCount"] = paid.Count,
                ["countTotalRefundFee"] = refunded.Sum(r => r.refundFee),
                ["countTotalRefundCount"] = refunded.Count,
                ["dataList"] = dataList,
            };
        }

        // ---------------------------------------------------------------- settings, notices, version

        private static object FindTradeRemark(Call c)
        {
            return new D { ["commodityName"] = c.mch.commodityName ?? "" };
        }

        private static object AddTradeRemark(Call c)
        {
            c.mch.commodityName = c.P("commodityName");
            return new D { ["commodityName"] = c.mch.commodityName };
        }

        private static object FindEquipmentNumber(Call c)
        {
            store.equipment.TryGetValue(c.mch.mchId + "|" + c.P("cashierAddress"), out string code);
            return new D { ["cashierAddress"] = c.P("cashierAddress"), ["equipmentCode"] = code ?? "" };
        }

        /// <summary>treType "2" or an empty equipmentCode removes the number; any other treType ("1") sets it.</summary>
        private static object AddEquipmentNumber(Call c)
        {
            string address = c.P("cashierAddress"), code = c.P("equipmentCode"), key = c.mch.mchId + "|" + address;
            if (address == "")
            {
                throw new Fail("The cashier address is empty");
            }
            if (c.P("treType") == "2" || code == "")
            {
                store.equipment.Remove(key);
                return new D { ["cashierAddress"] = address, ["equipmentCode"] = "" };
            }
            if (store.equipment.Any(e => e.Key.StartsWith(c.mch.mchId + "|") && e.Key != key && e.Value == code))
            {
                throw new Fail("Terminal number " + code + " is already used by another cashier machine");
            }
            store.equipment[key] = code;
            return new D { ["cashierAddress"] = address, ["equipmentCode"] = code };
        }

        private static object GetNoticeList(Call c)
        {
            string channel = c.P("mehtod");
            DateTime now = DateTime.Now;
            return new D
            {
                ["data"] = store.notices.Where(n => (channel == "" || n.channel == channel)
                    && ParseTime(n.startTime, DateTime.MinValue) <= now && now <= ParseTime(n.endTime, DateTime.MaxValue))
                    .Select(n => new D
                    {
                        ["id"] = n.id,
                        ["title"] = n.title,
                        ["channel"] = n.channel,
                        ["startTime"] = n.startTime,
                        ["endTime"] = n.endTime,
                        ["noticeContentUrl"] = baseUrl + "standin/notice/" + n.id,
                    }).ToList(),
            };
        }

        private static object CheckinVersion(Call c)
        {
            int verCode = ParseInt(c.P("verCode"), 0);
            VersionEntry v = store.versions.Where(x => string.Equals(x.bankCode, c.P("bankCode"), StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(x => x.verCode).FirstOrDefault();
            if (v == null || v.verCode <= verCode)
            {
                throw new Fail("This is already the latest version", "LATEST");
            }
            return new D
            {
                ["id"] = v.verCode,
                ["verName"] = v.verName,
                ["verCode"] = v.verCode,
                ["updated_at"] = v.updated_at,
                ["subDesc"] = v.subDesc,
                ["downCount"] = 0,
                ["isUpdate"] = v.isUpdate,
                ["filePath"] = baseUrl + "standin/download/" + v.fileName,
                ["fileMd5"] = v.fileMd5,
                ["updateVersion"] = v.verCode,
            };
        }

        /// <summary>Every channel the platform has; the md5 is the one the login's apiShowListMd5 carries.</summary>
        private static List<D> ApiShowData()
        {
            return store.providers.Select(p => new D
            {
                ["apiCode"] = p.apiCode,
                ["providerName"] = p.providerName,
                ["bigIconUrl"] = baseUrl + "standin/icon/" + p.apiCode + "_big.png",
                ["smallIconUrl"] = baseUrl + "standin/icon/" + p.apiCode + "_small.png",
                ["color"] = p.color,
                ["micropayTradeType"] = p.micropayTradeType ?? "",
                ["nativeTradeType"] = p.nativeTradeType ?? "",
                ["fixedCodeTradeType"] = p.fixedCodeTradeType ?? "",
            }).ToList();
        }

        /// <summary>
        /// nns = upper MD5 of "tordariaRs=" + the tordariaRs header + "&key=" + lower MD5(signKey + SKEY).
        /// </summary>
        private static object ApiShowList(Call c)
        {
            string rs = c.req.Headers["tordariaRs"] ?? "";
            string key = Md5Hex(c.mch.signKey + c.session.skey);
            Dictionary<string, string> map = new Dictionary<string, string> { ["tordariaRs"] = rs };
            if (rs == "" || c.P("nns") != MakeSign(map, key, StringComparer.Ordinal))
            {
                throw new Fail("Signature check failed", "SIGN_ERROR");
            }
            List<D> data = ApiShowData();
            return new D { ["md5"] = Md5Hex(ToJson(data)), ["data"] = data };
        }
    }
}
