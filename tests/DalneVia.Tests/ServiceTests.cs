using System;
using System.Linq;
using System.Net;
using DalneVia.contant;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.result;
using DalneVia.tools;
using Xunit;

namespace DalneVia.Tests
{
    /// <summary>
    /// Each payment-server call through TordariaService, as the program makes it, against the
    /// stand-in (seed: merchant 100001, admin 100001/admin123, cashier 13800000001/123456).
    /// </summary>
    [Collection("App")]
    public class ServiceTests
    {
        private static readonly TordariaService Api = TordariaService.getInstance();
        private static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

        public ServiceTests()
        {
            TestApp.Start();
        }

        /// <summary>Logs in and keeps the session as LoginUtil.successLogin does.</summary>
        internal static MchModel Login(string user = "100001", string pwd = "admin123")
        {
            LoginResult r = TordariaService.getInstance().login(new LoginForm { username = user, password = pwd, bankCode = ConfigConstantUtil.GetBankCode() });
            Assert.Equal(Contant.RESULT_SUCCESS, r.result);
            CommonUtil.setMchModel(r.data);
            CommonUtil.setHttpCook(r.data.cookieMap.SKEY, r.data.cookieMap.SAUTHID);
            return r.data;
        }

        internal static string Get(string path)
        {
            using (var c = new WebClient { Encoding = System.Text.Encoding.UTF8 }) return c.DownloadString(TestApp.ServerUrl + path);
        }

        private static T Signed<T>(T form, MchModel m) where T : BaseForm
        {
            form.mchId = m.mchId;
            form.signKey = m.signKey;
            return form;
        }

        /// <summary>A micropay of fen by the given payment code; returns the order's outTradeNo.</summary>
        internal static MicroPayResult MicroPay(MchModel m, string money, string authCode)
        {
            return Api.unifiedMicroPay(Signed(new MicroPayForm { money = money, authCode = authCode, body = "test", client = CommonUtil.DEVICE_TORDARIA_TYPE_PC }, m));
        }

        [Fact]
        public void Login_GivesTheMerchantWithSessionAndMaps_AndAWrongPasswordIsRefused()
        {
            MchModel m = Login();
            Assert.Equal("100001", m.mchId);
            Assert.False(string.IsNullOrEmpty(m.signKey));
            Assert.NotEmpty(m.payTypeMap);
            LoginResult bad = Api.login(new LoginForm { username = "100001", password = "nope", bankCode = ConfigConstantUtil.GetBankCode() });
            Assert.Equal(Contant.RESULT_FAIL, bad.result);
            Assert.Null(bad.data);
        }

        [Fact]
        public void ApiShowList_VerifiesNns_AndListsTheChannelsWithTheLoginMd5()
        {
            MchModel m = Login();
            ApiShowListResult r = Api.apiShowList();
            Assert.Equal(m.apiShowListMd5, ConfigUtil.getAgainClearConfigModel().ApiShowListMd5);
            Assert.Contains(r.apiShowListClass, a => a.apiCode == "1");
            CommonUtil.setHttpCook("forged", "forged");
            Assert.NotEqual(Contant.RESULT_SUCCESS, Api.apiShowList().result);
        }

        [Fact]
        public void MicroPay_PaysAtOnce_OrWaitsForThePassword_ThenPollsAndReverses()
        {
            MchModel m = Login();
            MicroPayResult paid = MicroPay(m, "1234", "134567890123456781");
            Assert.Equal(Contant.RESULT_SUCCESS, paid.result);
            QueryOrderStatusResult s = Api.payQueryOrder(Signed(new QueryOrderStatusForm { service = Contant.UNIFIED_SEARCH_ORDER, outTradeNo = paid.microPayClass.outTradeNo }, m));
            Assert.Equal(2, s.messageClass.state);

            MicroPayResult waiting = MicroPay(m, "500", "134567890123456788");
            string no = waiting.microPayClass.outTradeNo;
            Assert.NotEqual(2, Api.payQueryOrder(Signed(new QueryOrderStatusForm { service = Contant.UNIFIED_SEARCH_ORDER, outTradeNo = no }, m)).messageClass.state);
            Assert.Equal(Contant.RESULT_SUCCESS, Api.unifiedPayReverse(Signed(new ReverseForm { outTradeNo = no }, m)).result);
            Assert.Equal(8, Api.payQueryOrder(Signed(new QueryOrderStatusForm { service = Contant.UNIFIED_SEARCH_ORDER, outTradeNo = no }, m)).messageClass.state);

            Assert.NotEqual(Contant.RESULT_SUCCESS, MicroPay(m, "100", "134567890123456787").result);
        }

        [Fact]
        public void BadSignature_IsRefused()
        {
            MchModel m = Login();
            var form = new SearchOrderForm { orderNoMch = "x", mchId = m.mchId, signKey = "wrong-key" };
            SearchOrderResult r = Api.queryOrderDetail(form);
            Assert.NotEqual(Contant.RESULT_SUCCESS, r.result);
        }

