/*
 * Takes a customer's payment code (scanned or typed, digits only) and runs one payment through the
 * states input, paying, waiting for the cashier, success and end, held in state. Network calls run
 * on background threads and report back through RunOnUi, and state and controls are then changed
 * there. After the order call, a pending order is polled by SearchOrder. Each polling round takes
 * a number from searchNo, and raising searchNo, by a new round or a reverse, makes older rounds
 * stop and their late results be ignored. Buttons, keys and the close button all act by state.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.model;
using DalneVia.page;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.dialog
{
    /// <summary>
    /// 扫一扫收款弹框：扫码枪（输入数字加回车）或手工输入顾客付款码后下单（unifiedMicroPay）。
    /// While the customer enters a password the order is queried COMMON_SEARCHCOUNT times every
    /// COMMON_SEARCHINTERVAL seconds; when that runs out the cashier queries on (QUICKGOONSEARCH) or
    /// reverses the order (QUICKREPAYBACK). Closing an order that is neither paid nor reversed
    /// reverses it. A paid order's receipt prints at once when PRINT_AUTOPRINT is "1" (yes).
    /// </summary>
    public class MicropayDialog : Widget_BorderForm
    {
        /// <summary>
        /// INPUT accepts a code. PAYING covers the order call and polling. WAIT means polling ran
        /// out unpaid. SUCCESS means paid. END follows a reverse and allows only closing.
        /// </summary>
        private const int STATE_INPUT = 0;
        private const int STATE_PAYING = 1;
        private const int STATE_WAIT = 2;
        private const int STATE_SUCCESS = 3;
        private const int STATE_END = 4;

        private readonly PayMoneyModel payMoneyModel;
        /// <summary>
        /// The code handed over by the payment assistant. When it is set, OnShown fills it in and
        /// pays at once.
        /// </summary>
        private readonly string authCode;

        /// <summary>UI-thread state; a query round only reports while its number is still current</summary>
        private int state = STATE_INPUT;
        /// <summary>
        /// Volatile because background rounds compare their own number with it between sleeps and
        /// queries, while the UI thread raises it.
        /// </summary>
        private volatile int searchNo = 0;
        /// <summary>
        /// Taken from the order reply and needed for polling and reversing. When orderNoMch is set,
        /// it is preferred for display and printing.
        /// </summary>
        private string outTradeNo;
        private string orderNoMch;

        /// <summary>seconds after which a paid dialog closes itself (payment assistant, PAY_HIDETIME); 0 keeps it open</summary>
        public int hideTime = 0;
        /// <summary>true once the order is paid</summary>
        public bool isPaySuccess = false;

        private readonly Label label_money_title = new Label();
        private readonly Label label_money = new Label();
        private readonly Label label_paytype = new Label();
        private readonly Widget_Panel panel_code = new Widget_Panel();
        private readonly Widget_TextBox textBox_code = new Widget_TextBox();
        private readonly Widget_Button button_sure = new Widget_Button();
        private readonly Widget_Button button_reverse = new Widget_Button();
        private readonly Widget_Button button_goon = new Widget_Button();
        private readonly Widget_Button button_print = new Widget_Button();
        private readonly Label label_status = new Label();
        private readonly Label label_tips = new Label();

        public MicropayDialog(MainForm mainForm, PayMoneyModel payMoneyModel)
        {
            this.payMoneyModel = payMoneyModel;
            InitializeComponent();
            // The amount is moneyFen formatted as money with its symbol.
            label_money.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(payMoneyModel.moneyFen));
        }

        /// <summary>
        /// 支付助手：付款码已输入，弹框打开即下单
        /// </summary>
        public MicropayDialog(MainForm mainForm, PayMoneyModel payMoneyModel, string authCode) : this(mainForm, payMoneyModel)
        {
            // The chained constructor has already built the layout. authCode only takes effect in
            // OnShown.
            this.authCode = authCode;
        }

        /// <summary>
        /// All four pay buttons sit in one row at y=202 and overlap: confirm and print share one
        /// place, reverse and continue sit side by side. Only the current state's set may be
        /// visible, so ShowButtons runs at the end to leave just the confirm button at first.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            //标题
            InitFrame(420, 400, ResourceCulture.GetString("TORDARIA000075"), new EventHandler(label_close_Click));

            //收款金额
            SetText(label_money_title, ResourceCulture.GetString("TORDARIA000092"), ContantFont.Font_PLAIN_10, ContentAlignment.MiddleCenter, 10, 48, 400, 24);
            SetText(label_money, "", new Font("微软雅黑", 22F, FontStyle.Bold), ContentAlignment.MiddleCenter, 10, 74, 400, 46);
            label_money.ForeColor = CustomStyle.GetFontColor();

            //支持的支付方式
            string payTypeMsg = DynamicDataUtil.GetMicroPayTypeMsg();
            SetText(label_paytype, StringsUtil.IsNullOrEmptyStr(payTypeMsg) ? ResourceCulture.GetString("TORDARIA000117") : payTypeMsg,
                new Font("宋体", 9F), ContentAlignment.MiddleCenter, 10, 124, 400, 22);

            //付款码
            SetInput(panel_code, textBox_code, ResourceCulture.GetString("TORDARIA000312"), 60, 154, 300);
            textBox_code.Custom_MaxLength = 32;

            SetPayButton(button_sure, "TORDARIA000121", 60, 300);
            button_sure.Click += new EventHandler(button_sure_Click);
            SetPayButton(button_reverse, "TORDARIA000251", 60, 140);
            button_reverse.Click += new EventHandler(button_reverse_Click);
            SetPayButton(button_goon, "TORDARIA000252", 220, 140);
            button_goon.Click += new EventHandler(button_goon_Click);
            SetPayButton(button_print, "TORDARIA000093", 60, 300);
            button_print.Click += new EventHandler(button_print_Click);

            //支付状态
            SetText(label_status, ResourceCulture.GetString("TORDARIA000117") + "\n" + ResourceCulture.GetString("TORDARIA000120"),
                ContantFont.Font_PLAIN_10, ContentAlignment.MiddleCenter, 10, 244, 400, 62);

            //快捷键提示
            SetText(label_tips, QuickKeyUtil.GetTipsCloseDialog(), new Font("宋体", 9F), ContentAlignment.TopLeft, 20, 310, 380, 86);

            Controls.Add(label_money_title);
            Controls.Add(label_money);
            Controls.Add(label_paytype);
            Controls.Add(panel_code);
            Controls.Add(button_sure);
            Controls.Add(button_reverse);
            Controls.Add(button_goon);
            Controls.Add(button_print);
            Controls.Add(label_status);
            Controls.Add(label_tips);
            KeyPreview = true;
            KeyDown += new KeyEventHandler(MicropayDialog_KeyDown);
            focusControl = textBox_code;
            ResumeLayout(false);
            ShowButtons();
        }

        /// <summary>
        /// The pay buttons are skipped by Tab, so Tab does not move focus from the code box onto
        /// them.
        /// </summary>
        private void SetPayButton(Widget_Button button, string key, int left, int width)
        {
            SetButton(button, ResourceCulture.GetString(key), left, 202, width, 36);
            button.TabStop = false;
        }

        /// <summary>
        /// 按状态显示按钮：输入时“确认”，查询结束时“订单撤销”“继续查询”，成功后“打印小票”
        /// </summary>
        private void ShowButtons()
        {
            // Outside INPUT the code box is read-only, so the code cannot change while an order is
            // open.
            button_sure.Visible = state == STATE_INPUT;
            button_reverse.Visible = state == STATE_WAIT;
            button_goon.Visible = state == STATE_WAIT;
            button_print.Visible = state == STATE_SUCCESS;
            textBox_code.ReadOnly = state != STATE_INPUT;
        }

        /// <summary>
        /// Paying starts only once the dialog is shown, after the code box has been filled with the
        /// handed-over code.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!StringsUtil.IsNullOrEmptyStr(authCode))
            {
                textBox_code.Text = authCode;
                DoPay();
            }
        }

        /// <summary>
        /// KeyPreview sends keys here before the focused control. In INPUT, Enter pays and the
        /// close key closes. In PAYING or WAIT, the close key gives up (reverse, then close) and
        /// the revoke key reverses; only in WAIT does the continue key start polling again. In
        /// SUCCESS, the keys close or print. In END, only the close key works.
        /// </summary>
        private void MicropayDialog_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (state == STATE_INPUT)
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        // Suppressed so that the Enter from a scanner does not also reach the text
                        // box.
                        e.SuppressKeyPress = true;
                        DoPay();
                    }
                    else if (ConfigConstantUtil.IsCloseDialog(e))
                    {
                        ConfigConstantUtil.CloseDialog(this);
                    }
                }
                else if (state == STATE_PAYING || state == STATE_WAIT)
                {
                    if (ConfigConstantUtil.IsCloseDialog(e))
                    {
                        e.SuppressKeyPress = true;
                        GiveUp();
                    }
                    else if (ConfigConstantUtil.IsRevokeOrder(e))
                    {
                        e.SuppressKeyPress = true;
                        ReverseOrder(false);
                    }
                    else if (state == STATE_WAIT && ConfigConstantUtil.IsGoonSearch(e))
                    {
                        e.SuppressKeyPress = true;
                        StartSearch(true);
                    }
                }
                else if (state == STATE_SUCCESS)
                {
                    if (ConfigConstantUtil.IsCloseDialog(e))
                    {
                        ConfigConstantUtil.CloseDialog(this);
                    }
                    else if (ConfigConstantUtil.IsToPrint(e))
                    {
                        e.SuppressKeyPress = true;
                        PrintSuccessOrder();
                    }
                }
                else if (ConfigConstantUtil.IsCloseDialog(e))
                {
                    ConfigConstantUtil.CloseDialog(this);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("MicropayDialog.MicropayDialog_KeyDown============" + ex);
            }
        }

        private void label_close_Click(object sender, EventArgs e)
        {
            // Closing an open order does not close at once: GiveUp reverses it first, and the
            // dialog closes when the reverse reply arrives.
            if (state == STATE_PAYING || state == STATE_WAIT)
            {
                GiveUp();
                return;
            }
            ConfigConstantUtil.CloseDialog(this);
        }

        private void button_sure_Click(object sender, EventArgs e)
        {
            DoPay();
        }

        private void button_reverse_Click(object sender, EventArgs e)
        {
            ReverseOrder(false);
        }

        private void button_goon_Click(object sender, EventArgs e)
        {
            StartSearch(true);
        }

        private void button_print_Click(object sender, EventArgs e)
        {
            PrintSuccessOrder();
        }

        /// <summary>
        /// 下单：检查付款码，再在后台线程调用 unifiedMicroPay
        /// </summary>
        private void DoPay()
        {
            // Guards against a second Enter or click while an order is already open.
            if (state != STATE_INPUT)
            {
                return;
            }
            string code = textBox_code.Text.Trim();
            if (IsRefused(StringsUtil.IsNullOrEmptyStr(code), "TORDARIA000269", textBox_code))
            {
                return;
            }
            // Letters or symbols clear the box and put the focus back for a rescan.
            if (!StringsUtil.IsNumericOnly(code))
            {
                DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000315"));
                textBox_code.Text = "";
                textBox_code.Focus();
                return;
            }

            // The state moves to PAYING before the thread starts, so repeated Enter presses stop
            // at the guard above.
            state = STATE_PAYING;
            ShowButtons();
            label_status.Text = ResourceCulture.GetString("TORDARIA000118");
            // The amount and the code are read on the UI thread and captured, so the worker thread
            // touches no controls.
            string moneyFen = Convert.ToString(payMoneyModel.moneyFen);
            Thread thread = new Thread(delegate ()
            {
                MicroPayResult microPayResult = null;
                try
                {
                    MicroPayForm microPayForm = PayUtil.GetMicroPayModel(code, moneyFen);
                    microPayResult = TordariaService.getInstance().unifiedMicroPay(microPayForm);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("MicropayDialog.DoPay============" + ex);
                }
                // The result is handed back to the UI thread, or null after an exception, which
                // then shows as a failure.
                RunOnUi(delegate { PayResult(microPayResult); });
            });
            // A background thread does not keep the process alive when the program exits.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 下单结果：已支付则成功；待支付（顾客输入密码）则开始查询；被拒则提示原因，可重新扫码
        /// </summary>
        private void PayResult(MicroPayResult microPayResult)
        {
            // A null reply covers both an exception and a service call that returned nothing.
            if (microPayResult == null)
            {
                PayFail(ResourceCulture.GetString("TORDARIA000270"));
                return;
            }
            if (Contant.RESULT_SUCCESS != microPayResult.result || microPayResult.microPayClass == null)
            {
                // HAS_NO_PRIVILEGE gets its own text. Any other message is shown after a prefix,
                // and a reply with no message falls back to a generic failure.
                if ("HAS_NO_PRIVILEGE".Equals(microPayResult.message))
                {
                    PayFail(ResourceCulture.GetString("TORDARIA000317"));
                }
                else if (!StringsUtil.IsNullOrEmptyStr(microPayResult.message))
                {
                    PayFail(ResourceCulture.GetString("TORDARIA000274") + "：" + microPayResult.message);
                }
                else
                {
                    PayFail(ResourceCulture.GetString("TORDARIA000314"));
                }
                return;
            }

            MicroPayClass microPayClass = microPayResult.microPayClass;
            outTradeNo = microPayClass.outTradeNo;
            orderNoMch = microPayClass.orderNoMch;
            // State 2 is handled as paid at once. Anything else without an outTradeNo cannot be
            // polled, so it counts as a failure.
            if (2 == microPayClass.state)
            {
                PaySuccess();
                return;
            }
            if (StringsUtil.IsNullOrEmptyStr(outTradeNo))
            {
                PayFail(ResourceCulture.GetString("TORDARIA000314"));
                return;
            }
            StartSearch(false);
        }

        /// <summary>
        /// 支付失败：显示原因，清空付款码，可以重新扫码
        /// </summary>
        private void PayFail(string msg)
        {
            // Failure returns to INPUT and clears the code. The order, if any, is left as it is.
            state = STATE_INPUT;
            ShowButtons();
            label_status.Text = ResourceCulture.GetString("TORDARIA000314") + "\n" + msg;
            label_tips.Text = QuickKeyUtil.GetTipsCloseDialog();
            textBox_code.Text = "";
            textBox_code.Focus();
        }

        /// <summary>
        /// 查询订单状态：COMMON_SEARCHCOUNT 次，每次间隔 COMMON_SEARCHINTERVAL 秒
        /// </summary>
        private void StartSearch(bool isGoon)
        {
            // Polling shows PAYING again, so after continue from WAIT the reverse and continue
            // buttons stay hidden until this round ends.
            state = STATE_PAYING;
            ShowButtons();
            label_status.Text = ResourceCulture.GetString("TORDARIA000135");
            label_tips.Text = QuickKeyUtil.GetTipsCloseDialog();
            // ++searchNo gives this round its number and makes any earlier round stop at its next
            // check. tradeNo is captured so the round keeps querying the order it started with.
            int no = ++searchNo;
            string tradeNo = outTradeNo;
            Thread thread = new Thread(delegate () { SearchOrder(no, tradeNo, isGoon); });
            thread.IsBackground = true;
            thread.Start();
        }

        private void SearchOrder(int no, string tradeNo, bool isGoon)
        {
            try
            {
                // The interval is in milliseconds: it goes to Thread.Sleep and is divided by 1000
                // for display.
                int count = ConfigConstantUtil.GetSearchCountValue();
                int interval = ConfigConstantUtil.GetSearchIntervalValue();
                for (int i = 1; i <= count; i++)
                {
                    // A continued round fills {msg1} with the attempt and {msg2} with whole
                    // seconds; for example i=2 and interval 5000 give 2 and 5. A first round fills
                    // only {msg} with i.
                    string msg = isGoon
                        ? ResourceCulture.GetString("TORDARIA000320").Replace("{msg1}", Convert.ToString(i)).Replace("{msg2}", Convert.ToString(interval / 1000))
                        : ResourceCulture.GetString("TORDARIA000271").Replace("{msg}", Convert.ToString(i));
                    RunOnUi(delegate
                    {
                        // Checked again on the UI thread, because the round may have been
                        // overtaken or the state changed while this update waited to run.
                        if (no == searchNo && state == STATE_PAYING)
                        {
                            label_status.Text = ResourceCulture.GetString("TORDARIA000135") + "\n" + msg;
                        }
                    });
                    Thread.Sleep(interval);
                    // Checked after the sleep and again after the query, so a round overtaken
                    // during either one leaves without touching the dialog.
                    if (no != searchNo)
                    {
                        return;
                    }
                    QueryOrderStatusResult result = TordariaService.getInstance().payQueryOrder(PayUtil.GetSearchOrderModel(tradeNo));
                    if (no != searchNo)
                    {
                        return;
                    }
                    // A failed or empty query reply does not end polling. The loop simply tries
                    // again at the next interval.
                    if (result != null && Contant.RESULT_SUCCESS == result.result && result.messageClass != null)
                    {
                        QueryOrderStatusClass orderStatus = result.messageClass;
                        if (2 == orderStatus.state)
                        {
                            RunOnUi(delegate
                            {
                                if (no == searchNo && state == STATE_PAYING)
                                {
                                    if (!StringsUtil.IsNullOrEmptyStr(orderStatus.orderNoMch))
                                    {
                                        // The query's orderNoMch replaces the one from the order
                                        // reply only when it is not empty.
                                        orderNoMch = orderStatus.orderNoMch;
                                    }
                                    PaySuccess();
                                }
                            });
                            return;
                        }
                        // 已关闭或已撤销：顾客取消了支付
                        if (3 == orderStatus.state || 8 == orderStatus.state)
                        {
                            // States 3 and 8 end polling as a failure, showing that state's text
                            // from TRADE_STATE_MAP and going back to INPUT for a new code.
                            string stateText = DynamicDataUtil.GetMapsValue(DynamicDataUtil.TRADE_STATE_MAP, Convert.ToString(orderStatus.state));
                            RunOnUi(delegate
                            {
                                if (no == searchNo && state == STATE_PAYING)
                                {
                                    PayFail(stateText);
                                }
                            });
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("MicropayDialog.SearchOrder============" + ex);
            }
            // Reached when every attempt ends without a final state, or after an exception. The
            // cashier then chooses what to do in WAIT.
            RunOnUi(delegate
            {
                if (no == searchNo && state == STATE_PAYING)
                {
                    ShowWait();
                }
            });
        }

        /// <summary>
        /// 查询结束仍未支付：由收银员选择继续查询或订单撤销
        /// </summary>
        private void ShowWait()
        {
            // WAIT shows the reverse and continue buttons, and the tips list their quick keys.
            state = STATE_WAIT;
            ShowButtons();
            label_status.Text = ResourceCulture.GetString("TORDARIA000130");
            label_tips.Text = ResourceCulture.GetString("TORDARIA000400") + "\n"
                + QuickKeyUtil.GetTipsSynchroDialog() + "\n"
                + ResourceCulture.GetString("TORDARIA000397") + ResourceCulture.GetString("TORDARIA000398") + "\n"
                + ResourceCulture.GetString("TORDARIA000399");
        }

        /// <summary>
        /// 支付成功：PRINT_AUTOPRINT 为 "1" 时自动打印小票，支付助手打开的弹框 hideTime 秒后关闭
        /// </summary>
        private void PaySuccess()
        {
            // isPaySuccess is public and set here only, so a caller can read it after the dialog
            // closes.
            state = STATE_SUCCESS;
            isPaySuccess = true;
            ShowButtons();
            label_title.Text = ResourceCulture.GetString("TORDARIA000275");
            label_status.Text = ResourceCulture.GetString("TORDARIA000275") + "\n"
                + ResourceCulture.GetString("TORDARIA000055") + "：" + (StringsUtil.IsNullOrEmptyStr(orderNoMch) ? outTradeNo : orderNoMch);
            label_tips.Text = QuickKeyUtil.GetTipsPaySuccessDialog();

            ConfigModel configModel = ConfigUtil.getConfigModel();
            // Printing starts on its own only when the setting is exactly "1". A missing config
            // means no automatic print.
            if (configModel != null && "1".Equals(configModel.PRINT_AUTOPRINT))
            {
                PrintSuccessOrder();
            }
            // With hideTime above 0, a one-shot Forms timer closes the dialog; hideTime 3 closes
            // it after 3000 ms.
            if (hideTime > 0)
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = hideTime * 1000;
                timer.Tick += delegate
                {
                    timer.Stop();
                    ConfigConstantUtil.CloseDialog(this);
                };
                timer.Start();
            }
        }

        /// <summary>
        /// 打印支付小票：订单详情装配成与查单打印相同的数据
        /// </summary>
        private void PrintSuccessOrder()
        {
            // The order number is chosen on the UI thread before the print thread starts, so the
            // thread does not read the fields.
            string orderNo = StringsUtil.IsNullOrEmptyStr(orderNoMch) ? outTradeNo : orderNoMch;
            Thread thread = new Thread(delegate () { PrintOrder(orderNo); });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 按商户单号查询订单并打印支付小票（收款二维码弹框也用它）
        /// </summary>
        public static void PrintOrder(string orderNo)
        {
            // Runs on the caller's thread, which here is a background one. It looks the order up
            // by number and builds the print data from that reply. A null lookup is logged and
            // nothing is printed.
            try
            {
                SearchOrderResult searchOrderResult = OrderUtil.searchOrderByOrderNoMch(orderNo);
                if (searchOrderResult == null)
                {
                    LogHelper.WriteLog("MicropayDialog.PrintOrder============no order " + orderNo);
                    return;
                }
                SearchOrderClass search = searchOrderResult.searchOrderClass;
                MchModel mchModel = CommonUtil.mchModel;
                SuccessOrderPrintDataModel printDataModel = new SuccessOrderPrintDataModel();
                // 与查单页一样：没有收银员时显示商户名称
                printDataModel.cachier = StringsUtil.IsNullOrEmptyStr(search.userId) || StringsUtil.IsNullOrEmptyStr(search.userName) ? mchModel.mchName : search.userName;
                printDataModel.money = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(search.money));
                printDataModel.orderNoMch = search.orderNoMch;
                printDataModel.tradeName = search.tradeName;
                printDataModel.tradeStatus = DynamicDataUtil.GetMapsValue(DynamicDataUtil.TRADE_STATE_MAP, Convert.ToString(search.tradeState));
                printDataModel.tradeTime = search.tradeTimeNew;
                printDataModel.transactionId = search.transactionId;
                OrderUtil.AssembleSuccessOrderPrintData(printDataModel);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("MicropayDialog.PrintOrder============" + ex);
            }
        }

        /// <summary>
        /// 放弃（关闭）未完成的订单：先撤销再关闭
        /// </summary>
        private void GiveUp()
        {
            // While the order call is still running there is nothing to reverse, so the request is
            // ignored and the dialog stays open.
            if (StringsUtil.IsNullOrEmptyStr(outTradeNo))
            {
                // 下单请求还没有返回，等它返回
                return;
            }
            ReverseOrder(true);
        }

        /// <summary>
        /// 订单撤销（unifiedPayReverse）
        /// </summary>
        private void ReverseOrder(bool isClose)
        {
            // A reverse needs an order number and an open order. In SUCCESS, END or INPUT the call
            // does nothing.
            if (StringsUtil.IsNullOrEmptyStr(outTradeNo) || (state != STATE_PAYING && state != STATE_WAIT))
            {
                return;
            }
            // searchNo++ stops any polling round before it can report, and END blocks keys and
            // buttons until the reverse reply arrives.
            searchNo++;
            state = STATE_END;
            ShowButtons();
            string tradeNo = outTradeNo;
            Thread thread = new Thread(delegate ()
            {
                BaseResult baseResult = null;
                try
                {
                    baseResult = TordariaService.getInstance().unifiedPayReverse(PayUtil.GetReverseModel(tradeNo));
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("MicropayDialog.ReverseOrder============" + ex);
                }
                RunOnUi(delegate { ReverseResult(baseResult, isClose); });
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void ReverseResult(BaseResult baseResult, bool isClose)
        {
            string msg;
            // On success the dialog stays in END, so only closing is left. The title and status
            // show that the order was reversed.
            if (baseResult != null && Contant.RESULT_SUCCESS == baseResult.result)
            {
                msg = ResourceCulture.GetString("TORDARIA000321");
                label_title.Text = ResourceCulture.GetString("TORDARIA000272");
                label_status.Text = msg;
                label_tips.Text = QuickKeyUtil.GetTipsCloseDialog();
            }
            else
            {
                msg = baseResult != null && !StringsUtil.IsNullOrEmptyStr(baseResult.message)
                    ? ResourceCulture.GetString("TORDARIA000273") + "：" + baseResult.message
                    : ResourceCulture.GetString("TORDARIA000322");
                label_status.Text = msg;
                // 撤销失败还可以再查询或再撤销
                if (!isClose)
                {
                    state = STATE_WAIT;
                    ShowButtons();
                }
            }
            // 弹框关闭时用提示框告知撤销结果，否则结果显示在弹框里
            if (isClose)
            {
                // When the reverse was started by closing, the result is shown in a message box
                // and the dialog then closes whatever the outcome.
                DialogsUtil.ShowMessageBoxTips(msg);
                ConfigConstantUtil.CloseDialog(this);
            }
        }
    }
}
