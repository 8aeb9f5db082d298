using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DalneVia.dialog;
using DalneVia.page;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;
using Xunit;
using static DalneVia.Tests.Ui;

namespace DalneVia.Tests
{
    /// <summary>
    /// Taking payments (M2 scan the customer's code, M3 QR payment, M12 fixed QR with an amount, M16
    /// payment assistant) from the real main window after a real login; the customer's side is the
    /// stand-in's payer endpoints, and each payment ends in an order whose state the server holds.
    /// </summary>
    [Collection("App")]
    public class PaymentTests : IDisposable
    {
        private static int codeNo = 0;
        private readonly MainForm main;
        private readonly Dictionary<string, string> saved = new Dictionary<string, string>();

        public PaymentTests()
        {
            TestApp.Start();
            Set("COMMON_SEARCHCOUNT", "2");
            Set("COMMON_SEARCHINTERVAL", "1");
            main = TestApp.LoginAsAdmin();
            Assert.True(Ui.WaitFor(() => DynamicDataUtil.APIPAY_NATIVE_LIST.Count > 1, 10));
        }

        public void Dispose()
        {
            foreach (var kv in saved) ConfigUtil.setValue(kv.Key, kv.Value);
            ConfigUtil.getAgainClearConfigModel();
            main.WindowState = FormWindowState.Normal;
            Ui.Click(main.button_pay_number_alldel);
        }

        /// <summary>Changes a setting for this test; Dispose puts it back.</summary>
        private void Set(string key, string value)
        {
            if (!saved.ContainsKey(key)) saved[key] = ConfigUtil.getValue(key);
            ConfigUtil.setValue(key, value);
            ConfigUtil.getAgainClearConfigModel();
        }

        /// <summary>A payment code never used before: the channel's prefix, then the customer's act as the last digit.</summary>
        private static string Code(string prefix, char last)
        {
            return prefix + (DateTime.Now.Ticks % 1000000000000L).ToString("D12") + (Interlocked.Increment(ref codeNo) % 1000).ToString("D3") + last;
        }

        private static void Key(Control c, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>Types the amount on the main window's keypad, after clearing it.</summary>
        private static void TypeAmount(MainForm main, string amount)
        {
            Ui.Click(main.button_pay_number_alldel);
            foreach (char ch in amount)
            {
                Ui.Click((Control)typeof(MainForm).GetField(ch == '.' ? "button_pay_number_sign" : "button_pay_number_" + ch).GetValue(main));
            }
        }

        /// <summary>The order as the stand-in lists it ("... money=N state=S").</summary>
        private static string Order(string outTradeNo)
        {
            Assert.False(string.IsNullOrEmpty(outTradeNo));
            return TestApp.Get("standin/orders").Split('\n').Single(l => l.Contains("outTradeNo=" + outTradeNo + " "));
        }

        private static string Text(Form d, string label)
        {
            return Field<Label>(d, label).Text;
        }

        private static string Status(Form d)
        {
            return Text(d, "label_status");
        }

        /// <summary>What a QR picture holds, read as the payer's phone reads it.</summary>
        private static string Decode(Image image)
        {
            return new ZXing.BarcodeReader().Decode((Bitmap)image)?.Text;
        }

        /// <summary>The payer's side: opens a link the program handed out (a QR's content) and acts on it.</summary>
        private static string Visit(string link)
        {
            Assert.StartsWith(TestApp.ServerUrl, link);
            using (var c = new WebClient { Encoding = System.Text.Encoding.UTF8 }) return c.DownloadString(link + "&act=1");
        }

        /// <summary>Delivers the payment hotkey (WM_HOTKEY 8801) to the main window, as Windows does once it is registered.</summary>
        private static void Hotkey(MainForm main)
        {
            Message m = Message.Create(main.Handle, 0x0312, new IntPtr(HotKeyUtil.HOTKEY_WPARAM_8801), IntPtr.Zero);
            typeof(MainForm).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { m });
        }

        /// <summary>
        /// Ui.Answering, where a failure inside answer closes the window and fails the test, and a tip
        /// shown outside answer is closed and fails it too (instead of waiting for ever).
        /// </summary>
        private static void Answer<T>(Action step, Action<T> answer) where T : Form
        {
            ExceptionDispatchInfo failed = null;
            bool answering = false;
            var unexpected = new List<string>();
            Ui.Answering<Widget_Dialog>(() => Ui.Answering<T>(step, f =>
            {
                answering = true;
                try { answer(f); }
                catch (Exception e) { failed = failed ?? ExceptionDispatchInfo.Capture(e); f.Close(); }
                answering = false;
            }), tip =>
            {
                if (!answering) { unexpected.Add(Ui.TextOf(tip)); tip.Close(); }
            });
            failed?.Throw();
            Assert.Empty(unexpected);
        }

