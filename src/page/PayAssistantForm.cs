/*
 * Takes an amount and a payment code, checks the amount in fen, and hands both to MicropayDialog
 * as a modal child. Enter in the amount box moves on to the code box only when the amount is
 * valid. When the payment succeeds, this window closes, and closing gives the focus back to the
 * handle passed in if that handle is non-zero. When it fails, the amount stays and the code is
 * cleared for another scan.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DalneVia.dialog;
using DalneVia.model;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.page
{
    /// <summary>
    /// 支付助手：支付快捷键（8801）打开的置顶小窗，带着从收银台读到的金额（可改）。
    /// Enter in the code box (a scanner types the code and Enter) takes the payment through
    /// MicropayDialog, which closes PAY_HIDETIME seconds after a successful payment; this window then
    /// closes too and hands the focus back to the till's control (focusHandle, mode 1 only).
    /// The caller sets Opacity from PAY_CLARITY and TopMost.
    /// </summary>
    public class PayAssistantForm : Widget_BorderForm
    {
        /// <summary>
        /// SetFocus only moves focus to a window whose thread shares this thread's input queue,
        /// which is why OnFormClosed calls it before detaching.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SetFocus(IntPtr hWnd);

        private readonly MainForm mainForm;
        /// <summary>
        /// Handle of the till control that had focus; zero means there is nothing to restore on
        /// close.
        /// </summary>
        private readonly int focusHandle;

        private readonly Widget_Panel panel_money = new Widget_Panel();
        private readonly Widget_TextBox textBox_money = new Widget_TextBox();
        private readonly Widget_Panel panel_code = new Widget_Panel();
        private readonly Widget_TextBox textBox_code = new Widget_TextBox();
        private readonly Label label_paytype = new Label();
        private readonly Label label_tips = new Label();

        public PayAssistantForm(MainForm mainForm, string money, int focusHandle)
        {
            this.mainForm = mainForm;
            this.focusHandle = focusHandle;
            InitializeComponent();
            // A null amount becomes empty, so OnShown puts the cursor in the amount box instead of
            // the code box.
            textBox_money.Text = money ?? "";
        }

        /// <summary>
        /// Lays out a 360 by 220 frame with the amount box at y 50, the code box at y 96 and two
        /// centred labels below. KeyPreview lets the form's KeyDown see Enter before either text
        /// box, so one handler serves both boxes. The pay type label falls back to a fixed resource
        /// string when DynamicDataUtil returns nothing.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            //标题
            InitFrame(360, 220, ResourceCulture.GetString("TORDARIA000182"), new EventHandler(Close_Click));

            SetInput(panel_money, textBox_money, ResourceCulture.GetString("TORDARIA000404"), 30, 50, 300);
            textBox_money.Custom_MaxLength = 13;
            SetInput(panel_code, textBox_code, ResourceCulture.GetString("TORDARIA000312"), 30, 96, 300);
            textBox_code.Custom_MaxLength = 32;

            string payTypeMsg = DynamicDataUtil.GetMicroPayTypeMsg();
            SetText(label_paytype, StringsUtil.IsNullOrEmptyStr(payTypeMsg) ? ResourceCulture.GetString("TORDARIA000117") : payTypeMsg,
                new Font("宋体", 9F), ContentAlignment.MiddleCenter, 10, 140, 340, 30);
            SetText(label_tips, QuickKeyUtil.GetTipsCloseDialog(), new Font("宋体", 9F), ContentAlignment.MiddleCenter, 10, 180, 340, 30);

            Controls.Add(panel_money);
            Controls.Add(panel_code);
            Controls.Add(label_paytype);
            Controls.Add(label_tips);
            KeyPreview = true;
            KeyDown += new KeyEventHandler(PayAssistantForm_KeyDown);
            ResumeLayout(false);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Activate brings this window to the foreground before the focus is placed inside it.
            Activate();
            // 已读到金额就等扫码，否则先输入金额
            if (StringsUtil.IsNullOrEmptyStr(textBox_money.Text))
            {
                textBox_money.Focus();
            }
            else
            {
                textBox_code.Focus();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (focusHandle != 0)
            {
                try
                {
                    SetFocus(new IntPtr(focusHandle));
                    // Detaches the input queue that MainForm attached to the till's thread for GetFocus.
                    Win32Api.AttachThreadInput(Win32Api.GetWindowThreadProcessId(new IntPtr(focusHandle), IntPtr.Zero), Win32Api.GetCurrentThreadId(), 0);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("PayAssistantForm.SetFocus============" + ex.Message);
                }
            }
        }

        private void PayAssistantForm_KeyDown(object sender, KeyEventArgs e)
        {
            // When CloseByKey reports that it handled the key, nothing else runs.
            if (CloseByKey(e))
            {
                return;
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps the Enter character out of the focused text box.
                e.SuppressKeyPress = true;
                if (textBox_money.Focused)
                {
                    // An invalid amount leaves focus in the amount box, where GetMoneyFen has
                    // already put it after showing its tip.
                    if (GetMoneyFen() > 0)
                    {
                        textBox_code.Focus();
                    }
                }
                else
                {
                    ToPay();
                }
            }
        }

        /// <summary>
        /// 金额（分）；不合法时提示并返回 -1
        /// </summary>
        private long GetMoneyFen()
        {
            // The checks run in order: empty, not a number, then converted to fen and held to 1
            // through 5000000 inclusive. The first check that fails picks the tip. For example, a
            // converted value of 0 shows the too-small tip and returns -1, and 5000001 shows the
            // too-large tip.
            string money = textBox_money.Text.Trim();
            string tips = null;
            long moneyFen = -1;
            if (StringsUtil.IsNullOrEmptyStr(money))
            {
                tips = ResourceCulture.GetString("TORDARIA000313");
            }
            else if (!StringsUtil.IsNumber(money))
            {
                tips = ResourceCulture.GetString("TORDARIA000268");
            }
            else
            {
                moneyFen = MoneyUtil.formatMoneyYuanZhFen(money);
                if (moneyFen < 1L)
                {
                    tips = ResourceCulture.GetString("TORDARIA000267");
                }
                else if (moneyFen > 5000000L)
                {
                    tips = ResourceCulture.GetString("TORDARIA000294");
                }
            }
            if (tips != null)
            {
                DialogsUtil.ShowMessageBoxTips(tips);
                textBox_money.Focus();
                return -1;
            }
            return moneyFen;
        }

        /// <summary>
        /// 扫一扫收款：付款码交给 MicropayDialog 下单
        /// </summary>
        private void ToPay()
        {
            try
            {
                // GetMoneyFen has already shown the tip, so an invalid amount just returns.
                long moneyFen = GetMoneyFen();
                if (moneyFen < 1L)
                {
                    return;
                }
                string code = textBox_code.Text.Trim();
                if (IsRefused(StringsUtil.IsNullOrEmptyStr(code), "TORDARIA000269", textBox_code))
                {
                    return;
                }

                PayMoneyModel payMoneyModel = new PayMoneyModel();
                payMoneyModel.moneyFen = moneyFen;
                payMoneyModel.moneySymbol = MoneyUtil.formatSymbolMoney(textBox_money.Text.Trim());

                ConfigModel configModel = ConfigUtil.getConfigModel();
                // Five is kept unless PAY_HIDETIME holds only digits. For example, "3" gives 3,
                // while an empty or non-numeric value leaves 5.
                int hideTime = 5;
                if (configModel != null && !StringsUtil.IsNullOrEmptyStr(configModel.PAY_HIDETIME) && StringsUtil.IsNumericOnly(configModel.PAY_HIDETIME))
                {
                    hideTime = int.Parse(configModel.PAY_HIDETIME);
                }

                MicropayDialog micropayDialog = new MicropayDialog(mainForm, payMoneyModel, code);
                micropayDialog.hideTime = hideTime;
                micropayDialog.Opacity = Opacity;
                // ShowDialog blocks until MicropayDialog closes; isPaySuccess then tells the
                // outcome.
                micropayDialog.ShowDialog(this);
                if (micropayDialog.isPaySuccess)
                {
                    // Closing here runs OnFormClosed, which hands the focus back to the till.
                    ConfigConstantUtil.CloseDialog(this);
                    return;
                }
                textBox_code.Text = "";
                textBox_code.Focus();
            }
            catch (Exception ex)
            {
                // Any exception is logged and the window stays open.
                LogHelper.WriteLog("PayAssistantForm.ToPay============" + ex);
            }
        }
    }
}
