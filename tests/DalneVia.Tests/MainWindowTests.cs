using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.model;
using DalneVia.page;
using DalneVia.result;
using DalneVia.tools;
using Xunit;

namespace DalneVia.Tests
{
    /// <summary>
    /// The main window's jobs (M1, M4-M7, M9-M11, M15, M17) on the real MainForm after a real login,
    /// with the stand-in's data on screen, then the rules they rest on: paging and filters of the
    /// lists, the summary's date limits and the role gating of the tabs and More entries.
    /// </summary>
    [Collection("App")]
    public class MainWindowTests
    {
        private static readonly TordariaService Api = TordariaService.getInstance();
        private static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");
        private static int codeNo = 0;
        private readonly MainForm main;

        public MainWindowTests()
        {
            TestApp.Start();
            main = TestApp.LoginAsAdmin();
            Assert.True(Ui.WaitFor(() => DynamicDataUtil.APIPAY_ALL_LIST != null && DynamicDataUtil.APIPAY_ALL_LIST.Count > 1, 10));
            CommonUtil.ShowMainForm(main);
        }

        private static T Signed<T>(T form) where T : BaseForm
        {
            form.mchId = CommonUtil.mchModel.mchId;
            form.signKey = CommonUtil.mchModel.signKey;
            return form;
        }

        /// <summary>An order paid at once by a payment code never used before (prefix 13: channel 1, 25: channel 2).</summary>
        private static MicroPayClass Paid(string money, string prefix = "13")
        {
            string code = prefix + (DateTime.Now.Ticks % 1000000000000L).ToString("D12") + (Interlocked.Increment(ref codeNo) % 1000).ToString("D3") + "1";
            MicroPayResult r = TestApp.MicroPay(CommonUtil.mchModel, money, code);
            Assert.Equal(Contant.RESULT_SUCCESS, r.result);
            return r.microPayClass;
        }

        /// <summary>An unpaid QR order; returns its outTradeNo and orderNoMch.</summary>
        private static string[] Unpaid(string money, string apiCode = "1")
        {
            NativePayResult r = Api.unifiedNativePay(Signed(new NativePayForm { money = money, apiCode = apiCode, body = "t", client = CommonUtil.DEVICE_TORDARIA_TYPE_PC }));
            string no = r.nativePayClass.outTradeNo;
            return new[] { no, Api.payQueryOrder(Signed(new QueryOrderStatusForm { service = Contant.UNIFIED_SEARCH_ORDER, outTradeNo = no })).messageClass.orderNoMch };
        }

        private static OrderCountClass TodayCount()
        {
            return Api.orderCount(Signed(new OrderCountForm { startTime = Today + " 00:00:00", endTime = Today + " 23:59:59", countMethod = "7", freeQueryTime = "0" })).orderCountClass;
        }

        private void Select(TabPage page)
        {
            main.tabControl.SelectedTab = page;
            Application.DoEvents();
        }

        private void Key(Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { new KeyEventArgs(key) });
        }

        private static string Fen(long fen)
        {
            return MoneyUtil.formatSymbolMoneyFenZhYuan(fen.ToString());
        }

        /// <summary>Searches on the order page, as typed in its box and sent by its button; returns the tips shown.</summary>
        private List<string> Search(string orderNoMch)
        {
            Select(main.tabPage_Left_SearchOrder);
            main.textBox_searchorder.Text = orderNoMch;
            List<string> tips = Ui.Tips(() => Ui.Click(main.button_searchorder_search));
            BarcodeLoaded(main.pictureBox_success_barcode);
            return tips;
        }

        /// <summary>
        /// A detail's barcode loads asynchronously and finishes on the UI thread, so it is awaited
        /// while the messages are pumped (a test that ends first leaves the load waiting on the test thread).
        /// </summary>
        private static void BarcodeLoaded(PictureBox box)
        {
            if (box.Parent != null && box.Parent.Visible && !string.IsNullOrEmpty(box.ImageLocation))
            {
                Assert.True(Ui.WaitFor(() => box.Image != null, 10), "barcode not loaded");
            }
        }

        /// <summary>
        /// Runs a list request (search, or paging from the page shown) and waits until the page label
        /// shows page. A search is ignored while the last request is under way, so it waits for that first.
        /// </summary>
        private void LoadPage(Label pageLabel, Control button, string page, bool search = false)
        {
            if (search)
            {
                Assert.True(Ui.WaitFor(() => (bool)typeof(MainForm).GetField("IsEnterSearchList", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null), 10));
                pageLabel.Text = "";
            }
            Ui.Click(button);
            Assert.True(Ui.WaitFor(() => pageLabel.Text == page, 10), "page " + page + " not shown");
        }