        /// <summary>Runs step and returns the tips it shows, failing if it opens a payment dialog instead.</summary>
        private static List<string> Refused(Action step)
        {
            List<string> tips = null;
            Assert.Empty(Ui.Answering<MicropayDialog>(() => Assert.Empty(Ui.Answering<NativePayDialog>(() => tips = Ui.Tips(step), q => q.Close())), d => d.Close()));
            return tips;
        }

        /// <summary>M2: the amount typed on the keypad, the code typed and Enter; the customer confirms while the dialog polls.</summary>
        [Fact]
        public void ScanPay_PollsWhileTheCustomerConfirms_AndThePaidOrderIsOnTheServer()
        {
            TypeAmount(main, "12.34");
            string no = null;
            bool paid = false;
            Answer<MicropayDialog>(() => Ui.Click(main.button_pay_saoyisao), d =>
            {
                Field<TextBox>(d, "textBox_code").Text = Code("13", '8');
                Key(d, Keys.Enter);
                Assert.True(Ui.WaitFor(() => Status(d).Contains(Msg("TORDARIA000271").Replace("{msg}", "1"))));
                no = Field<string>(d, "outTradeNo");
                TestApp.Get("standin/micropay/confirm?outTradeNo=" + no);
                paid = Ui.WaitFor(() => d.isPaySuccess);
                d.Close();
            });
            Assert.True(paid);
            Assert.EndsWith("money=1234 state=2", Order(no));
            Assert.Equal(MoneyUtil.formatSymbolMoneyFenZhYuan("0"), main.label_pay_input_money.Text);
        }

        /// <summary>M3: the channel chosen among several, the QR shows the payer's link, the dialog polls until the payer has paid.</summary>
        [Fact]
        public void QrPay_ChannelChosen_TheQrHoldsThePayersLink_AndTheDialogSeesItPaid()
        {
            string wechat = DynamicDataUtil.APIPAY_NATIVE_LIST.First(a => a.apiCode == "1").providerName;
            TypeAmount(main, "8.5");
            string no = null, paid = null;
            Answer<NativeBeforeDialog>(() => Answer<NativePayDialog>(() => Ui.Click(main.button_pay_fixdcode), q =>
            {
                no = Field<NativePayClass>(q, "nativePayClass").outTradeNo;
                Assert.StartsWith("PAID", Visit(Decode(Field<PictureBox>(q, "pictureBox_qrcode").Image)));
                Ui.WaitFor(() => Status(q).StartsWith(Msg("TORDARIA000275")));
                paid = Status(q);
                q.Close();
            }), b => Ui.Click(b.Controls.OfType<Widget_Button>().First(x => x.Text == wechat)));
            Assert.StartsWith(Msg("TORDARIA000275"), paid);
            Assert.Contains("apiCode=1 money=850 state=2", Order(no));
        }

        /// <summary>M12: More, fixed code, an amount and remark set; the QR is saved to the desktop (made when missing), and the payer scans it and pays that amount.</summary>
        [Fact]
        public void FixedQr_WithAnAmountAndRemark_IsPaidForThatAmount()
        {
            main.tabControl.SelectedTab = main.tabPage_Left_More;
            Ui.Click(main.panel_more_jump_fixdcode);
            Assert.True(main.panel_fixdcode.Visible);
            Answer<SetUpMoneyDialog>(() => Ui.Click(main.button_setup_money), d =>
            {
                Field<TextBox>(d, "textBox_money").Text = "6.66";
                Field<TextBox>(d, "textBox_remark").Text = "水果";
                Ui.Click(Field<Button>(d, "button_sure"));
            });
            Assert.True(main.panel_fixdcode_money.Visible);
            Assert.Equal(MoneyUtil.formatSymbolMoneyFenZhYuan("666"), main.label_fixcode_13.Text);
            Assert.Equal("水果", main.label_fixcode_14.Text);
            string desktop = CommonUtil.DESKTOP_DIRECTORY;
            int pictures = Directory.Exists(desktop) ? Directory.GetFiles(desktop, "*.png").Length : 0;
            Assert.Contains(Msg("TORDARIA000173"), Ui.Tips(() => Ui.Click(main.button_save_fixdcode_money)).Single());
            Assert.Equal(pictures + 1, Directory.GetFiles(desktop, "*.png").Length);
            string link = Decode(Image.FromFile(main.pictureBox_fixdCode_3.ImageLocation));
            Assert.Contains("fixedMoney=666", link);
            string paid = Visit(link);
            Assert.Contains("money=666 state=2", Order(paid.Split(' ').First(w => w.StartsWith("outTradeNo=")).Substring(11)));
            main.tabControl.SelectedTab = main.tabPage_Left_Pay;
        }

