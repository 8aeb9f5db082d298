/*
 * Shows the QR code of an order that has already been created and polls the order status on a
 * background thread. Polling continues until the order is reported paid or the configured number
 * of queries runs out. state moves from STATE_PAYING to STATE_SUCCESS on payment, or to STATE_WAIT
 * when polling ends, and both the buttons and the key handler follow it. searchNo is a generation
 * counter: StartSearch bumps it and each polling thread keeps its own number. Any older loop, or
 * any loop still running after the form closes, therefore stops or drops its UI updates. DoPrint
 * picks which slip to print from the state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.inter;
using DalneVia.model;
using DalneVia.print;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.dialog
{
    /// <summary>
    /// 二维码收款弹框：显示订单二维码，查询订单状态 COMMON_SEARCHCOUNT 次（间隔 COMMON_SEARCHINTERVAL 秒）
    /// until it is paid or the queries run out (then QUICKGOONSEARCH queries on). The print key prints
    /// the QR-payment slip while the order waits and the payment receipt once it is paid; a paid
    /// order's receipt prints at once when PRINT_AUTOPRINT is "1" (yes).
    /// </summary>
    public class NativePayDialog : Widget_BorderForm
    {
        private const int STATE_PAYING = 1;
        private const int STATE_WAIT = 2;
        private const int STATE_SUCCESS = 3;

        private readonly NativePayClass nativePayClass;
        private readonly NativePayModel nativePayModel;
        private readonly string providerName;

        private int state = STATE_PAYING;
        /// <summary>
        /// Volatile so polling threads see increments made on the UI thread. It is only incremented
        /// in UI-thread handlers: StartSearch (from OnShown, a key or a click) and OnFormClosed.
        /// </summary>
        private volatile int searchNo = 0;
        /// <summary>
        /// Set only by PaySuccess; DoPrint reads it for the paid receipt.
        /// </summary>
        private string orderNoMch;

        private readonly Label label_money_title = new Label();
        private readonly Label label_money = new Label();
        private readonly PictureBox pictureBox_qrcode = new PictureBox();
        private readonly Label label_paytype = new Label();
        private readonly Label label_status = new Label();
        private readonly Widget_Button button_print = new Widget_Button();
        private readonly Widget_Button button_goon = new Widget_Button();
        private readonly Label label_tips = new Label();

        public NativePayDialog(NativePayClass nativePayClass, NativePayModel nativePayModel)
        {
            this.nativePayClass = nativePayClass;
            this.nativePayModel = nativePayModel;
            providerName = DynamicDataUtil.GetMapsValue(DynamicDataUtil.PAY_TYPE_MAP, nativePayModel.apiCode);
            // Falls back to the channel list when the type map has no name. The loop has no break,
            // so the last entry with a matching apiCode wins.
            if (StringsUtil.IsNullOrEmptyStr(providerName))
            {
                foreach (ApiShowListClass apiShow in DynamicDataUtil.APIPAY_NATIVE_LIST)
                {
                    if (apiShow.apiCode == nativePayModel.apiCode)
                    {
                        providerName = apiShow.providerName;
                    }
                }
            }
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            //标题
            InitFrame(420, 540, ResourceCulture.GetString("TORDARIA000076"), new EventHandler(Close_Click));

            //待支付金额
            SetText(label_money_title, ResourceCulture.GetString("TORDARIA000411"), ContantFont.Font_PLAIN_10, ContentAlignment.MiddleCenter, 10, 44, 400, 24);
            SetText(label_money, MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(nativePayClass.money)),
                new Font("微软雅黑", 20F, FontStyle.Bold), ContentAlignment.MiddleCenter, 10, 68, 400, 40);
            label_money.ForeColor = CustomStyle.GetFontColor();

            //二维码
            pictureBox_qrcode.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_qrcode.Location = new Point(100, 112);
            pictureBox_qrcode.Size = new Size(220, 220);
            pictureBox_qrcode.Image = LoadQrImage();

            SetText(label_paytype, ResourceCulture.GetString("TORDARIA000129").Replace("{msg}", providerName),
                new Font("宋体", 9F), ContentAlignment.MiddleCenter, 10, 336, 400, 22);

            //支付状态
            SetText(label_status, ResourceCulture.GetString("TORDARIA000127") + "\n" + ResourceCulture.GetString("TORDARIA000401"),
                ContantFont.Font_PLAIN_10, ContentAlignment.MiddleCenter, 10, 362, 400, 52);

            SetButton(button_print, ResourceCulture.GetString("TORDARIA000093"), 60, 420, 300, 36);
            button_print.TabStop = false;
            button_print.Click += new EventHandler(button_print_Click);

            SetButton(button_goon, ResourceCulture.GetString("TORDARIA000252"), 220, 420, 140, 36);
            button_goon.TabStop = false;
            button_goon.Click += new EventHandler(button_goon_Click);

            //快捷键提示
            SetText(label_tips, QuickKeyUtil.GetTipsPaySuccessDialog(), new Font("宋体", 9F), ContentAlignment.TopCenter, 10, 464, 400, 70);

            Controls.Add(label_money_title);
            Controls.Add(label_money);
            Controls.Add(pictureBox_qrcode);
            Controls.Add(label_paytype);
            Controls.Add(label_status);
            Controls.Add(button_print);
            Controls.Add(button_goon);
            Controls.Add(label_tips);
            KeyPreview = true;
            KeyDown += new KeyEventHandler(NativePayDialog_KeyDown);
            focusControl = this;
            ResumeLayout(false);
            ShowButtons();
        }

        /// <summary>
        /// 二维码图片读入内存，不占用文件
        /// </summary>
        private Image LoadQrImage()
        {
            try
            {
                // Copying the file bytes into a MemoryStream leaves the file itself unlocked. Null
                // comes back when the path is empty, the file is missing or reading fails, and the
                // picture box then stays blank.
                if (!StringsUtil.IsNullOrEmptyStr(nativePayModel.qrPath) && File.Exists(nativePayModel.qrPath))
                {
                    return new Bitmap(new MemoryStream(File.ReadAllBytes(nativePayModel.qrPath)));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("NativePayDialog.LoadQrImage============" + ex);
            }
            return null;
        }

        private void ShowButtons()
        {
            button_goon.Visible = state == STATE_WAIT;
            // A width of 140 in STATE_WAIT ends the print button at x 200, leaving room for
            // button_goon at x 220. In every other state the print button spans the full 300.
            button_print.Size = new Size(state == STATE_WAIT ? 140 : 300, 36);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Polling starts only once the form is on screen.
            StartSearch();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // 关闭后不再查询
            searchNo++;
            base.OnFormClosed(e);
        }

        private void NativePayDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (CloseByKey(e))
            {
                return;
            }
            // The continue-search key counts only in STATE_WAIT; in any other state the same key
            // falls through to the print check.
            if (state == STATE_WAIT && ConfigConstantUtil.IsGoonSearch(e))
            {
                e.SuppressKeyPress = true;
                StartSearch();
            }
            else if (ConfigConstantUtil.IsToPrint(e))
            {
                e.SuppressKeyPress = true;
                DoPrint();
            }
        }

        private void button_print_Click(object sender, EventArgs e)
        {
            DoPrint();
        }

        private void button_goon_Click(object sender, EventArgs e)
        {
            StartSearch();
        }

        private void StartSearch()
        {
            state = STATE_PAYING;
            ShowButtons();
            // The pre-increment gives this thread a fresh number. Any earlier thread's number no
            // longer matches, so that thread ends at its next check.
            int no = ++searchNo;
            Thread thread = new Thread(delegate () { SearchOrder(no); });
            thread.IsBackground = true;
            thread.Start();
        }

        private void SearchOrder(int no)
        {
            try
            {
                int count = ConfigConstantUtil.GetSearchCountValue();
                int interval = ConfigConstantUtil.GetSearchIntervalValue();
                // Each round shows the attempt number, sleeps, then queries, so the first query
                // comes one interval after the start. interval is passed straight to Thread.Sleep,
                // which takes milliseconds. A count of zero or less skips the loop and goes
                // straight to the wait state.
                for (int i = 1; i <= count; i++)
                {
                    string msg = ResourceCulture.GetString("TORDARIA000128").Replace("{msg}", Convert.ToString(i));
                    RunOnUi(delegate
                    {
                        if (no == searchNo)
                        {
                            label_status.Text = ResourceCulture.GetString("TORDARIA000127") + "\n" + msg;
                        }
                    });
                    Thread.Sleep(interval);
                    // Checked again after the sleep and after the blocking query, because the form
                    // may have closed or a newer search may have started in the meantime.
                    if (no != searchNo)
                    {
                        return;
                    }
                    QueryOrderStatusResult result = TordariaService.getInstance().payQueryOrder(PayUtil.GetSearchOrderModel(nativePayClass.outTradeNo));
                    if (no != searchNo)
                    {
                        return;
                    }
                    // Only a successful result whose messageClass.state equals 2 counts as paid.
                    // Any other answer, including a null result, moves on to the next round.
                    if (result != null && Contant.RESULT_SUCCESS == result.result && result.messageClass != null && 2 == result.messageClass.state)
                    {
                        string paidOrderNo = result.messageClass.orderNoMch;
                        RunOnUi(delegate
                        {
                            if (no == searchNo)
                            {
                                PaySuccess(paidOrderNo);
                            }
                        });
                        // Returning here skips the switch to the wait state below.
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the polling and, just like running out of rounds, falls
                // through to the wait state.
                LogHelper.WriteLog("NativePayDialog.SearchOrder============" + ex);
            }
            // The number check keeps a stale thread from switching a newer search, or a closed
            // form, to the waiting state.
            RunOnUi(delegate
            {
                if (no == searchNo)
                {
                    state = STATE_WAIT;
                    ShowButtons();
                    label_status.Text = ResourceCulture.GetString("TORDARIA000127") + "\n" + ResourceCulture.GetString("TORDARIA000130");
                }
            });
        }

        private void PaySuccess(string paidOrderNo)
        {
            state = STATE_SUCCESS;
            ShowButtons();
            // Uses the order number returned by the query, or the dialog's outTradeNo when the
            // query gave none.
            orderNoMch = StringsUtil.IsNullOrEmptyStr(paidOrderNo) ? nativePayClass.outTradeNo : paidOrderNo;
            label_title.Text = ResourceCulture.GetString("TORDARIA000275");
            label_money_title.Text = ResourceCulture.GetString("TORDARIA000092");
            label_status.Text = ResourceCulture.GetString("TORDARIA000275") + "\n"
                + ResourceCulture.GetString("TORDARIA000055") + "：" + orderNoMch;
            ConfigModel configModel = ConfigUtil.getConfigModel();
            // Auto-printing happens only on the exact string "1"; a missing config skips it.
            if (configModel != null && "1".Equals(configModel.PRINT_AUTOPRINT))
            {
                DoPrint();
            }
        }

        /// <summary>
        /// 待支付时打印收款二维码小票，支付成功后打印支付小票
        /// </summary>
        private void DoPrint()
        {
            if (state == STATE_SUCCESS)
            {
                // The order number is copied into a local before the thread starts. The paid
                // receipt then prints off the UI thread through MicropayDialog.PrintOrder.
                string orderNo = orderNoMch;
                Thread thread = new Thread(delegate () { MicropayDialog.PrintOrder(orderNo); });
                thread.IsBackground = true;
                thread.Start();
                return;
            }
            // Before payment, the QR slip is built and printed on the UI thread.
            PrintNativePay();
        }

        /// <summary>
        /// 收款二维码小票（PRINT_TYPE_NATIVEPAY）
        /// </summary>
        private void PrintNativePay()
        {
            try
            {
                MchModel mchModel = CommonUtil.mchModel;
                // Falls back to a resource string when the trade-state map has no entry for "1".
                string stateText = DynamicDataUtil.GetMapsValue(DynamicDataUtil.TRADE_STATE_MAP, "1");
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add(PrintHelper.PRINTTYPE, PrintHelper.PRINT_TYPE_NATIVEPAY);
                data.Add(PrintHelper.PRINTDATA_2, MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(nativePayClass.money)));
                data.Add(PrintHelper.PRINTDATA_3, providerName);
                data.Add(PrintHelper.PRINTDATA_4, StringsUtil.IsNullOrEmptyStr(stateText) ? ResourceCulture.GetString("TORDARIA000127") : stateText);
                data.Add(PrintHelper.PRINTDATA_5, providerName);
                data.Add(PrintHelper.PRINTDATA_6, nativePayClass.outTradeNo);
                data.Add(PrintHelper.PRINTDATA_7, StringsUtil.IsNullOrEmptyStr(nativePayClass.addTime) ? DateUtil.GetYmdhhMMss() : nativePayClass.addTime);
                // An isAdmin of "0" prints the user's realname; any other value prints the
                // merchant name.
                data.Add(PrintHelper.PRINTDATA_8, "0".Equals(mchModel.isAdmin) ? mchModel.realname : mchModel.mchName);
                data.Add(PrintHelper.PRINTDATA_13, nativePayClass.uuid);
                // The printer gets a new Bitmap copy, not the image the picture box still shows.
                // With no QR image loaded, the slot is null.
                data.Add(PrintHelper.PRINTPIC, pictureBox_qrcode.Image == null ? null : new Bitmap(pictureBox_qrcode.Image));
                PrintUtil.Print(data);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("NativePayDialog.PrintNativePay============" + ex);
            }
        }
    }
}
