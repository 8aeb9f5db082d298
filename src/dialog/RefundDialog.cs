/*
 * Takes a refund amount and the login password for one searched order and checks them locally. It
 * then confirms the password by logging in again with the current account before asking the server
 * for the refund. Amounts are handled in fen: the two labels format the order's fen values for
 * display, and the typed yuan amount is converted to fen before it is compared and sent. After a
 * successful refund, GetRefundDetail fetches the refund record, or falls back to data from the
 * refund response, and stores it on mainForm.refundDetailClass before the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalneVia.contant;
using DalneVia.form;
using DalneVia.inter;
using DalneVia.page;
using DalneVia.result;
using DalneVia.tools;
using DalneVia.widget;

namespace DalneVia.dialog
{
    /// <summary>
    /// 退款弹框：显示可退和已退金额，输入退款金额和登录密码后申请退款。
    /// On success mainForm.refundDetailClass holds the new refund, which the caller then shows.
    /// </summary>
    public class RefundDialog : Widget_BorderForm
    {
        private readonly MainForm mainForm;
        private readonly SearchOrderResult searchOrderResult;

        private readonly Label label_canrefund = new Label();
        private readonly Label label_canrefund_show = new Label();
        private readonly Label label_refunded = new Label();
        private readonly Label label_refunded_show = new Label();
        private readonly Label label_check = new Label();
        private readonly Widget_Panel panel_money = new Widget_Panel();
        private readonly Widget_TextBox textBox_money = new Widget_TextBox();
        private readonly Widget_Panel panel_pwd = new Widget_Panel();
        private readonly Widget_TextBox textBox_pwd = new Widget_TextBox();
        private readonly Widget_Button button_refund = new Widget_Button();
        private readonly Label label_tips = new Label();

        public RefundDialog(MainForm mainForm, SearchOrderResult searchOrderResult)
        {
            this.mainForm = mainForm;
            this.searchOrderResult = searchOrderResult;
            InitializeComponent();

            // canrefundMoney comes from the search result itself, while the refunded total comes
            // from its searchOrderClass.
            label_canrefund_show.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(searchOrderResult.canrefundMoney));
            label_refunded_show.Text = MoneyUtil.formatSymbolMoneyFenZhYuan(Convert.ToString(searchOrderResult.searchOrderClass.refundMoney));
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            //标题
            InitFrame(420, 346, ResourceCulture.GetString("TORDARIA000136"), new EventHandler(Close_Click));

            //可退款金额、已退款金额
            SetCaption(label_canrefund, "TORDARIA000137", 55);
            SetValue(label_canrefund_show, 55);
            SetCaption(label_refunded, "TORDARIA000138", 90);
            SetValue(label_refunded_show, 90);

            //退款金额
            SetInput(panel_money, textBox_money, ResourceCulture.GetString("TORDARIA000140"), 60, 130, 300);
            textBox_money.Custom_MaxLength = 13;

            //退款验证：登录密码
            SetCaption(label_check, "TORDARIA000139", 180);
            SetInput(panel_pwd, textBox_pwd, ResourceCulture.GetString("TORDARIA000141"), 60, 210, 300);
            textBox_pwd.PasswordChar = '*';
            textBox_pwd.Custom_MaxLength = 32;

            SetButton(button_refund, ResourceCulture.GetString("TORDARIA000142"), 60, 256, 300, 36);
            button_refund.Click += new EventHandler(button_refund_Click);

            SetText(label_tips, QuickKeyUtil.GetTipsRefundDialog(), new Font("宋体", 9F), ContentAlignment.MiddleCenter, 10, 296, 400, 44);

            Controls.Add(label_canrefund);
            Controls.Add(label_canrefund_show);
            Controls.Add(label_refunded);
            Controls.Add(label_refunded_show);
            Controls.Add(panel_money);
            Controls.Add(label_check);
            Controls.Add(panel_pwd);
            Controls.Add(button_refund);
            Controls.Add(label_tips);
            AcceptButton = button_refund;
            UseCloseKey();
            focusControl = textBox_money;
            ResumeLayout(false);
        }

        private void SetCaption(Label label, string key, int top)
        {
            // Captions start at x 60 and are 120 pixels wide, so the value labels placed by
            // SetValue at x 180 sit right after them.
            SetText(label, ResourceCulture.GetString(key), ContantFont.Font_PLAIN_10, ContentAlignment.MiddleLeft, 60, top, 120, 26);
        }

        private void SetValue(Label label, int top)
        {
            SetText(label, "", ContantFont.Font_PLAIN_10, ContentAlignment.MiddleLeft, 180, top, 180, 26);
            label.ForeColor = CustomStyle.GetFontColor();
        }

        private void button_refund_Click(object sender, EventArgs e)
        {
            try
            {
                // 金额为空、为0或格式不对时 isCheckMoney 自己给出提示
                string money = textBox_money.Text.Trim();
                if (!MoneyUtil.isCheckMoney(money))
                {
                    textBox_money.Focus();
                    return;
                }
                // For example, "12.50" gives 1250 fen; with canrefundMoney at 1000, the first
                // IsRefused check stops the refund.
                long refundFen = MoneyUtil.formatMoneyYuanZhFen(money);
                string pwd = textBox_pwd.Text;
                // Because of ||, the password check runs only when the amount has passed, so at
                // most one refusal is reported per click.
                if (IsRefused(refundFen > searchOrderResult.canrefundMoney, "TORDARIA000331", textBox_money)
                    || IsRefused(StringsUtil.IsNullOrEmptyStr(pwd), "TORDARIA000141", textBox_pwd))
                {
                    return;
                }

                // 登录密码验证：用当前账号和输入的密码登录一次
                MchModel mchModel = CommonUtil.mchModel;
                // A failed login, or no result at all, clears and refocuses the password box, and
                // nothing is sent to the refund service.
                LoginResult loginResult = LoginUtil.toLogin(mchModel.username, pwd);
                if (loginResult == null || Contant.RESULT_SUCCESS != loginResult.result)
                {
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000332"));
                    textBox_pwd.Text = "";
                    textBox_pwd.Focus();
                    return;
                }
                // The check opened a new session; its cookies are kept so later calls go with the
                // newest one.
                if (loginResult.data != null && loginResult.data.cookieMap != null)
                {
                    CommonUtil.setHttpCook(loginResult.data.cookieMap.SKEY, loginResult.data.cookieMap.SAUTHID);
                }

                SearchOrderClass order = searchOrderResult.searchOrderClass;
                TordariaRefundForm refundForm = new TordariaRefundForm();
                refundForm.mchId = mchModel.mchId;
                refundForm.signKey = mchModel.signKey;
                refundForm.outTradeNo = order.outTradeNo;
                refundForm.client = CommonUtil.DEVICE_TORDARIA_TYPE_PC;
                refundForm.refundMoney = Convert.ToString(refundFen);//分
                // totalFee is the full order amount and is sent alongside the requested
                // refundMoney; both are in fen.
                refundForm.totalFee = Convert.ToString(order.money);//分
                refundForm.userId = mchModel.id;
                // When isAdmin is "0" the operator's realname is sent, otherwise the merchant
                // name.
                refundForm.userName = "0".Equals(mchModel.isAdmin) ? mchModel.realname : mchModel.mchName;
                refundForm.body = order.body;

                TordariaRefundResult refundResult = TordariaService.getInstance().tordariaRefund(refundForm);
                // Success needs both RESULT_SUCCESS and a messageClass; a success result without
                // messageClass gets the generic tip at the end of this branch.
                if (refundResult == null || Contant.RESULT_SUCCESS != refundResult.result || refundResult.messageClass == null)
                {
                    // A message from the server takes priority over the generic tip.
                    if (refundResult != null && Contant.RESULT_SUCCESS != refundResult.result && !StringsUtil.IsNullOrEmptyStr(refundResult.message))
                    {
                        DialogsUtil.ShowMessageBoxTips(refundResult.message);
                        return;
                    }
                    DialogsUtil.ShowMessageBoxTips(ResourceCulture.GetString("TORDARIA000333"));
                    return;
                }

                // refundDetailClass is set before the dialog closes so that the caller can read it
                // afterwards.
                mainForm.refundDetailClass = GetRefundDetail(refundResult.messageClass, order);
                ConfigConstantUtil.CloseDialog(this);
            }
            catch (Exception ex)
            {
                // No tip is shown here, so after an exception the dialog simply stays open with
                // its input unchanged.
                LogHelper.WriteLog("RefundDialog.button_refund_Click============" + ex);
            }
        }

        /// <summary>
        /// 退款详情：先按商户退款单号查询，查询失败时用退款返回的数据
        /// </summary>
        private RefundDetailClass GetRefundDetail(TordariaRefundClass refund, SearchOrderClass order)
        {
            MchModel mchModel = CommonUtil.mchModel;
            SearchRefundOrderForm form = new SearchRefundOrderForm();
            form.outRefundNo = refund.outRefundNo;
            form.mchId = mchModel.mchId;
            form.signKey = mchModel.signKey;
            // The lookup key is the merchant refund number taken from the refund response.
            RefundDetailResult detailResult = TordariaService.getInstance().queryRefundDetail(form);
            if (detailResult != null && Contant.RESULT_SUCCESS == detailResult.result && detailResult.messageClass != null)
            {
                return detailResult.messageClass;
            }

            // In the fallback, amounts, state and refund identifiers come from the refund
            // response, and trade name and time come from the original order; fields not set here
            // keep their defaults.
            RefundDetailClass detail = new RefundDetailClass();
            detail.totalFee = refund.totalFee;
            detail.refundMoney = refund.refundMoney;
            detail.refundState = refund.refundState;
            detail.tradeName = order.tradeName;
            detail.tradeTimeNew = order.tradeTimeNew;
            detail.transactionId = refund.transactionId;
            detail.refundNo = refund.refundNo;
            detail.addTime = refund.addTime;
            detail.outRefundNo = refund.outRefundNo;
            detail.outTradeNo = refund.outTradeNo;
            return detail;
        }
    }
}