        /// <summary>M16, capture mode 0: the hotkey opens the on-top assistant at PAY_CLARITY; amount and code typed, Enter pays, and both windows close PAY_HIDETIME after.</summary>
        [Fact]
        public void PayAssistant_OpensOnTheHotkey_AndPaysTheTypedAmount()
        {
            Set("PAY_GETMONEY", "0");
            Set("PAY_CLARITY", "80");
            Set("PAY_HIDETIME", "1");
            Hotkey(main);
            PayAssistantForm a = Ui.Find<PayAssistantForm>();
            Assert.True(a.TopMost);
            Assert.Equal(0.8, a.Opacity, 2);
            TextBox money = Field<TextBox>(a, "textBox_money");
            Assert.Equal("", money.Text);
            money.Text = "3.21";
            Assert.Empty(Ui.Tips(() => Key(a, Keys.Enter)));
            Field<TextBox>(a, "textBox_code").Text = Code("25", '1');
            MicropayDialog paying = null;
            Answer<MicropayDialog>(() => Key(a, Keys.Enter), d => paying = d);
            Assert.True(paying.isPaySuccess);
            Assert.True(Ui.WaitFor(() => a.IsDisposed, 5));
            Assert.Contains("apiCode=2 money=321 state=2", Order(Field<string>(paying, "outTradeNo")));
        }

        /// <summary>M16, capture mode 2: the amount the till shows in the PAY_MONEY_LOCATION region is read by OCR (PAY_SCREENLEVEL 2) into the assistant.</summary>
        [Fact]
        public void PayAssistant_ReadsTheTillsAmountFromTheScreenByOcr()
        {
            // the till: a top-level window that is none of the program's forms
            var till = new ToolStripDropDown { AutoClose = false, BackColor = Color.White };
            till.Items.Add(new ToolStripLabel("12.34") { Font = new Font(FontFamily.GenericSansSerif, 36F), ForeColor = Color.Black });
            till.Show(new Point(40, 40));
            try
            {
                Ui.WaitFor(() => false, 1);
                Rectangle r = till.Bounds;
                Set("PAY_GETMONEY", "2");
                Set("PAY_SCREENLEVEL", "2");
                Set("PAY_MONEY_LOCATION", r.X + ":" + r.Y + ":" + r.Width + ":" + r.Height);
                Hotkey(main);
                PayAssistantForm a = Ui.Find<PayAssistantForm>();
                Assert.Equal("12.34", Field<TextBox>(a, "textBox_money").Text);
                a.Close();
            }
            finally
            {
                till.Dispose();
            }
        }

        /// <summary>An amount of 0 or over 50000 is refused on the keypad, in the fixed code's amount and in the assistant, before any order.</summary>
        [Fact]
        public void Amounts_OfZeroOrOver50000_AreRefusedWithATip()
        {
            TypeAmount(main, "0");
            Assert.Contains(Msg("TORDARIA000178"), Refused(() => Ui.Click(main.button_pay_saoyisao)).Single());
            TypeAmount(main, "60000");
            Assert.Contains(Msg("TORDARIA000294"), Refused(() => Ui.Click(main.button_pay_fixdcode)).Single());

            Answer<SetUpMoneyDialog>(() => Ui.Click(main.button_setup_money), d =>
            {
                Field<TextBox>(d, "textBox_money").Text = "0";
                Assert.Contains(Msg("TORDARIA000178"), Ui.Tips(() => Ui.Click(Field<Button>(d, "button_sure"))).Single());
                Field<TextBox>(d, "textBox_money").Text = "60000";
                Assert.Contains(Msg("TORDARIA000294"), Ui.Tips(() => Ui.Click(Field<Button>(d, "button_sure"))).Single());
                d.Close();
            });
            Assert.Null(main.fixdCodeMoneyModel);

            Set("PAY_GETMONEY", "0");
            Hotkey(main);
            PayAssistantForm a = Ui.Find<PayAssistantForm>();
            Field<TextBox>(a, "textBox_money").Text = "0";
            Assert.Contains(Msg("TORDARIA000267"), Refused(() => Key(a, Keys.Enter)).Single());
            Field<TextBox>(a, "textBox_money").Text = "60000";
            Assert.Contains(Msg("TORDARIA000294"), Refused(() => Key(a, Keys.Enter)).Single());
            a.Close();
        }