        /// <summary>Opens the Flow tab's pay (0) or refund (1) list, lets the list its opening loads arrive, then searches afresh.</summary>
        private void OpenFlow(int list)
        {
            Label page = list == 0 ? main.label_flow_pay_currentpage : main.label_flow_refund_currentpage;
            bool loads = CacheUtil.GetCache(list == 0 ? "CACHEKEY_FLOWLIST_PAY" : "CACHEKEY_FLOWLIST_REFUND") == null;
            page.Text = "";
            Select(main.tabPage_Left_Flow);
            main.tabcontrol_flow.SelectedIndex = list;
            Assert.True(!loads || Ui.WaitFor(() => page.Text == "1", 10));
            LoadPage(page, list == 0 ? main.button_flow_pay_search : main.button_flow_refund_search, "1", true);
        }

        private Control Cell(string name)
        {
            return (Control)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(main);
        }

        private int VisiblePayRows()
        {
            return Enumerable.Range(1, 6).Count(i => Cell("panel_flow_pay_data_" + i).Visible);
        }

        // ------------------------------------------------------------------ jobs

        /// <summary>M1: the keypad's buttons and the keyboard (MainForm_KeyDown on the pay page) type the amount.</summary>
        [Fact]
        public void M1_TypeAmount_ByKeypadAndKeyboard()
        {
            Select(main.tabPage_Left_Pay);
            foreach (string b in new[] { "1", "2", "sign", "3", "4" }) Ui.Click(Cell("button_pay_number_" + b));
            Assert.Equal(MoneyUtil.formatSymbolMoney("12.34"), main.label_pay_input_money.Text);
            Assert.Equal(MoneyUtil.FormatSymbolShowMoney("12.34"), main.label_show_money.Text);

            Key(Keys.Back);
            Key(Keys.NumPad7);
            Assert.Equal(MoneyUtil.formatSymbolMoney("12.37"), main.label_pay_input_money.Text);
            Key(Keys.Delete);
            Ui.Click(main.button_pay_number_5);
            Ui.Click(main.button_pay_number_00);
            Assert.Equal(MoneyUtil.FormatSymbolShowMoney("500"), main.label_show_money.Text);
            Ui.Click(main.button_pay_number_alldel);
        }

        /// <summary>M4: a paid order shows the paid panel with its barcode, an unpaid one the unpaid panel, an unknown number a tip.</summary>
        [Fact]
        public void M4_SearchOrder_ShowsPaidOrUnpaidPanel()
        {
            MicroPayClass paid = Paid("1288");
            Assert.Empty(Search(paid.orderNoMch));
            Assert.True(main.panel_order_success.Visible);
            Assert.Equal(paid.orderNoMch, main.label_pay_show_6.Text);
            Assert.Equal(Fen(1288), main.label_pay_show_1.Text);
            Assert.NotNull(main.pictureBox_success_barcode.Image);
            Ui.Click(main.button_order_success_back);
            Assert.True(main.panel_searchorder.Visible);

            string[] unpaid = Unpaid("300");
            Assert.Empty(Search(unpaid[1]));
            Assert.True(main.panel_order_nopay.Visible);
            Assert.False(main.panel_order_success.Visible);
            Assert.Equal(unpaid[1], main.textBox_nopay_show_1.Text);
            Assert.Equal(Fen(300), main.label_nopay_show_1.Text);
            Ui.Click(main.button_order_nopay_back);

            Assert.Contains(ResourceCulture.GetString("TORDARIA000286"), Search("999999").Single());
            Assert.Contains(ResourceCulture.GetString("TORDARIA000296"), Search("").Single());
        }

        /// <summary>M5: verifying a paid order marks it verified on screen and on the server.</summary>
        [Fact]
        public void M5_AffirmPaidOrder()
        {
            MicroPayClass paid = Paid("520");
            Search(paid.orderNoMch);
            Assert.Equal(ResourceCulture.GetString("TORDARIA000107"), main.label_pay_show_8.Text);
            Assert.True(main.button_order_success_affirm.Visible);
            Assert.Empty(Ui.Tips(() => Ui.Click(main.button_order_success_affirm)));
            Assert.Equal(ResourceCulture.GetString("TORDARIA000108"), main.label_pay_show_8.Text);
            Assert.False(main.button_order_success_affirm.Visible);
            Assert.Equal("1", Api.queryOrderDetail(Signed(new SearchOrderForm { orderNoMch = paid.orderNoMch })).searchOrderClass.affirm);
        }

