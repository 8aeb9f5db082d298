using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalneVia.dialog;
using DalneVia.page;
using DalneVia.tools;
using Xunit;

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
        private readonly string count, interval;

        public PaymentTests()
        {
            TestApp.Start();
            count = ConfigUtil.getValue("COMMON_SEARCHCOUNT");
            interval = ConfigUtil.getValue("COMMON_SEARCHINTERVAL");
            ConfigUtil.setValue("COMMON_SEARCHCOUNT", "2");
            ConfigUtil.setValue("COMMON_SEARCHINTERVAL", "1");
            ConfigUtil.getAgainClearConfigModel();
            main = TestApp.LoginAsAdmin();
            Assert.True(Ui.WaitFor(() => DynamicDataUtil.APIPAY_NATIVE_LIST.Count > 1, 10));
        }

        public void Dispose()
        {
            ConfigUtil.setValue("COMMON_SEARCHCOUNT", count);
            ConfigUtil.setValue("COMMON_SEARCHINTERVAL", interval);
            ConfigUtil.getAgainClearConfigModel();
        }

        /// <summary>A payment code never used before: the channel's prefix, then the customer's act as the last digit.</summary>
        private static string Code(string prefix, char last)
        {
            return prefix + (DateTime.Now.Ticks % 1000000000000L).ToString("D12") + (Interlocked.Increment(ref codeNo) % 1000).ToString("D3") + last;
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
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
            return ServiceTests.Get("standin/orders").Split('\n').Single(l => l.Contains("outTradeNo=" + outTradeNo + " "));
        }

        private static string Status(MicropayDialog d)
        {
            return Field<Label>(d, "label_status").Text;
        }

        /// <summary>M2: the amount typed on the keypad, the code typed and Enter; the customer confirms while the dialog polls.</summary>
        [Fact]
        public void ScanPay_PollsWhileTheCustomerConfirms_AndThePaidOrderIsOnTheServer()
        {
            TypeAmount(main, "12.34");
            string no = null;
            bool paid = false;
            Ui.Answering<MicropayDialog>(() => Ui.Click(main.button_pay_saoyisao), d =>
            {
                Field<TextBox>(d, "textBox_code").Text = Code("13", '8');
                Key(d, Keys.Enter);
                Assert.True(Ui.WaitFor(() => Status(d).Contains(ResourceCulture.GetString("TORDARIA000271").Replace("{msg}", "1"))));
                no = Field<string>(d, "outTradeNo");
                ServiceTests.Get("standin/micropay/confirm?outTradeNo=" + no);
                paid = Ui.WaitFor(() => d.isPaySuccess);
                d.Close();
            });
            Assert.True(paid);
            Assert.EndsWith("money=1234 state=2", Order(no));
            Assert.Equal(MoneyUtil.formatSymbolMoneyFenZhYuan("0"), main.label_pay_input_money.Text);
        }
    }
}