        /// <summary>An empty code, a channel the merchant lacks (HAS_NO_PRIVILEGE, scan and QR) and a refused payment show why and leave the dialog ready for a new code.</summary>
        [Fact]
        public void Refusals_ShowTheReason_AndTheScanDialogTakesANewCode()
        {
            TypeAmount(main, "1");
            Answer<MicropayDialog>(() => Ui.Click(main.button_pay_saoyisao), d =>
            {
                TextBox code = Field<TextBox>(d, "textBox_code");
                Assert.Contains(Msg("TORDARIA000269"), Ui.Tips(() => Key(d, Keys.Enter)).Single());
                code.Text = Code("62", '1');
                Key(d, Keys.Enter);
                Assert.True(Ui.WaitFor(() => Status(d).Contains(Msg("TORDARIA000317"))));
                code.Text = Code("10", '7');
                Key(d, Keys.Enter);
                Assert.True(Ui.WaitFor(() => Status(d).Contains(Msg("TORDARIA000274"))));
                Assert.Equal("", code.Text);
                Assert.False(code.ReadOnly);
                d.Close();
            });

            string unionpay = DynamicDataUtil.APIPAY_NATIVE_LIST.First(x => x.apiCode == "3").providerName;
            TypeAmount(main, "1");
            List<string> tips = Refused(() => Answer<NativeBeforeDialog>(() => Ui.Click(main.button_pay_fixdcode),
                b => Ui.Click(b.Controls.OfType<Widget_Button>().First(x => x.Text == unionpay))));
            Assert.Contains(Msg("TORDARIA000364"), tips.Single());
        }

        /// <summary>A customer who never confirms: the polls run out, QUICKGOONSEARCH polls on, QUICKREPAYBACK reverses; closing the dialog while polling reverses too.</summary>
        [Fact]
        public void ScanPay_IsReversed_WhenGivenUpAfterThePolls_OrClosedWhilePolling()
        {
            TypeAmount(main, "2");
            string givenUp = null, closed = null;
            Answer<MicropayDialog>(() => Ui.Click(main.button_pay_saoyisao), d =>
            {
                Field<TextBox>(d, "textBox_code").Text = Code("11", '8');
                Key(d, Keys.Enter);
                Assert.True(Ui.WaitFor(() => Field<Button>(d, "button_reverse").Visible));
                Key(d, Keys.Enter);
                Assert.True(Ui.WaitFor(() => Status(d).Contains(Msg("TORDARIA000320").Replace("{msg1}", "1").Replace("{msg2}", "1"))));
                Assert.True(Ui.WaitFor(() => Field<Button>(d, "button_reverse").Visible));
                Key(d, Keys.Space);
                Assert.True(Ui.WaitFor(() => Text(d, "label_title") == Msg("TORDARIA000272")));
                givenUp = Field<string>(d, "outTradeNo");
                d.Close();
            });
            Assert.EndsWith("state=8", Order(givenUp));

            TypeAmount(main, "3");
            List<string> tips = null;
            Answer<MicropayDialog>(() => Ui.Click(main.button_pay_saoyisao), d =>
            {
                Field<TextBox>(d, "textBox_code").Text = Code("26", '8');
                Key(d, Keys.Enter);
                Assert.True(Ui.WaitFor(() => Status(d).Contains(Msg("TORDARIA000135"))));
                closed = Field<string>(d, "outTradeNo");
                tips = Ui.Tips(() => { Ui.Click(Field<Label>(d, "label_close")); Ui.WaitFor(() => d.IsDisposed || !d.Visible); });
            });
            Assert.Contains(Msg("TORDARIA000321"), tips.Single());
            Assert.EndsWith("state=8", Order(closed));
        }
    }
}