        [Fact]
        public void NativePay_GivesAPayerLink_ThatPaysTheOrder_AndAnUnknownChannelHasNoPrivilege()
        {
            MchModel m = Login();
            NativePayResult r = Api.unifiedNativePay(Signed(new NativePayForm { money = "800", apiCode = "1", body = "t", client = "PC" }, m));
            Assert.Equal(Contant.RESULT_SUCCESS, r.result);
            Assert.StartsWith("http://127.0.0.1", r.nativePayClass.uuid);
            Get("standin/native/pay?outTradeNo=" + r.nativePayClass.outTradeNo + "&act=1");
            Assert.Equal(2, Api.payQueryOrder(Signed(new QueryOrderStatusForm { service = Contant.UNIFIED_SEARCH_ORDER, outTradeNo = r.nativePayClass.outTradeNo }, m)).messageClass.state);

            NativePayResult refused = Api.unifiedNativePay(Signed(new NativePayForm { money = "800", apiCode = "3", body = "t", client = "PC" }, m));
            Assert.Equal("HAS_NO_PRIVILEGE", refused.message);
        }

        [Fact]
        public void OrderDetail_Affirm_Refund_AndRefundDetail_KeepTheRefundableAmount()
        {
            MchModel m = Login();
            MicroPayClass o = MicroPay(m, "1000", "284567890123456781").microPayClass;
            SearchOrderResult d = Api.queryOrderDetail(Signed(new SearchOrderForm { orderNoMch = o.orderNoMch }, m));
            Assert.Equal(2, d.searchOrderClass.tradeState);
            Assert.Equal(1, d.searchOrderClass.rufundMark);

            Assert.Equal(Contant.RESULT_SUCCESS, Api.orderAffirm(Signed(new AffirmForm { orderNoMch = o.orderNoMch, affirmUser = "店长(1)", uId = m.id, client = "PC" }, m)).result);

            TordariaRefundForm refund = Signed(new TordariaRefundForm { outTradeNo = o.outTradeNo, totalFee = "1000", refundMoney = "400", client = "PC", userId = m.id, userName = m.realname }, m);
            TordariaRefundResult rr = Api.tordariaRefund(refund);
            Assert.Equal(Contant.RESULT_SUCCESS, rr.result);
            refund.refundMoney = "700";
            Assert.NotEqual(Contant.RESULT_SUCCESS, Api.tordariaRefund(refund).result);

            RefundDetailResult rd = Api.queryRefundDetail(Signed(new SearchRefundOrderForm { outRefundNo = rr.messageClass.outRefundNo }, m));
            Assert.Equal(400, rd.messageClass.refundMoney);
            SearchOrderResult after = Api.queryOrderDetail(Signed(new SearchOrderForm { orderNoMch = o.orderNoMch }, m));
            Assert.Equal(400, after.searchOrderClass.refundMoney);

            SearchOrderResult unknown = Api.queryOrderDetail(Signed(new SearchOrderForm { orderNoMch = "no-such-order" }, m));
            Assert.NotEqual(Contant.RESULT_SUCCESS, unknown.result);
        }

        [Fact]
        public void Lists_AndCounts_AreComputedFromTheStoredOrdersAndRefunds()
        {
            MchModel m = Login();
            OrderCountResult before = Api.orderCount(Signed(new OrderCountForm { startTime = Today + " 00:00:00", endTime = Today + " 23:59:59", countMethod = "2", freeQueryTime = "0" }, m));
            MicroPay(m, "250", "254567890123456781");
            OrderCountResult after = Api.orderCount(Signed(new OrderCountForm { startTime = Today + " 00:00:00", endTime = Today + " 23:59:59", countMethod = "2", freeQueryTime = "0" }, m));
            Assert.Equal(before.orderCountClass.countTotalFee + 250, after.orderCountClass.countTotalFee);
            Assert.Equal(before.orderCountClass.countTotalCount + 1, after.orderCountClass.countTotalCount);

            SearchPayListResult list = Api.orderList(Signed(new SearchPayListForm { startDate = Today, endDate = Today, page = "1", pageSize = "6", apiProviderList = "2" }, m));
            Assert.Equal(1, list.currentPage);
            Assert.NotEmpty(list.list);
            Assert.All(list.list, o => Assert.Equal("2", o.apiProvider));
            Assert.True(list.list.Count <= 6);

            SearchRefundListResult refunds = Api.refundList(Signed(new SearchRefundListForm { startDate = "2000-01-01", endDate = "2000-01-01", page = "1", pageSize = "6" }, m));
            Assert.Null(refunds.list);
        }