        /// <summary>M6: syncing an unpaid QR order tells it is unpaid, and paid once the payer has paid.</summary>
        [Fact]
        public void M6_SyncUnpaidOrder_AfterThePayerPays()
        {
            string[] order = Unpaid("660");
            Search(order[1]);
            Assert.True(main.button_order_nopay_tongbu.Visible);
            Assert.Contains(ResourceCulture.GetString("TORDARIA000300"), Ui.Tips(() => Ui.Click(main.button_order_nopay_tongbu)).Single());
            TestApp.Get("standin/native/pay?outTradeNo=" + order[0] + "&act=1");
            Assert.Contains(ResourceCulture.GetString("TORDARIA000301"), Ui.Tips(() => Ui.Click(main.button_order_nopay_tongbu)).Single());
            Assert.True(main.button_order_nopay_tongbu.Enabled);
        }

        /// <summary>M7: printing a paid order sends its receipt to the network printer.</summary>
        [Fact]
        public void M7_PrintPaidOrderReceipt_OnTheNetworkPrinter()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mw-print-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            int port = TestApp.FreePort();
            Process printer = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(TestApp.Root, "stubs", "printers", "escpos_printer.py") + "\" " + port + " \"" + dir + "\"") { UseShellExecute = false });
            string[] keys = { "PRINT_NAME", "PRINT_ETHERNET_IP", "PRINT_ETHERNET_PORT" };
            string[] old = keys.Select(ConfigUtil.getValue).ToArray();
            try
            {
                Assert.True(Ui.WaitFor(() => TestApp.Listening(port), 10));
                ConfigUtil.setValue("PRINT_NAME", "网口打印");
                ConfigUtil.setValue("PRINT_ETHERNET_IP", "127.0.0.1");
                ConfigUtil.setValue("PRINT_ETHERNET_PORT", port.ToString());
                ConfigUtil.getAgainClearConfigModel();

                MicroPayClass paid = Paid("777");
                Search(paid.orderNoMch);
                Ui.Click(main.button_order_success_print);
                Assert.True(Ui.WaitFor(() => Directory.GetFiles(dir, "receipt-*.txt").Any(f => File.ReadAllText(f).Contains(paid.orderNoMch)), 20));
            }
            finally
            {
                for (int i = 0; i < keys.Length; i++) ConfigUtil.setValue(keys[i], old[i] ?? "");
                ConfigUtil.getAgainClearConfigModel();
                try { printer.Kill(); printer.WaitForExit(); Directory.Delete(dir, true); } catch (Exception) { }
            }
        }

        /// <summary>M9: the day's payments, 6 a page, with the server's totals; paging both ways; a row opens its detail.</summary>
        [Fact]
        public void M9_PayList_SixAPage_Totals_Paging_AndRowDetail()
        {
            MicroPayClass last = null;
            for (int i = 0; i < 7; i++) last = Paid((100 + i).ToString());
            OpenFlow(0);
            Assert.Equal(6, VisiblePayRows());
            Assert.Equal(last.orderNoMch, main.textBox_flow_pay_data_1_3.Text);
            Assert.Equal(Fen(106), main.label_flow_pay_data_1_5.Text);
            OrderCountClass count = TodayCount();
            Assert.Equal(count.countTotalCount.ToString(), main.label_flow_pay_count.Text);
            Assert.Equal(Fen(count.countTotalFee), main.label_flow_pay_money.Text);
            Assert.False(main.button_flow_pay_pgup.Enabled);
            Assert.True(main.button_flow_pay_pgdn.Enabled);

            LoadPage(main.label_flow_pay_currentpage, main.button_flow_pay_pgdn, "2");
            Assert.True(main.button_flow_pay_pgup.Enabled);
            Assert.NotEqual(last.orderNoMch, main.textBox_flow_pay_data_1_3.Text);
            LoadPage(main.label_flow_pay_currentpage, main.button_flow_pay_pgup, "1");
            Assert.Equal(last.orderNoMch, main.textBox_flow_pay_data_1_3.Text);

            Ui.Click(main.label_flow_pay_data_1_4);
            Assert.True(main.panel_order_success.Visible);
            BarcodeLoaded(main.pictureBox_success_barcode);
            Assert.Equal(last.orderNoMch, main.label_pay_show_6.Text);
            Ui.Click(main.button_order_success_back);
            Assert.True(main.panel_flowlist.Visible);
        }

        /// <summary>M10: the day's refunds list a refund made on the server, with the refund totals, and a row opens its detail.</summary>
        [Fact]
        public void M10_RefundList_AndRefundDetail()
        {
            MicroPayClass paid = Paid("900");
            TordariaRefundResult refund = Api.tordariaRefund(Signed(new TordariaRefundForm { outTradeNo = paid.outTradeNo, totalFee = "900", refundMoney = "350", client = "PC", userId = CommonUtil.mchModel.id, userName = CommonUtil.mchModel.realname }));
            Assert.Equal(Contant.RESULT_SUCCESS, refund.result);

            OpenFlow(1);
            Assert.True(main.panel_flow_refund_data_1.Visible);
            Assert.Equal(refund.messageClass.refundNo, main.textBox_flow_refund_data_1_3.Text);
            Assert.Equal(Fen(350), main.label_flow_refund_data_1_5.Text);
            OrderCountClass count = TodayCount();
            Assert.Equal(count.countTotalRefundCount.ToString(), main.label_flow_refund_count.Text);
            Assert.Equal(Fen(count.countTotalRefundFee), main.label_flow_refund_money.Text);

            Assert.Empty(Ui.Tips(() => Ui.Click(main.label_flow_refund_data_1_5)));
            Assert.True(main.panel_refund_detail.Visible);
            BarcodeLoaded(main.pictureBox_refund_detail_no);
            Assert.Equal(refund.messageClass.refundNo, main.label_refund_detail_show_7.Text);
            Assert.Equal(Fen(900), main.label_refund_detail_show_1.Text);
            Assert.Equal(Fen(350), main.label_refund_detail_show_2.Text);
            Ui.Click(main.button_refund_detail_back);
            Assert.True(main.panel_flowlist.Visible);
            main.tabcontrol_flow.SelectedIndex = 0;
        }

        /// <summary>M11: the settlement summary of today shows the server's totals and one row per channel, also when opened after logging out and in again.</summary>
        [Fact]
        public void M11_SettlementSummary_ShowsTheServersTotals()
        {
            Paid("1500");
            Paid("2500", "25");
            Select(main.tabPage_Left_Banlance);
            Assert.True(Ui.WaitFor(() => CacheUtil.GetCache(CacheUtil.CACHEKEY_BANLANCE_TOTAL) != null, 10));
            Form_Login login = (Form_Login)typeof(MainForm).GetField("formLogin", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(main);
            LoginUtil.AgainLogin(main, login);
            login.Hide();
            MainForm again = TestApp.LoginAsAdmin();
            OrderCountResult expected = Api.orderCount(Signed(new OrderCountForm { startTime = Today + " 00:00:00", endTime = Today + " 23:59:59", countMethod = "2", freeQueryTime = "0" }));
            OrderCountClass c = expected.orderCountClass;
            again.tabControl.SelectedTab = again.tabPage_Left_Banlance;
            Assert.True(Ui.WaitFor(() => again.label_total_fee.Text == Fen(c.countTotalFee), 10));
            again.textBox_balance_searchcontent.Text = "";
            again.label_total_fee.Text = "";
            Assert.Empty(Ui.Tips(() => Ui.Click(again.button_banlance_search)));
            Assert.Equal(Fen(c.countTotalFee), again.label_total_fee.Text);
            Assert.Equal(c.countTotalCount + ResourceCulture.GetString("TORDARIA000284"), again.label_total_count.Text);
            Assert.Equal(Fen(c.countTotalRefundFee), again.label_total_refund_fee.Text);
            Assert.Equal(Fen(c.countTotalFee - c.countTotalRefundFee), again.label_total.Text);
            Assert.Equal(2, expected.dataList.Count);
            Assert.Equal(expected.dataList[0].payTypeName, again.label_paytype_1.Text);
            Assert.Equal(expected.dataList[0].successCount.ToString(), again.label_paycount_1.Text);
            Assert.Equal(expected.dataList[1].payTypeName, again.label_paytype_2.Text);
            Assert.Equal(Fen(expected.dataList[1].successFee), again.label_paymoney_2.Text);
            Assert.True(again.button_banlance_print.Enabled);
        }

        /// <summary>M15: the window's keys (switch pay type, Enter searches, Back returns) and minimize.</summary>
        [Fact]
        public void M15_WindowKeys_AndMinimize()
        {
            Select(main.tabPage_Left_Pay);
            Assert.Equal(PayUtil.MICROPAY, main.label_select_paytype.Text);
            Key(Keys.Space);
            Assert.Equal(PayUtil.NATIVE, main.label_select_paytype.Text);
            Key(Keys.Space);
            Assert.Equal(PayUtil.MICROPAY, main.label_select_paytype.Text);

            MicroPayClass paid = Paid("150");
            Select(main.tabPage_Left_SearchOrder);
            main.textBox_searchorder.Text = paid.orderNoMch;
            Key(Keys.Enter);
            Assert.True(main.panel_order_success.Visible);
            BarcodeLoaded(main.pictureBox_success_barcode);
            Key(Keys.Back);
            Assert.True(main.panel_searchorder.Visible);

            Ui.Click(Cell("pictureBox_main_mini"));
            Assert.Equal(FormWindowState.Minimized, RequestedState());
            CommonUtil.ShowMainForm(main);
        }

        /// <summary>
        /// The window state last asked of the main window. Xvfb runs no window manager, so the X
        /// server never iconifies and Form.WindowState reads back Normal; Mono keeps the request in window_state.
        /// </summary>
        private FormWindowState RequestedState()
        {
            return (FormWindowState)typeof(Form).GetField("window_state", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
        }

        /// <summary>M17: the 8802 hotkey (WM_HOTKEY to WndProc) shows the hidden main window, and minimizes the shown one.</summary>
        [Fact]
        public void M17_Hotkey8802_ShowsAndMinimizesTheMainWindow()
        {
            MethodInfo wndProc = typeof(MainForm).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            Action hotkey = () => wndProc.Invoke(main, new object[] { Message.Create(main.Handle, 0x0312, new IntPtr(HotKeyUtil.HOTKEY_WPARAM_8802), IntPtr.Zero) });
            main.Hide();
            hotkey();
            Assert.True(main.Visible);
            Assert.Equal(FormWindowState.Normal, RequestedState());
            hotkey();
            Assert.Equal(FormWindowState.Minimized, RequestedState());
            CommonUtil.ShowMainForm(main);
        }

        // ------------------------------------------------------------------ rules

        /// <summary>The pay list's filters: pay state, pay type and day narrow the rows and the count; a short page disables next.</summary>
        [Fact]
        public void PayList_FiltersByStateTypeAndDay()
        {
            string[] unpaid = Unpaid("410", "2");
            Paid("420", "25");
            OpenFlow(0);
            try
            {
                main.comboBox_paystatus.SelectedItem = ComboboxModel.GetFlowPayStatusList().Single(m => m.id == "1");
                LoadPage(main.label_flow_pay_currentpage, main.button_flow_pay_search, "1", true);
                Assert.Equal(unpaid[1], main.textBox_flow_pay_data_1_3.Text);
                int rows = VisiblePayRows();
                Assert.All(Enumerable.Range(1, rows), i => Assert.Equal("未支付", Cell("label_flow_pay_data_" + i + "_4").Text));
                Assert.Equal(rows == 6, main.button_flow_pay_pgdn.Enabled);

                main.comboBox_paystatus.SelectedIndex = 0;
                main.comboBox_paytype.SelectedItem = ComboboxModel.GetFlowPayTypeList().Single(m => m.id == "2");
                LoadPage(main.label_flow_pay_currentpage, main.button_flow_pay_search, "1", true);
                Assert.All(Enumerable.Range(1, VisiblePayRows()), i => Assert.Equal("支付宝", Cell("label_flow_pay_data_" + i + "_1").Text));
                OrderCountResult alipay = Api.orderCount(Signed(new OrderCountForm { startTime = Today + " 00:00:00", endTime = Today + " 23:59:59", countMethod = "7", freeQueryTime = "0", apiProvider = "2" }));
                Assert.Equal(alipay.orderCountClass.countTotalCount.ToString(), main.label_flow_pay_count.Text);

                main.dtPicker_flow_pay.Value = DateTime.Today.AddDays(-1);
                LoadPage(main.label_flow_pay_currentpage, main.button_flow_pay_search, "1", true);
                Assert.Equal(1, VisiblePayRows());
                Assert.Equal(ResourceCulture.GetString("TORDARIA000293"), main.textBox_flow_pay_data_1_3.Text);
                Assert.Equal("0", main.label_flow_pay_count.Text);
                Assert.False(main.button_flow_pay_pgdn.Enabled);
            }
            finally
            {
                main.dtPicker_flow_pay.Value = DateTime.Today;
                main.comboBox_paytype.SelectedIndex = 0;
                main.comboBox_paystatus.SelectedIndex = 1;
            }
        }

        /// <summary>The summary refuses a begin after the end and a begin more than 90 days back; 89 days back is searched.</summary>
        [Fact]
        public void Summary_BeginNotAfterEnd_AndAtMost90Days()
        {
            Select(main.tabPage_Left_Banlance);
            try
            {
                main.dateTimePicker_banlance_begin.Text = Today + " 00:00";
                main.dateTimePicker_banlance_end.Text = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + " 23:59";
                Assert.Contains(ResourceCulture.GetString("TORDARIA000289"), Ui.Tips(() => Ui.Click(main.button_banlance_search)).Single());
                Assert.False(main.button_banlance_print.Enabled);

                main.dateTimePicker_banlance_end.Text = Today + " 23:59";
                main.dateTimePicker_banlance_begin.Text = DateTime.Today.AddDays(-91).ToString("yyyy-MM-dd") + " 00:00";
                Assert.Contains(ResourceCulture.GetString("TORDARIA000290"), Ui.Tips(() => Ui.Click(main.button_banlance_search)).Single());
                // a date that does not parse passes neither check
                Assert.False(DateUtil.CompareDate("not a date", Today + " 23:59"));
                Assert.False(DateUtil.DaysDiff(Today + " 23:59", "not a date", 90));

                main.dateTimePicker_banlance_begin.Text = DateTime.Today.AddDays(-89).ToString("yyyy-MM-dd") + " 00:00";
                Paid("130");
                Assert.Empty(Ui.Tips(() => Ui.Click(main.button_banlance_search)));
                Assert.Equal(Fen(TodayCount().countTotalFee), main.label_total_fee.Text);
            }
            finally
            {
                main.dateTimePicker_banlance_begin.Text = Today + " 00:00";
                main.dateTimePicker_banlance_end.Text = Today + " 23:59";
            }
        }

        /// <summary>
        /// The Refund tab is removed only for a user who is neither admin nor allowed refunds; the
        /// More page's cashier entries and the summary's cashier filter are the admin's (or order-right holder's).
        /// </summary>
        [Fact]
        public void Roles_GateTheRefundTab_MoreEntries_AndSummaryFilter()
        {
            Assert.True(main.tabControl.TabPages.Contains(main.tabPage_Left_Refund));
            Select(main.tabPage_Left_More);
            Assert.True(main.panel_more_jump_cashiermgr.Visible && main.panel_more_jump_addcashier.Visible);

            string phone = "1397" + new Random().Next(1000000, 9999999);
            Assert.Equal(Contant.RESULT_SUCCESS, Api.saveOrUpdateTordariaUser(Signed(new AddCashierForm { phone = phone, realname = "赵六", deptname = "", isRefundAuth = "0", isOrderAuth = "0", isTotalAuth = "0", isActivityAuth = "0", enabled = true })).result);

            MainForm seeded = LoginAs("13800000001", "123456");
            MainForm plain = LoginAs(phone, "123456");
            try
            {
                Assert.True(seeded.tabControl.TabPages.Contains(seeded.tabPage_Left_Refund));
                Assert.False(plain.tabControl.TabPages.Contains(plain.tabPage_Left_Refund));
                plain.tabControl.SelectedTab = plain.tabPage_Left_More;
                Application.DoEvents();
                Assert.True(plain.panel_more_jump_fixdcode.Visible);
                Assert.False(plain.panel_more_jump_cashiermgr.Visible || plain.panel_more_jump_addcashier.Visible);
                plain.tabControl.SelectedTab = plain.tabPage_Left_Banlance;
                Application.DoEvents();
                Assert.False(plain.widget_Panel_balance.Visible);
            }
            finally
            {
                seeded.Close();
                plain.Close();
            }
        }

        /// <summary>Logs in through the real login window as another user; returns that user's main window.</summary>
        private static MainForm LoginAs(string user, string pwd)
        {
            var login = new Form_Login();
            login.Show();
            login.textBox_loginname.Text = user;
            login.textBox_loginpass.Text = pwd;
            Assert.Empty(Ui.Tips(() => LoginUtil.ToLogin(true, login)));
            TestApp.CloseDownloadOffer();
            return LoginUtil.mainForm;
        }
    }
}
