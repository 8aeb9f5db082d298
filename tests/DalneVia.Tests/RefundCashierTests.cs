/*
 * Runs refund and cashier jobs through the logged-in admin's main window against the real server.
 * The modal dialogs these jobs open are answered with Ui.Answering, and the tips they show are
 * collected with Ui.Tips. Test data comes from direct TordariaService calls signed with the
 * current session's mchId and signKey. A random Run number per process keeps names and phones
 * apart between runs. Each test logs in again in the constructor; extra main windows from LoginAs
 * are kept in others and closed in Dispose, together with any DownLoadDialog still open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.dialog;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.page;
using DalneVia.result;
using DalneVia.tools;
using Xunit;
using static DalneVia.Tests.Ui;

namespace DalneVia.Tests
{
    /// <summary>
    /// Refunds and cashiers through the real main window after a real admin login: M8 refund,
    /// M11's cashier choice, M13 cashier management, M14 adding a cashier, and the checks of the
    /// refund and cashier dialogs. Only cashiers added here (phones 17+run+nnn) are changed.
    /// </summary>
    [Collection("App")]
    public class RefundCashierTests : IDisposable
    {
        private static readonly TordariaService Api = TordariaService.getInstance();
        /// <summary>
        /// Six digits, 100000 to 999999, drawn once per process and shared by every test in it.
        /// </summary>
        private static readonly string Run = new Random().Next(100000, 999999).ToString();
        /// <summary>
        /// Counters for payment codes and phones, raised with Interlocked.
        /// </summary>
        private static int seq = 0, phones = 0;
        private readonly MainForm main;
        /// <summary>
        /// Main windows opened by LoginAs, closed after each test.
        /// </summary>
        private readonly List<MainForm> others = new List<MainForm>();

        public RefundCashierTests()
        {
            TestApp.Start();
            main = TestApp.LoginAsAdmin();
            CommonUtil.ShowMainForm(main);
        }

        public void Dispose()
        {
            others.ForEach(f => f.Close());
            // Closes each dialog through BeginInvoke so it runs on the dialog's own thread; ToList
            // copies the list before any close.
            foreach (var d in Ui.Forms().OfType<DownLoadDialog>().ToList()) d.BeginInvoke((MethodInvoker)d.Close);
        }

        private static void Type(Form f, string box, string text)
        {
            // Sets the text directly by control field name, without typing events.
            Field<TextBox>(f, box).Text = text;
        }

        private static string Fen(long fen)
        {
            // Turns a fen count into the money string the window labels are compared with.
            return MoneyUtil.formatSymbolMoneyFenZhYuan(fen.ToString());
        }

        private static T Signed<T>(T form) where T : BaseForm
        {
            // Reads CommonUtil.mchModel, so signing uses whoever logged in last.
            form.mchId = CommonUtil.mchModel.mchId;
            form.signKey = CommonUtil.mchModel.signKey;
            return form;
        }

        /// <summary>An order paid at once (last code digit 1), taken by the given cashier when uId is set.</summary>
        private static MicroPayClass Paid(string money, string uId = "")
        {
            // An 18-digit code: "13", the tick count modulo 10^12 padded to 12 digits, the counter
            // modulo 1000 padded to 3, then "1". The counter keeps two calls in the same tick
            // apart; a counter of 5 gives "005".
            string code = "13" + (DateTime.Now.Ticks % 1000000000000L).ToString("D12") + (Interlocked.Increment(ref seq) % 1000).ToString("D3") + "1";
            // A set uId ties the order to that cashier, and the summary search later groups by it.
            MicroPayResult r = Api.unifiedMicroPay(Signed(new MicroPayForm { money = money, authCode = code, body = "test", client = CommonUtil.DEVICE_TORDARIA_TYPE_PC, uId = uId }));
            Assert.Equal(Contant.RESULT_SUCCESS, r.result);
            return r.microPayClass;
        }

        /// <summary>A phone no other test uses: 17, the run's number, 0 and a count.</summary>
        private static string Phone()
        {
            // An 11-digit phone, e.g. Run 123456 on the third call gives 17123456003; past 99
            // calls the count grows to three digits.
            return "17" + Run + "0" + Interlocked.Increment(ref phones).ToString("D2");
        }

        /// <summary>A cashier added on the server as test data; returns its id.</summary>
        private static string AddCashier(string name, string phone)
        {
            // A cashier with every permission flag "0" and enabled.
            var form = Signed(new AddCashierForm { phone = phone, realname = name, deptname = "一店", isRefundAuth = "0", isOrderAuth = "0", isTotalAuth = "0", isActivityAuth = "0", enabled = true });
            Assert.Equal(Contant.RESULT_SUCCESS, Api.saveOrUpdateTordariaUser(form).result);
            // Searches by phone and requires exactly one match, which is why phones must be
            // unique.
            return Api.queryPageCashier(Signed(new QueryCashierForm { page = "0", pageSize = "8", searchContent = phone })).list.Single().id;
        }

        private void Select(TabPage page)
        {
            main.tabControl.SelectedTab = page;
            // Lets the tab change handlers run before the test goes on.
            Application.DoEvents();
        }

        /// <summary>Logs in through the real login window; returns the new main window, or null with the tips.</summary>
        private MainForm LoginAs(string user, string pwd, List<string> tips)
        {
            var login = new Form_Login();
            login.Show();
            login.textBox_loginname.Text = user;
            login.textBox_loginpass.Text = pwd;
            bool ok = false;
            // ToLogin's result decides success; any tips it shows are added to the caller's list.
            tips.AddRange(Tips(() => ok = LoginUtil.ToLogin(true, login)));
            if (!ok)
            {
                login.Close();
                return null;
            }
            // The successful login's window is kept for Dispose to close.
            others.Add(LoginUtil.mainForm);
            // Dismisses the download offer that can follow a login.
            TestApp.CloseDownloadOffer();
            return LoginUtil.mainForm;
        }

        /// <summary>Searches the order on the Refund tab; answer gets the refund dialog. Returns the tips.</summary>
        private List<string> Refund(string orderNoMch, Action<RefundDialog> answer)
        {
            Select(main.tabPage_Left_Refund);
            main.textBox_refund.Text = orderNoMch;
            // The refund dialog is answered while the search click is in progress, and tips shown
            // during both are returned.
            return Tips(() => Ui.Answering(() => Ui.Click(main.button_refund_search), answer));
        }

        // ------------------------------------------------------------------ jobs

        /// <summary>M8: a refund shows its detail, lowers what the order can still refund and is in the day's refund list.</summary>
        [Fact]
        public void M8_RefundOrder_ShowsDetail_LowersRefundable_AndIsListed()
        {
            MicroPayClass paid = Paid("1000");
            string canRefund = null;
            Assert.Empty(Refund(paid.orderNoMch, d =>
            {
                // Read before the refund, so it shows the full refundable amount.
                canRefund = Field<Label>(d, "label_canrefund_show").Text;
                // 4 yuan is the 400 fen the detail labels show below.
                Type(d, "textBox_money", "4");
                Type(d, "textBox_pwd", "admin123");
                Ui.Click(Field<Control>(d, "button_refund"));
            }));
            Assert.Equal(Fen(1000), canRefund);
            Assert.True(main.panel_refund_detail.Visible);
            Assert.Equal(Fen(1000), main.label_refund_detail_show_1.Text);
            Assert.Equal(Fen(400), main.label_refund_detail_show_2.Text);
            string refundNo = main.label_refund_detail_show_7.Text;
            Assert.False(string.IsNullOrEmpty(refundNo));
            Ui.Click(main.button_refund_detail_back);
            Assert.True(main.panel_refund.Visible);

            string[] shown = null;
            // Opening the dialog again for the same order shows 600 fen still refundable and 400
            // fen refunded.
            Refund(paid.orderNoMch, d =>
            {
                shown = new[] { Field<Label>(d, "label_canrefund_show").Text, Field<Label>(d, "label_refunded_show").Text };
                Ui.Click(Field<Control>(d, "label_close"));
            });
            Assert.Equal(new[] { Fen(600), Fen(400) }, shown);

            Select(main.tabPage_Left_Flow);
            main.tabcontrol_flow.SelectedIndex = 1;
            // Waits up to 10 seconds for MainForm's private static IsEnterSearchList flag, read by
            // reflection, before searching the refund list.
            Ui.WaitFor(() => (bool)typeof(MainForm).GetField("IsEnterSearchList", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null), 10);
            // Cleared so the wait below only passes once a new search has filled it with "1".
            main.label_flow_refund_currentpage.Text = "";
            Ui.Click(main.button_flow_refund_search);
            Assert.True(Ui.WaitFor(() => main.label_flow_refund_currentpage.Text == "1", 10));
            Assert.Equal(refundNo, main.textBox_flow_refund_data_1_3.Text);
            Assert.Equal(Fen(400), main.label_flow_refund_data_1_5.Text);
            // Returns the flow tabs to their first page for later tests.
            main.tabcontrol_flow.SelectedIndex = 0;
        }

        /// <summary>M11: a summary search matching two cashiers asks which one, and totals only the chosen one's orders.</summary>
        [Fact]
        public void M11_SummarySearch_ChoosesAmongCashiers()
        {
            // Both cashiers share this name prefix, so a search for it matches both.
            string name = "选A" + Run;
            string first = AddCashier(name + "甲", Phone());
            string second = AddCashier(name + "乙", Phone());
            Paid("1300", first);
            Paid("700", second);

            Select(main.tabPage_Left_Banlance);
            main.textBox_balance_searchcontent.Text = name;
            int listed = 0;
            Assert.Empty(Tips(() => Ui.Answering<CashierListDialog>(() => Ui.Click(main.button_banlance_search), d =>
            {
                ListView list = Field<ListView>(d, "listView_cashier");
                listed = list.Items.Count;
                // Items are matched by their text against the second cashier's id.
                foreach (ListViewItem item in list.Items) item.Selected = item.Text == second;
                Ui.Click(Field<Control>(d, "button_ok"));
            })));
            Assert.Equal(2, listed);
            Assert.Equal(name + "乙", main.textBox_balance_searchcontent.Text);
            // Only the 700 fen order of the chosen cashier is totalled, as one order.
            Assert.Equal(Fen(700), main.label_total_fee.Text);
            Assert.Equal("1" + Msg("TORDARIA000284"), main.label_total_count.Text);

            main.textBox_balance_searchcontent.Text = "无此人" + Run;
            // A name with no cashier gives exactly one tip.
            Assert.Contains(Msg("TORDARIA000291"), Tips(() => Ui.Click(main.button_banlance_search)).Single());
            main.textBox_balance_searchcontent.Text = "";
        }

        /// <summary>M13: search and page the cashiers, edit one in its row, delete one: it is gone from the list and can't log in.</summary>
        [Fact]
        public void M13_CashierManagement_SearchPageEditDelete()
        {
            // Nine phones built from this prefix plus 0 to 8. They differ from Phone()'s, which
            // have 0 where these have 5.
            string prefix = "17" + Run + "50";
            for (int i = 0; i < 9; i++) AddCashier("管" + i, prefix + i);

            Select(main.tabPage_Left_More);
            main.textBox_searchcontent.Text = prefix;
            Ui.Click(main.panel_more_jump_cashiermgr);
            Assert.True(main.panel_cashier_mgr.Visible);
            // The last of the eight rows is filled, so the ninth cashier goes to a second page:
            // 1/2.
            Assert.True(main.panel_cashier_mgr_data_8.Visible);
            Assert.Equal(Msg("TORDARIA000059") + "1/2", main.label_cashier_show_page.Text);
            Ui.Click(main.button_cashier_pgdn);
            Assert.Equal(Msg("TORDARIA000059") + "2/2", main.label_cashier_show_page.Text);
            // Page two holds only the ninth cashier, and its second row is hidden.
            Assert.Equal(prefix + "8", main.label_cashier_mgr_data_1_3.Text);
            Assert.False(main.panel_cashier_mgr_data_2.Visible);
            Ui.Click(main.label_cashier_firstpage);
            Assert.Equal(prefix + "0", main.label_cashier_mgr_data_1_3.Text);

            // Clicking the first row's name opens the edit dialog, whose save shows one tip.
            Assert.Contains(Msg("TORDARIA000282"), Tips(() => Ui.Answering<CashierDialog>(() => Ui.Click(main.label_cashier_mgr_data_1_2), d =>
            {
                Assert.Equal(prefix + "0", Field<TextBox>(d, "textBox_phone").Text);
                Type(d, "textBox_name", "改名" + Run);
                Type(d, "textBox_dept", "三店");
                Ui.Click(Field<Control>(d, "button_ok"));
            })).Single());
            Assert.Equal("改名" + Run, main.label_cashier_mgr_data_1_2.Text);
            // Searching again shows that the server kept the new name and store, not only the row
            // text.
            Ui.Click(main.button_searchcontent);
            Assert.Equal("改名" + Run, main.label_cashier_mgr_data_1_2.Text);
            Assert.Equal("三店", main.label_cashier_mgr_data_1_4.Text);

            // Deleting from the first row leaves eight cashiers: one page, the first row now shows
            // the phone ending 1, and all eight rows are filled.
            Assert.Contains(Msg("TORDARIA000309"), Tips(() => Ui.Answering<DeleteCashierDialog>(() => Ui.Click(main.label_cashier_mgr_data_1_5), d => Ui.Click(Field<Control>(d, "button_ok")))).Single());
            Assert.Equal(Msg("TORDARIA000059") + "1/1", main.label_cashier_show_page.Text);
            Assert.Equal(prefix + "1", main.label_cashier_mgr_data_1_3.Text);
            Assert.True(main.panel_cashier_mgr_data_8.Visible);

            var tips = new List<string>();
            // The deleted cashier's login fails with exactly one tip.
            Assert.Null(LoginAs(prefix + "0", "123456", tips));
            Assert.Single(tips);
        }

        /// <summary>M14: a cashier added from the More page can log in with the default password.</summary>
        [Fact]
        public void M14_AddCashier_FromMorePage_ThenLogsIn()
        {
            string phone = Phone();
            Select(main.tabPage_Left_More);
            Assert.Contains(Msg("TORDARIA000282"), Tips(() => Ui.Answering<CashierDialog>(() => Ui.Click(main.panel_more_jump_addcashier), d =>
            {
                Type(d, "textBox_name", "新人" + Run);
                Type(d, "textBox_phone", phone);
                Type(d, "textBox_dept", "二店");
                Ui.Click(Field<Control>(d, "button_ok"));
            })).Single());

            var tips = new List<string>();
            MainForm cashier = LoginAs(phone, "123456", tips);
            Assert.Empty(tips);
            Assert.NotNull(cashier);
            // A cashier login replaces CommonUtil.mchModel, so later signed calls in this test act
            // as the cashier.
            Assert.Equal("新人" + Run, CommonUtil.mchModel.realname);
            Assert.Equal("0", CommonUtil.mchModel.isAdmin);
        }

        // ------------------------------------------------------------------ checks

        /// <summary>The refund dialog refuses 0, more than is refundable, an empty and a wrong password; nothing is refunded.</summary>
        [Fact]
        public void RefundDialog_RefusesZero_TooMuch_AndAWrongPassword()
        {
            // 500 fen is 5.00, so 5.01 is more than can be refunded.
            MicroPayClass paid = Paid("500");
            List<string> tips = Refund(paid.orderNoMch, d =>
            {
                Control ok = Field<Control>(d, "button_refund");
                // Each click is expected to be refused with one tip, in order.
                Type(d, "textBox_money", "0");
                Ui.Click(ok);
                Type(d, "textBox_money", "5.01");
                Ui.Click(ok);
                // A valid amount, but the password is still empty.
                Type(d, "textBox_money", "1");
                Ui.Click(ok);
                Type(d, "textBox_pwd", "wrong");
                Ui.Click(ok);
                Ui.Click(Field<Control>(d, "label_close"));
            });
            string[] keys = { "TORDARIA000178", "TORDARIA000331", "TORDARIA000141", "TORDARIA000332" };
            Assert.Equal(keys.Length, tips.Count);
            for (int i = 0; i < keys.Length; i++) Assert.Contains(Msg(keys[i]), tips[i]);
            Assert.Null(main.refundDetailClass);
            Assert.False(main.panel_refund_detail.Visible);
            // The server still records no refund for the order.
            Assert.Equal(0, Api.queryOrderDetail(Signed(new SearchOrderForm { orderNoMch = paid.orderNoMch })).searchOrderClass.refundMoney);
        }

        /// <summary>The cashier dialog asks for a name, a phone, a valid phone and a store, and shows the server's refusal of a used phone.</summary>
        [Fact]
        public void CashierDialog_RefusesMissingName_EmptyOrInvalidPhone_AndAUsedPhone()
        {
            Select(main.tabPage_Left_More);
            List<string> tips = Tips(() => Ui.Answering<CashierDialog>(() => Ui.Click(main.panel_more_jump_addcashier), d =>
            {
                Control ok = Field<Control>(d, "button_ok");
                // The dialog is submitted five times, each time with one more field filled in.
                Ui.Click(ok);
                Type(d, "textBox_name", "缺");
                Ui.Click(ok);
                Type(d, "textBox_phone", "2380000000");
                Ui.Click(ok);
                Type(d, "textBox_phone", "13800000001");
                Ui.Click(ok);
                Type(d, "textBox_dept", "一店");
                Ui.Click(ok);
                Ui.Click(Field<Control>(d, "button_cancel"));
            }));
            string[] keys = { "TORDARIA000305", "TORDARIA000304", "TORDARIA000303", "TORDARIA000306" };
            // Five tips: four from the dialog's own checks, then the server's refusal, which must
            // quote the phone.
            Assert.Equal(5, tips.Count);
            for (int i = 0; i < keys.Length; i++) Assert.Contains(Msg(keys[i]), tips[i]);
            Assert.Contains("13800000001", tips[4]);
        }
    }
}