        [Fact]
        public void Cashiers_AreAddedSearchedAndDeleted_AndANewCashierCanLogIn()
        {
            MchModel m = Login();
            string phone = "1390000" + new Random().Next(1000, 9999);
            var add = Signed(new AddCashierForm { phone = phone, realname = "李四", deptname = "二店", isRefundAuth = "0", isOrderAuth = "1", isTotalAuth = "1", isActivityAuth = "0", enabled = true }, m);
            Assert.Equal(Contant.RESULT_SUCCESS, Api.saveOrUpdateTordariaUser(add).result);
            Assert.NotEqual(Contant.RESULT_SUCCESS, Api.saveOrUpdateTordariaUser(add).result);

            QueryCashierResult found = Api.queryPageCashier(Signed(new QueryCashierForm { page = "0", pageSize = "8", searchContent = phone }, m));
            MchModel cashier = found.list.Single();
            Login(phone, "123456");

            m = Login();
            Assert.Equal(Contant.RESULT_SUCCESS, Api.deleteTordariaUser(Signed(new DelCashierForm { id = cashier.id }, m)).result);
            Assert.Null(Api.queryPageCashier(Signed(new QueryCashierForm { page = "0", pageSize = "8", searchContent = phone }, m)).list);
            Assert.Equal(Contant.RESULT_FAIL, Api.login(new LoginForm { username = phone, password = "123456", bankCode = ConfigConstantUtil.GetBankCode() }).result);
        }

        [Fact]
        public void ForgottenPassword_IsSetWithTheSmsCode_AndResetWithTheOldOne()
        {
            MchModel m = Login();
            string phone = "1391111" + new Random().Next(1000, 9999);
            Api.saveOrUpdateTordariaUser(Signed(new AddCashierForm { phone = phone, realname = "王五", deptname = "", isRefundAuth = "0", isOrderAuth = "0", isTotalAuth = "0", isActivityAuth = "0", enabled = true }, m));
            Assert.Equal(Contant.RESULT_SUCCESS, Api.getAuthCode(new ForgetPwdForm { telephone = phone, mchId = "100001" }).result);
            string code = System.Text.RegularExpressions.Regex.Match(Get("standin/sms?phone=" + phone), "\\d{6}").Value;
            var set = new ModifyPwdForm { telephone = phone, phoneCode = "000000" == code ? "111111" : "000000", password = "newpass88", repPassword = "newpass88" };
            Assert.NotEqual(Contant.RESULT_SUCCESS, Api.setPasswordForPhone(set).result);
            set.phoneCode = code;
            Assert.Equal(Contant.RESULT_SUCCESS, Api.setPasswordForPhone(set).result);

            MchModel c = Login(phone, "newpass88");
            var reset = Signed(new ResetPwdForm { userId = c.id, oldPassword = "wrong", password = "other888", repPassword = "other888" }, c);
            Assert.NotEqual(Contant.RESULT_SUCCESS, Api.resetPwd(reset).result);
            reset.oldPassword = "newpass88";
            Assert.Equal(Contant.RESULT_SUCCESS, Api.resetPwd(reset).result);
            Login(phone, "other888");
        }

        [Fact]
        public void QrLogin_WaitsForThePhone_ThenGivesTheMerchant()
        {
            LoginQrCodeResult qr = Api.createQrLogin();
            string seq = qr.loginQrCodeClass.loginSeq;
            Assert.Equal(0, Api.checkQrLogin(new LoginQrSearchForm { loginId = seq }).loginQrSearchClass.code);
            Get("standin/qrlogin/confirm?loginSeq=" + seq + "&user=100001");
            LoginQrSearchResult done = Api.checkQrLogin(new LoginQrSearchForm { loginId = seq });
            Assert.Equal(1, done.loginQrSearchClass.code);
            Assert.Equal("100001", done.loginQrSearchClass.data.mchId);
        }

        [Fact]
        public void Settings_RemarkEquipmentNoticesVersionAndProxy()
        {
            MchModel m = Login();
            Assert.Equal(Contant.RESULT_SUCCESS, Api.addTradeRemark(Signed(new TradeRemarkForm { commodityName = "水果" }, m)).result);
            Assert.Equal("水果", Api.findTradeRemark(Signed(new BaseForm(), m)).tradeRemarkClass.commodityName);

            var eq = Signed(new EquipmentNumberForm { cashierAddress = CommonUtil.MAC_SIGN + "AABB", treType = "1", equipmentCode = "T01" }, m);
            Assert.Equal(Contant.RESULT_SUCCESS, Api.equipmentNumber(eq).result);
            Assert.Equal("T01", Api.findEquipmentNumber(eq).equipmentClass.equipmentCode);

            Assert.NotEmpty(Api.getNoticeList(new NoticeForm { mehtod = "2", signKey = m.signKey }).list);

            CheckVersionResult v = Api.checkinVersion(new CheckVersionForm { bankCode = ConfigConstantUtil.GetBankCode(), verCode = ContantVersion.VERSION_PAY });
            Assert.True(v.checkVersionClass.verCode > ContantVersion.VERSION_PAY);
            Assert.NotEqual(Contant.RESULT_SUCCESS, Api.checkinVersion(new CheckVersionForm { bankCode = ConfigConstantUtil.GetBankCode(), verCode = 999 }).result);

            Assert.Equal(Contant.RESULT_SUCCESS, Api.proxy(new ProxyForm()).result);
        }
    }
}
